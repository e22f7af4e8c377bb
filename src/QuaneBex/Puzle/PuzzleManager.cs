/*
 * Builds 9x9 integer puzzles. A subclass's Generate fills PuzzleAnswer and a copy in
 * PuzzleProblem. GenerateProblem then blanks cells of the copy to 0, and CheckAnswer compares the
 * two grids cell by cell. GenerateProblem must run before CheckAnswer means anything, since both
 * grids start as all zeros and so compare equal. NumberPlace builds a grid with no repeated digit
 * in any row, column or 3x3 box by trial and retry, and MagicSquare scales a fixed 81-value table
 * by problemId.
 */
using System;

namespace QuaneBex.Puzle
{
    /// <summary>
    /// パズルマネージャークラス
    /// </summary>
    public abstract class PuzzleManager : PuzzleInterface
    {
        #region 抽象メソッド
        /// <summary>
        /// 答えの生成処理
        /// </summary>
        /// <param name="problemId">問題生成シード</param>
        public abstract void Generate(int problemId);
        #endregion

        #region フィールド
        /// <summary>
        /// 問題配列
        /// </summary>
        public int[,] PuzzleProblem = new int[9, 9];

        /// <summary>
        /// 答え配列
        /// </summary>
        public int[,] PuzzleAnswer = new int[9, 9];
        #endregion

        #region 外部参照用メソッド
        /// <summary>
        /// 生成した答えを問題にする(穴あき)。
        /// </summary>
        /// <param name="problemId">問題生成シード</param>
        public void GenerateProblem(int problemId)
        {
            // Generate must come first because it replaces or overwrites both grids, so any holes
            // made before it would be lost.
            Generate(problemId);
            // Seeding with problemId makes the hole positions repeatable for the same id.
            System.Random r = new System.Random(problemId);
            // There are nine draws, but the same cell can be drawn twice, so between one and nine
            // cells end up blank.
            for (int i = 0; i < 9; i++)
            {
                // The loops below walk the cells row by row, counting until cnt reaches rndValue;
                // for example, 20 stops at x = 2, y = 2, since 2 * 9 + 2 = 20.
                int rndValue = r.Next(81);
                int cnt = 0;
                for (int x = 0; x < 9; x++)
                {
                    bool isBreak = false; // forから抜けるフラグ
                    for (int y = 0; y < 9; y++)
                    {
                        if (rndValue == cnt) // 穴あき確定値か判断
                        {
                            PuzzleProblem[x, y] = 0;
                            isBreak = true;
                            break;
                        }
                        cnt++;
                    }
                    // The flag carries the inner break out of the x loop too, so each draw clears
                    // exactly one cell.
                    if (isBreak) break;
                }
            }
        }

