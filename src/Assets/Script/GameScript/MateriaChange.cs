/*
 * Syncs every piece object with the board array: empty squares are deactivated, 1 gets the White
 * material and any other value gets Black.
 */
using UnityEngine;
//各配置化箇所、あるいはひっくり返す処理の後、マテリアルを変更する
public class MateriaChange : MonoBehaviour
{
    public Material White;
    public Material Black;
    //8x8の判定箇所によってマテリアルを設定し、0の場合非表示とする	
    public void change(GameObject[,] Komas, int[,] conditions)
    {
        int a,b;
        for(a=0;a<8;a++){
            for(b=0;b<8;b++){
                // Deactivating only ever hides; PutKoma later re-activates the piece when the
                // square is played.
                if(conditions[a,b] == 0){
                    Komas[a,b].SetActive(false);
                }
                else if(conditions[a,b] == 1){
                    Komas[a,b].GetComponent<SpriteRenderer>().material = White;
                }
                else{
                    // Any nonzero value other than 1 falls through to Black, so only 0, 1 and 2
                    // are expected.
                    Komas[a,b].GetComponent<SpriteRenderer>().material = Black;
                }
            }
        }
    }
}
