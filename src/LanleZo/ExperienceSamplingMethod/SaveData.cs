using UnityEngine;

namespace LanleZo.ExperienceSamplingMethod
{
    /// <summary>
    /// 経験サンプリング法用データの保存を制御するインターフェイス。
    /// </summary>
    public interface SaveData
    {
        /// <summary>
        /// 更新した実験ログをファイルに出力するインターフェィス。
        /// </summary>
        void Save();
    }
}
