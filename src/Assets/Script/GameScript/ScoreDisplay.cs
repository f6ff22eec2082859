/*
 * Turns an int array into TextMeshPro text, reading index 1 as white and index 2 as black; Display
 * writes the result, DisplayScoreRealTime refreshes both labels.
 */
using TMPro;
using UnityEngine;
//ゲーム終了時に画面に勝敗を表示する
public class ScoreDisplay : MonoBehaviour
{
    public TextMeshProUGUI finish;
    public TextMeshProUGUI whiteScore;
    public TextMeshProUGUI blackScore;
    //引数でとってきた値でどちらが勝ちか、あるいは引き分けかを判定、表示
    public void Display(int[] finishFlag)
    {
        // The array needs at least three elements; equal counts, such as 32 and 32, fall through
        // to the draw branch.
        if (finishFlag[1] > finishFlag[2])
        {
            finish.text = "白の勝ち";
        }
        else if (finishFlag[1] < finishFlag[2])
        {
            finish.text = "黒の勝ち";
        }
        else if (finishFlag[1] == finishFlag[2])
        {
            finish.text = "引き分け";
        }
    }

    //リアルタイムで黒と白の駒の数を表示する
    public void DisplayScoreRealTime(int[] finishFlag)
    {
        whiteScore.text = "白:" + finishFlag[1];
        blackScore.text = "黒:" + finishFlag[2];
    }
}
