/*
 * Checks both puzzles with fixed seeds. The answer grid must be well formed, every clue in the
 * problem must match the answer, and between one and nine cells must be left open. CheckAnswer
 * must stay false until each open cell holds its answer. OpenCells does the clue and count checks
 * and hands back the open cells for filling.
 */
using System.Collections.Generic;
using System.Linq;
using QuaneBex.Puzle;
using Xunit;

public class PuzzleTests
{
    // Some seeds take NumberPlace many seconds; this one is quick.
    const int QuickSeed = 15;

    static List<(int x, int y)> OpenCells(PuzzleManager puzzle)
    {
        List<(int x, int y)> open = new List<(int x, int y)>();
        for (int x = 0; x < 9; x++) {
            for (int y = 0; y < 9; y++) {
                if (puzzle.PuzzleProblem[x, y] == 0) {
                    open.Add((x, y));
                } else {
                    Assert.Equal(puzzle.PuzzleAnswer[x, y], puzzle.PuzzleProblem[x, y]);
                }
            }
        }
        Assert.InRange(open.Count, 1, 9);
        return open;
    }

    [Fact]
    public void NumberPlaceMakesASudokuWithOpenCellsAndChecksThem()
    {
        NumberPlace puzzle = new NumberPlace();
        puzzle.GenerateProblem(QuickSeed);

        for (int i = 0; i < 9; i++) {
            Assert.Equal(Enumerable.Range(1, 9), Enumerable.Range(0, 9).Select(j => puzzle.PuzzleAnswer[i, j]).Order());
            Assert.Equal(Enumerable.Range(1, 9), Enumerable.Range(0, 9).Select(j => puzzle.PuzzleAnswer[j, i]).Order());
            // Each i is checked as a row, a column and a box. For the box, i=4 and j=5 give cell
            // (3+1, 3+2) = (4, 5), so i=4 walks the centre box.
            Assert.Equal(Enumerable.Range(1, 9), Enumerable.Range(0, 9).Select(j => puzzle.PuzzleAnswer[i / 3 * 3 + j / 3, i % 3 * 3 + j % 3]).Order());
        }
        NumberPlace again = new NumberPlace();
        again.GenerateProblem(QuickSeed);
        // Assert.Equal compares the two 9×9 arrays cell by cell.
        Assert.Equal(puzzle.PuzzleAnswer, again.PuzzleAnswer);

        List<(int x, int y)> open = OpenCells(puzzle);
        Assert.False(puzzle.CheckAnswer());
        foreach ((int x, int y) in open) {
            puzzle.PuzzleProblem[x, y] = puzzle.PuzzleAnswer[x, y];
        }
        Assert.True(puzzle.CheckAnswer());
    }

    [Fact]
    public void MagicSquareHasOneSumAndChecksTheOpenCells()
    {
        MagicSquare puzzle = new MagicSquare();
        puzzle.GenerateProblem(7);

        // Row 0's total sets the target that every row, every column and both diagonals must
        // match.
        int sum = Enumerable.Range(0, 9).Sum(y => puzzle.PuzzleAnswer[0, y]);
        for (int i = 0; i < 9; i++) {
            Assert.Equal(sum, Enumerable.Range(0, 9).Sum(j => puzzle.PuzzleAnswer[i, j]));
            Assert.Equal(sum, Enumerable.Range(0, 9).Sum(j => puzzle.PuzzleAnswer[j, i]));
        }
        Assert.Equal(sum, Enumerable.Range(0, 9).Sum(i => puzzle.PuzzleAnswer[i, i]));
        Assert.Equal(sum, Enumerable.Range(0, 9).Sum(i => puzzle.PuzzleAnswer[i, 8 - i]));

        List<(int x, int y)> open = OpenCells(puzzle);
        Assert.False(puzzle.CheckAnswer());
        foreach ((int x, int y) in open) {
            // Nonzero but wrong values in every open cell must still fail the check.
            puzzle.PuzzleProblem[x, y] = puzzle.PuzzleAnswer[x, y] + 1;
        }
        Assert.False(puzzle.CheckAnswer());
        foreach ((int x, int y) in open) {
            puzzle.PuzzleProblem[x, y] = puzzle.PuzzleAnswer[x, y];
        }
        Assert.True(puzzle.CheckAnswer());

        MagicSquare zero = new MagicSquare();
        zero.GenerateProblem(0);
        Assert.False(zero.CheckAnswer());
    }
}
