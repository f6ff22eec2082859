/*
 * Creates one piece object, from the White prefab, at every square centre and returns them indexed
 * [a,b] like Allpos, leaving colour and visibility to MateriaChange.
 */
using UnityEngine;
//初期化でコマを生成するスクリプト
public class KomaCreate : MonoBehaviour
{
    //座標指定の変数を受け取りゲームオブジェクトを配置する。多次元配列を返す。
    public GameObject[,] MakeKoma(GameObject White, GameObject Black, float moving, Vector2[,] Allpos)
    {
        GameObject[,] screenKomas = new GameObject[8, 8];
        int a, b;
        for (a = 0; a < 8; a++)
        {
            for (b = 0; b < 8; b++)
            {
                // Each piece goes at its square's Allpos point with no rotation.
                screenKomas[a, b] = Instantiate(White,Allpos[a, b], Quaternion.identity);
            }
        }
        return screenKomas;
    }
}
