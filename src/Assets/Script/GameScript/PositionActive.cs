/*
 * Shows the legal-square markers where PutEnable is 1, and hides all 64 after a move.
 */
using UnityEngine;
//マスに対するコマの配置可否を検知し、配置可能であった場合ゲームオブジェクトを表示させる
public class PositionActive : MonoBehaviour
{
    //配置検知と表示
    public void PActive(GameObject[,] positionMarker, int[,] PutEnable)
    {
        int a,b;
        for(a=0;a<8;a++){
            for(b=0;b<8;b++){
                // Only turns markers on; cells that are not 1 keep whatever state they had, so
                // callers hide all markers with PNonactive between turns.
                if(PutEnable[a,b] == 1){
                    positionMarker[a, b].SetActive(true);
                }
            }
        }
    }
    //ゲームオブジェクトを隠す
    public void PNonactive(GameObject[,] positionMarker)
    {
        int a,b;
        for(a=0;a<8;a++){
            for(b=0;b<8;b++){
                positionMarker[a, b].SetActive(false);
            }
        }
    }

}
