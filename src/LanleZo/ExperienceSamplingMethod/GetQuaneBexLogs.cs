using UnityEngine;

namespace LanleZo.ExperienceSamplingMethod
{
    /// <summary>
    /// 「LeoNeuroGenesisSystem」からログを取り出すインターフェイス。
    /// </summary>
    public interface GetQuaneBexLogs
    {
        #region メソッド
        /// <summary>
        /// 「LeoNeuroGenesisSystem」のストレージを取り出しファイルに出力するインターフェイス。
        /// </summary>
        void GetLogs();

        /// <summary>
        /// 「LeoNeuroGenesisSystem」のストレージから、実験データを取り出しファイルに出力するインターフェィス。
        /// </summary>
        void Measure();
        #endregion
    }
}
