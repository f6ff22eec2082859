/*
 * Converts a mouse click into a board square. A 2D raycast from the camera's screen ray looks for
 * a collider tagged position. The hit marker's x,y is then matched against Allpos to find [a,b],
 * and the piece there is activated and recoloured. It returns [a,b], or 100 in both slots when
 * nothing matched. Pput and Eput differ only in the material they apply.
 */
using System;
using UnityEngine;
//クリックしたマスにコマを置く処理
public class PutKoma : MonoBehaviour
{
    //白の番の時のコマ置き処理
    public int[] Pput(Vector2[,] Allpos, GameObject[,] Komas, Material white)
    {
        int[] putFlag = new int[2];
        putFlag[0] = 100;
        putFlag[1] = 100;
        // Casts from the ray's origin along its direction for up to 10 units.
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        float maxDistance = 10f;
        // Only active objects take part in physics, so only the markers shown by PActive can be
        // hit.
        RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction, maxDistance);
        try
        {
            // When nothing is hit, hit.collider is null and CompareTag throws; the catch below
            // turns that into the no-square result.
            if (hit.collider.CompareTag("position"))
            {
                Vector2 pos = new Vector2(hit.transform.position.x, hit.transform.position.y);
                int a, b;
                for (a = 0; a < 8; a++)
                {
                    for (b = 0; b < 8; b++)
                    {
                        // Markers were placed at these exact Allpos points by SetPosition, so the
                        // position of the hit marker matches one entry; Vector2's == compares with
                        // a small tolerance.
                        if (Allpos[a, b] == pos)
                        {
                            Komas[a, b].SetActive(true);
                            Komas[a, b].GetComponent<SpriteRenderer>().material = white;
                            putFlag[0] = a;
                            putFlag[1] = b;
                            // Returns at the first match; the board array itself is left for the
                            // caller to update.
                            return putFlag;

                        }
                    }
                }
            }
        }
        catch(NullReferenceException)
        {
            return putFlag;
        }
        // Reached when the hit object is not tagged position or no square matched; both slots are
        // still 100.
        return putFlag;
    }

    //黒の番の時の処理
    public int[] Eput(Vector2[,] Allpos, GameObject[,] Komas, Material black)
    {
        int[] putFlag = new int[2];
        putFlag[0] = 100;
        putFlag[1] = 100;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        float maxDistance = 10f;
        RaycastHit2D hit = Physics2D.Raycast(ray.origin, ray.direction, maxDistance);
        try
        {
            // A miss throws here as in Pput and is caught below.
            if (hit.collider.CompareTag("position"))
            {
                Vector2 pos = new Vector2(hit.transform.position.x, hit.transform.position.y);
                int a, b;
                for (a = 0; a < 8; a++)
                {
                    for (b = 0; b < 8; b++)
                    {
                        if (Allpos[a, b] == pos)
                        {
                            Komas[a, b].SetActive(true);
                            Komas[a, b].GetComponent<SpriteRenderer>().material = black;
                            putFlag[0] = a;
                            putFlag[1] = b;
                            return putFlag;
                        }
                    }
                }
            }
        }
        catch(NullReferenceException)
        {
            return putFlag;
        }
        return putFlag;
    }


}
