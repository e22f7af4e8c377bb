using UnityEngine;

namespace LanleZo
{
    /// <summary>
    /// 聴覚入力刺激を制御するインターフェイス
    /// </summary>
    public interface Audio
    {
        #region プロパティ
        /// <summary>
        /// 左耳の刺激の周波数(Hz)を取得、設定するインターフェィス
        /// </summary>
        double LeftFrequency { get; set; }

        /// <summary>
        /// 右耳の刺激の周波数(Hz)を取得、設定するインターフェィス
        /// </summary>
        double RightFrequency { get; set; }

        /// <summary>
        /// 刺激のゲインを取得、設定するインターフェィス
        /// </summary>
        double Gain { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// 刺激の出力を開始するインターフェィス
        /// </summary>
        void Play();

        /// <summary>
        /// 刺激の出力を終了するインターフェィス
        /// </summary>
        void Stop();

        /// <summary>
        /// OnAudioFilterReadを実装していたのを移動するインターフェィス
        /// </summary>
        float[] AudioFilterRead(float[] data, int channels);
        #endregion
    }
}
