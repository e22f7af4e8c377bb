/*
 * Appends one CSV line per ESM answer to ESMLog.csv in the persistent data folder, holding the
 * local time, both points, the task and both ear frequencies. Callers set the properties first and
 * then call Save.
 */
using System;
using System.IO;
using UnityEngine;

namespace LanleZo.ExperienceSamplingMethod
{
    /// <summary>
    /// 経験サンプリング法の回答を実験ログに保存するクラス。
    /// </summary>
    public class SaveESMLog : MonoBehaviour, SaveData
    {
        #region プロパティ
        /// <summary>
        /// 回答したチャレンジのポイント
        /// </summary>
        public int SavedChallengePoint { get; set; }

        /// <summary>
        /// 回答したスキルのポイント
        /// </summary>
        public int SavedSkillPoint { get; set; }

        /// <summary>
        /// 回答したタスク
        /// </summary>
        public string SavedTask { get; set; }

        /// <summary>
        /// 回答時の左耳の刺激の周波数(Hz)
        /// </summary>
        public int SavedLeftFrequency { get; set; }

        /// <summary>
        /// 回答時の右耳の刺激の周波数(Hz)
        /// </summary>
        public int SavedRightFrequency { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// 回答を日時とともに実験ログ(ESMLog.csv)の末尾に1行追記する。
        /// </summary>
        public void Save()
        {
            string task = SavedTask;
            if (task != null && task.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            { // カンマ・引用符・改行を含むタスクは引用符で囲む(CSV)
                // Inner quotes are doubled, so reading, "notes" becomes "reading, ""notes""" in
                // the file.
                task = "\"" + task.Replace("\"", "\"\"") + "\"";
            }
            // A null task gives an empty field; the "s" format writes local time without a zone
            // offset.
            string line = string.Join(",", DateTime.Now.ToString("s"), SavedChallengePoint, SavedSkillPoint, task, SavedLeftFrequency, SavedRightFrequency);
            // The file is created on the first call, and nothing here writes a header row.
            File.AppendAllText(Path.Combine(Application.persistentDataPath, "ESMLog.csv"), line + Environment.NewLine);
        }
        #endregion
    }
}
