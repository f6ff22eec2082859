/*
 * Counts the cells of an 8x8 grid that equal 0, 1 and 2 into slots 0, 1 and 2 of a new array,
 * skipping other values. Callers use it both for the piece score and to count legal squares.
 */
using UnityEngine;
//ゲーム終了時の処理を記述
public class FinishCheck : MonoBehaviour
{
    //終了判定と勝敗を判断するメソッド
    public int[] Fcheck(int[,] conditions){
       int a,b;
       int[] finishFlag = new int[3];
       for(a=0;a<8;a++){
           for(b=0;b<8;b++){
               if(conditions[a,b] == 0){
                   finishFlag[0]++;
               }
               else if(conditions[a,b] == 1){
                   finishFlag[1]++;
               }
               else if(conditions[a,b] == 2){
                   finishFlag[2]++;
               }
           }
       }
       return finishFlag;
    }

}
