using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

//PutCheckとTurnKomaの規則を、端や角や斜めまで続く列で確かめる
public class RuleTests
{
    static readonly int[][] directions = { new[] { -1, -1 }, new[] { -1, 0 }, new[] { -1, 1 }, new[] { 0, -1 }, new[] { 0, 1 }, new[] { 1, -1 }, new[] { 1, 0 }, new[] { 1, 1 } };
    static readonly int[][] targets = { new[] { 0, 0 }, new[] { 0, 7 }, new[] { 7, 0 }, new[] { 7, 7 }, new[] { 3, 4 } };

    //置くマスから盤の端まで相手の駒を並べ、端のマスには自分の駒(閉じた列)、相手の駒、空きのいずれかを置く
    static IEnumerable<(int[,] board, int[] target, List<int[]> line, bool closed)> Boards(int own)
    {
        foreach (int[] target in targets)
        {
            foreach (int[] d in directions)
            {
                List<int[]> line = new List<int[]>();
                int a = target[0] + d[0], b = target[1] + d[1];
                for (; a >= 0 && a < 8 && b >= 0 && b < 8; a += d[0], b += d[1])
                {
                    line.Add(new[] { a, b });
                }
                if (line.Count < 2)
                {
                    continue;
                }
                foreach (int end in new[] { own, 3 - own, 0 })
                {
                    int[,] board = new int[8, 8];
                    foreach (int[] cell in line)
                    {
                        board[cell[0], cell[1]] = 3 - own;
                    }
                    int[] last = line[line.Count - 1];
                    board[last[0], last[1]] = end;
                    yield return (board, target, line, end == own);
                }
            }
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void PutCheckAllowsOnlyLinesClosedByOwnStone(int own)
    {
        PutCheck check = new GameObject("rules").AddComponent<PutCheck>();
        foreach (var (board, target, line, closed) in Boards(own))
        {
            int[,] put = own == 1 ? check.PCheck(board, new int[8, 8]) : check.ECheck(board, new int[8, 8]);
            Assert.Equal(closed ? 1 : 0, put[target[0], target[1]]);
        }
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void TurnKomaFlipsOnlyLinesClosedByOwnStone(int own)
    {
        TurnKoma turn = new GameObject("rules").AddComponent<TurnKoma>();
        Material color = new Material();
        foreach (var (board, target, line, closed) in Boards(own))
        {
            GameObject[,] komas = new GameObject[8, 8];
            int a, b;
            for (a = 0; a < 8; a++)
            {
                for (b = 0; b < 8; b++)
                {
                    komas[a, b] = new GameObject("Koma");
                    komas[a, b].AddComponent<SpriteRenderer>();
                }
            }
            int[,] after = own == 1 ? turn.Pturn(komas, (int[,])board.Clone(), target, color) : turn.Eturn(komas, (int[,])board.Clone(), target, color);
            for (a = 0; a < 8; a++)
            {
                for (b = 0; b < 8; b++)
                {
                    bool flipped = closed && line.Exists(cell => cell[0] == a && cell[1] == b) && board[a, b] != own;
                    Assert.Equal(flipped ? own : board[a, b], after[a, b]);
                    Assert.Equal(flipped ? color : null, komas[a, b].GetComponent<SpriteRenderer>().material);
                }
            }
        }
    }

    [Theory]
    [InlineData(3, 2, "白の勝ち")]
    [InlineData(2, 3, "黒の勝ち")]
    [InlineData(2, 2, "引き分け")]
    public void ScoreDisplayShowsTheResult(int white, int black, string result)
    {
        ScoreDisplay score = new GameObject("score").AddComponent<ScoreDisplay>();
        score.finish = new GameObject("finish").AddComponent<TextMeshProUGUI>();
        score.Display(new[] { 0, white, black });
        Assert.Equal(result, score.finish.text);
    }
}
