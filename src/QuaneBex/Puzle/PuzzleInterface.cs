namespace QuaneBex.Puzle
{
    /// <summary>
    /// パズルインターフェイス
    /// </summary>
    public interface PuzzleInterface
    {
        #region パブリックメソッド
        /// <summary>
        /// 問題を生成するインタフェース
        /// </summary>
        /// <param name="problemId">問題生成シード</param>
        void GenerateProblem(int problemId);

        /// <summary>
        /// 解答判定を行うインタフェース
        /// </summary>
        /// <returns>正誤判定</returns>
        bool CheckAnswer();
        #endregion
    }
}
