/*
 * Places one hidden marker at every square centre, parented under one object and named position0
 * to position63. It also rewrites the Allpos entries with the same formula that Start uses.
 */
using UnityEngine;

//つける場所を表すゲームオブジェクトを配置する
public class SetPosition : MonoBehaviour
{
    //置ける場所を示すオブジェクトを置けない状態にしておく
    public GameObject PositionPrefab;
    public GameObject PositionParent;
    //受け取ったAllposの値から置けるマスの位置にゲームオブジェクトを非表示で配置する

    //8x8の多次Vector型配列と、comlumとworldの比を取ってくる
    public GameObject[,] CreatePosition(Vector2[,] Allpos, float moving)
    {
        int number=0;
        GameObject[,] screenPosition = new GameObject[8, 8];
        int a, b;
        for (a = 0; a < 8; a++)
        {
            for (b = 0; b < 8; b++)
            {
                //オブジェクトをインスタンスし、screenPositionに入れる
                Allpos[a, b] = new Vector2(3.78f - moving * b, 3.78f - moving * a);
                screenPosition[a, b] = Instantiate(PositionPrefab, Allpos[a, b], Quaternion.identity);
                screenPosition[a, b].name = "position" + number;
                screenPosition[a, b].transform.parent = PositionParent.transform;
                // Markers start hidden; PositionActive shows only the legal ones each turn.
                screenPosition[a,b].SetActive(false);
                number++;
            }
        }
        return screenPosition;
    }
}
