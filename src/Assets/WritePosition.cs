/*
 * Creates an empty Log/test.txt under the data folder, then overwrites it with an 8x8 grid;
 * ReWriteFile needs that folder, so CreateTextFile must run first.
 */
using System.IO;
using System.Text;
using UnityEngine;

public class WritePosition : MonoBehaviour
{
    public void CreateTextFile()
    {
        //フォルダをdataPath直下に作成
        System.IO.Directory.CreateDirectory(Application.dataPath + @"/Log");

        // パスを指定して、テキストファイルを作成
        string path = Application.dataPath + @"/Log";
        string fileName = @"/test.txt";
        // Closing the returned stream releases the file so the later writer can open it.
        File.Create(path + fileName).Close();
    }

    public  void ReWriteFile(int[,] conditions)
    {
        int i, j;

        //// StreamWriter クラスのインスタンスを作成
        StreamWriter writer = new StreamWriter(Application.dataPath + @"/Log/test.txt", false, Encoding.GetEncoding("UTF-8"));

        try
        {
            for (i=0; i<8; i++)
            {
                // Columns go out in reverse, each followed by a comma, so a row 1..8 becomes
                // "8,7,6,5,4,3,2,1,".
                for (j=7; j>=0; j--)
                {
                    writer.Write(conditions[i, j]);
                    writer.Write(',');
                }
                writer.Write("\n");
            }

            // ファイルを閉じる
            writer.Close();
        }
        finally
        {
            if (writer != null)
            {
                writer.Dispose();
            }
        }
    }

}