        /// <summary>
        /// 問題で作った値が生成した答えと合致しているか判断する。
        /// </summary>
        /// <returns>check 正誤判定</returns>
        public bool CheckAnswer()
        {
            bool check = true;
            // Every cell is compared with no early exit; in NumberPlace a hole still holding 0
            // differs from its answer of 1 to 9, so the result stays false until each hole holds
            // its answer value.
            for (int x = 0; x < 9; x++)
            {
                for (int y = 0; y < 9; y++)
                {
                    if (PuzzleProblem[x, y] != PuzzleAnswer[x, y])
                    {
                        check = false; // 不正解
                    }
                }
            }

            return check;
        }
        #endregion
    }
    /// <summary>
    /// ナンバープレースクラス
    /// </summary>
    public class NumberPlace : PuzzleManager
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NumberPlace()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 解答生成用メソッド
        /// </summary>
        /// <param name="problemId">問題生成シード</param>
        public override void Generate(int problemId)
        {
            int i;
            int j;
            int x;
            int y;
            int overlap = 0;
            int count = 0;
            int candidate;
            int[,] s = new int[9, 9];
            System.Random r = new System.Random(problemId);

            // Each pass tries to fill a whole board, and passes repeat until one finishes without
            // hitting the attempt limit.
            while (true)
            {
                bool check = true; // 当たりの盤面が生成されたらbreak
                // Zeroing is needed because the 3x3 box check below also reads cells not yet
                // filled in this pass, and leftovers from an abandoned pass would count as
                // clashes.
                for (i = 0; i < 9; i++)
                { // 初期化（処理の都合上絶対必要）
                    for (j = 0; j < 9; j++)
                    {
                        s[i, j] = 0;
                        count = 0;
                    }
                }
                for (i = 0; i < 9; i++)
                { // マス目カウント
                    for (j = 0; j < 9; j++)
                    { // 以下の処理を各マスにおいて行う
                      // ランダム生成
                        candidate = r.Next(9) + 1;
                        overlap = 0;
                        // Only cells already placed are checked here: those to the left in this
                        // row and, below, those above in this column.
                        for (x = 0; x < j; x++)
                        { // 横にかぶるパターン
                            if (s[i, x] == candidate)
                            {
                                overlap = 1;
                            }
                        }
                        for (x = 0; x < i; x++)
                        { // 縦にかぶるパターン
                            if (s[x, j] == candidate)
                            {
                                overlap = 1;
                            }
                        }
                        // i / 3 * 3 rounds down to the box's first row; for example, i = 5 gives
                        // rows 3 to 5.
                        for (x = i / 3 * 3; x < i / 3 * 3 + 3; x++)
                        { // 3x3にかぶるパターン
                            for (y = j / 3 * 3; y < j / 3 * 3 + 3; y++)
                            {
                                if (s[x, y] == candidate)
                                {
                                    overlap = 1;
                                }
                            }
                        }
                        if (overlap == 0)
                        { // かぶらない場合は確定
                            s[i, j] = candidate;
                        }
                        if (overlap == 1)
                        { // 1ならインクリメント無しで繰り返し
                            // Undoing the increment makes the for loop retry the same cell with a
                            // fresh candidate.
                            j--;
                        }
                        // count tallies tries within the current row and is reset after each row.
                        // Past 50000 the break leaves only this row, the remaining rows still run,
                        // and check being false makes the while loop discard the board.
                        if (count > 50000)
                        { // 何度もやり直すと時間がかかるので、最初からやり直す。
                            check = false;
                            break;
                        }
                        count++;
                    }
                    count = 0;
                }
                if (check)
                {
                    break;
                }
            }
            // The problem grid is a separate copy, so blanking it in GenerateProblem leaves the
            // answer intact.
            PuzzleProblem = (int[,])s.Clone();
            PuzzleAnswer = s;
        }
        #endregion
    }
    /// <summary>
    /// マジックスクエアクラス
    /// </summary>
    public class MagicSquare : PuzzleManager
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MagicSquare()
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 解答生成用メソッド
        /// </summary>
        /// <param name="problemId">問題生成シード</param>
        public override void Generate(int problemId)
        {
            // 固定の数列にシードを掛け、乱数の値を引いて盤面を作る。
            int[] ary = {
                37,78,29,70,21,62,13,54,5,6,38,79,30,71,22,63,14,
                46,47,7,39,80,31,72,23,55,15,16,48,8,40,81,32,64,
                24,56,57,17,49,9,41,73,33,65,25,26,58,18,50,1,42,
                74,34,66,67,27,59,10,51,2,43,75,35,36,68,19,60,11,
                52,3,44,76,77,28,69,20,61,12,53,4,45
            };
            // This generator is unseeded, so num, unlike the hole positions, can differ between
            // calls with the same problemId.
            System.Random r = new System.Random();
            // Next(1, max) returns 1 to max - 1, or 1 when max is 1; for example, problemId 5
            // gives 1 to 4.
            int num = r.Next(1, Math.Max(1, problemId)); // 割引値(シードが1以下なら1)
            int c = 0;
            for (int x = 0; x < 9; x++)
            { // 横
                for (int y = 0; y < 9; y++)
                { // 縦
                    // For example, ary[0] = 37 with problemId 5 and num 3 gives 182, while
                    // problemId 0 sets every cell to -1.
                    PuzzleAnswer[x, y] = ary[c] * problemId - num;
                    c++;
                }
            }
            // Copies the answer, which was written in place into the existing array.
            PuzzleProblem = (int[,])PuzzleAnswer.Clone();
        }
        #endregion
    }
}
