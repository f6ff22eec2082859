/*
 * Flips captured pieces after a move on an 8 by 8 board of cell codes, in the manner of Reversi.
 * Each public method reads the placed cell from PutFlag and walks the eight straight rays out from
 * it. Wherever an unbroken run of opponent codes ends at one of the mover's own codes, it rewrites
 * those cells in conditions and assigns the given material to the matching object in Komas. Pturn
 * treats 1 as the mover and 2 as the opponent, Eturn swaps the two, and 0 is an empty cell that
 * ends a ray. The board array is changed in place and also returned.
 */
using UnityEngine;

/// <summary>
/// Holds no fields, so neither method keeps state between calls; both work only on the arrays and
/// material passed in.
/// </summary>
public class TurnKoma : MonoBehaviour
{
    /// <summary>白石を置いたとき</summary>
    public  int[,] Pturn(GameObject[,] Komas, int[,] conditions, int[] PutFlag, Material color)
    {
        // i is the distance from the placed cell along the current ray, and j steps back over the
        // cells to flip; all eight direction blocks reuse both.
        int i, j;
        // PutFlag[0] is the row and PutFlag[1] the column; every bound below assumes both lie in
        // 0..7, and the placed cell itself is neither read nor written here.
        int vertical = PutFlag[0];
        int horizontal = PutFlag[1];

        //東を判定
        if(horizontal != 0 && horizontal != 1 && conditions[vertical, horizontal-1] == 2)
        {
            // The guard has already required the neighbour at distance 1 to hold an opponent code,
            // so the scan starts at distance 2 and runs down to column 0 at most. Columns 0 and 1
            // are excluded because a capture needs two cells on that side. Reaching the edge
            // without an own piece or a gap flips nothing.
            for(i=2; i<=horizontal; i++)
            {
                // Example: a move at row 3, column 5 with codes 2, 2, 1 at columns 4, 3, 2 gets
                // here at i = 3, so j takes 1 and 2 and columns 4 and 3 become 1.
                if(conditions[vertical, horizontal-i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        // Only cells strictly between the placed cell and the closing own piece
                        // are rewritten; the closing piece keeps its code.
                        conditions[vertical, horizontal-j] = 1;
                        // The sprite is changed together with the code so the drawn board matches
                        // conditions; GetComponent<SpriteRenderer>() is called on each flipped
                        // cell's object, so those objects must carry one.
                        Komas[vertical, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    // Logs the direction label only when this ray actually flipped something.
                    Debug.Log("東");
                    // The first own piece closes the ray, so cells beyond it stay untouched.
                    break;
                }
                else if(conditions[vertical, horizontal-i] == 0)
                {
                    // An empty cell breaks the run before any own piece, so nothing in this
                    // direction is captured.
                    break;
                }
            }
        }
        //西を判定
        if(horizontal != 6 && horizontal != 7 && conditions[vertical, horizontal+1] == 2)
        {
            // The bound 7 - horizontal stops the scan at column 7; the guard excludes columns 6
            // and 7 for the same two-cell reason.
            for(i=2; i<=(7-horizontal); i++)
            {
                if(conditions[vertical, horizontal+i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical, horizontal+j] = 1;
                        Komas[vertical, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("西");
                    break;
                }
                else if(conditions[vertical, horizontal+i] == 0)
                {
                    break;
                }
            }
        }
        //北東を判定
        if(vertical != 0 && vertical != 1 && horizontal != 0 && horizontal != 1 && conditions[vertical-1, horizontal-1] == 2)
        {
            // A diagonal ray stops at whichever edge comes first, so both limits must hold; here
            // row and column fall together toward row 0 and column 0.
            for(i=2; i<=vertical && i<=horizontal; i++)
            {
                if(conditions[vertical-i, horizontal-i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal-j] = 1;
                        Komas[vertical-j, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北東");
                    break;
                }
                else if(conditions[vertical-i, horizontal-i] == 0)
                {
                    break;
                }
            }
        }
        //北を判定
        if(vertical != 0 && vertical != 1 && conditions[vertical-1, horizontal] == 2)
        {
            // Same column, with the row falling toward 0; rows 0 and 1 are excluded by the guard.
            for(i=2; i<=vertical; i++)
            {
                if(conditions[vertical-i, horizontal] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal] = 1;
                        Komas[vertical-j, horizontal].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北");
                    break;
                }
                else if(conditions[vertical-i, horizontal] == 0)
                {
                    break;
                }
            }
        }
        //北西を判定
        if(vertical != 0 && vertical != 1 && horizontal != 6 && horizontal != 7 && conditions[vertical-1, horizontal+1] == 2)
        {
            // The row falls toward 0 while the column rises toward 7, so both vertical and 7 -
            // horizontal cap the distance.
            for(i=2; i<=vertical && i<=(7-horizontal); i++)
            {
                if(conditions[vertical-i, horizontal+i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal+j] = 1;
                        Komas[vertical-j, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北西");
                    break;
                }
                else if(conditions[vertical-i, horizontal+i] == 0)
                {
                    break;
                }
            }
        }
        //南東を判定
        if(vertical != 6 && vertical != 7 && horizontal != 0 && horizontal != 1 && conditions[vertical+1, horizontal-1] == 2)
        {
            // The row rises toward 7 while the column falls toward 0.
            for(i=2; i<=(7-vertical) && i<=horizontal; i++)
            {
                if(conditions[vertical+i, horizontal-i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal-j] = 1;
                        Komas[vertical+j, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南東");
                    break;
                }
                else if(conditions[vertical+i, horizontal-i] == 0)
                {
                    break;
                }
            }
        }
        //南を判定
        if(vertical != 6 && vertical != 7 && conditions[vertical+1, horizontal] == 2)
        {
            // Same column, with the row rising toward 7; rows 6 and 7 are excluded by the guard.
            for(i=2; i<=(7-vertical); i++)
            {
                if(conditions[vertical+i, horizontal] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal] = 1;
                        Komas[vertical+j, horizontal].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南");
                    break;
                }
                else if(conditions[vertical+i, horizontal] == 0)
                {
                    break;
                }
            }
        }
        //南西を判定
        if(vertical != 6 && vertical != 7 && horizontal != 6 && horizontal != 7 && conditions[vertical+1, horizontal+1] == 2)
        {
            // Row and column both rise toward 7, so the nearer of the two edges ends the scan.
            for(i=2; i<=(7-vertical) && i<=(7-horizontal); i++)
            {
                if(conditions[vertical+i, horizontal+i] == 1)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal+j] = 1;
                        Komas[vertical+j, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南西");
                    break;
                }
                else if(conditions[vertical+i, horizontal+i] == 0)
                {
                    break;
                }
            }
        }

        // The eight rays from one cell share no cells, so the order of the blocks does not change
        // the result, and several directions can flip in one move. The returned reference is the
        // same array the caller passed in.
        return conditions;
    }


    /// <summary>黒石を置いたとき</summary>
    public  int[,] Eturn(GameObject[,] Komas, int[,] conditions, int[] PutFlag, Material color)
    {
        // Mirrors Pturn with the codes swapped: here 2 is the mover, and runs of 1 bracketed by a
        // 2 are turned into 2.
        int i, j;
        int vertical = PutFlag[0];
        int horizontal = PutFlag[1];
        
        //東を判定
        if(horizontal != 0 && horizontal != 1 && conditions[vertical, horizontal-1] == 1)
        {
            // As in Pturn, the neighbour at distance 1 was checked to be an opponent (code 1
            // here), so the scan starts at distance 2.
            for(i=2; i<=horizontal; i++)
            {
                // A 2 at distance i closes the run, and the cells at distances 1 to i - 1 are
                // flipped.
                if(conditions[vertical, horizontal-i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        // The code written is 2 for the mover in this method; the material
                        // argument is what the caller supplies for that colour.
                        conditions[vertical, horizontal-j] = 2;
                        Komas[vertical, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("東");
                    break;
                }
                else if(conditions[vertical, horizontal-i] == 0)
                {
                    // An empty cell ends the ray with no capture.
                    break;
                }
            }
        }
        //西を判定
        if(horizontal != 6 && horizontal != 7 && conditions[vertical, horizontal+1] == 1)
        {
            for(i=2; i<=(7-horizontal); i++)
            {
                if(conditions[vertical, horizontal+i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical, horizontal+j] = 2;
                        Komas[vertical, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("西");
                    break;
                }
                else if(conditions[vertical, horizontal+i] == 0)
                {
                    break;
                }
            }
        }
        //北東を判定
        if(vertical != 0 && vertical != 1 && horizontal != 0 && horizontal != 1 && conditions[vertical-1, horizontal-1] == 1)
        {
            // Example: a move at row 5, column 5 with code 1 at (4,4) and 2 at (3,3) reaches i = 2
            // here, so only (4,4) becomes 2.
            for(i=2; i<=vertical && i<=horizontal; i++)
            {
                if(conditions[vertical-i, horizontal-i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal-j] = 2;
                        Komas[vertical-j, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北東");
                    break;
                }
                else if(conditions[vertical-i, horizontal-i] == 0)
                {
                    break;
                }
            }
        }
        //北を判定
        if(vertical != 0 && vertical != 1 && conditions[vertical-1, horizontal] == 1)
        {
            // Same column, with the row falling toward 0.
            for(i=2; i<=vertical; i++)
            {
                if(conditions[vertical-i, horizontal] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal] = 2;
                        Komas[vertical-j, horizontal].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北");
                    break;
                }
                else if(conditions[vertical-i, horizontal] == 0)
                {
                    break;
                }
            }
        }
        //北西を判定
        if(vertical != 0 && vertical != 1 && horizontal != 6 && horizontal != 7 && conditions[vertical-1, horizontal+1] == 1)
        {
            // The row falls toward 0 while the column rises toward 7.
            for(i=2; i<=vertical && i<=(7-horizontal); i++)
            {
                if(conditions[vertical-i, horizontal+i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical-j, horizontal+j] = 2;
                        Komas[vertical-j, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("北西");
                    break;
                }
                else if(conditions[vertical-i, horizontal+i] == 0)
                {
                    break;
                }
            }
        }
        //南東を判定
        if(vertical != 6 && vertical != 7 && horizontal != 0 && horizontal != 1 && conditions[vertical+1, horizontal-1] == 1)
        {
            // The row rises toward 7 while the column falls toward 0.
            for(i=2; i<=(7-vertical) && i<=horizontal; i++)
            {
                if(conditions[vertical+i, horizontal-i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal-j] = 2;
                        Komas[vertical+j, horizontal-j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南東");
                    break;
                }
                else if(conditions[vertical+i, horizontal-i] == 0)
                {
                    break;
                }
            }
        }
        //南を判定
        if(vertical != 6 && vertical != 7 && conditions[vertical+1, horizontal] == 1)
        {
            // Same column, with the row rising toward 7.
            for(i=2; i<=(7-vertical); i++)
            {
                if(conditions[vertical+i, horizontal] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal] = 2;
                        Komas[vertical+j, horizontal].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南");
                    break;
                }
                else if(conditions[vertical+i, horizontal] == 0)
                {
                    break;
                }
            }
        }
        //南西を判定
        if(vertical != 6 && vertical != 7 && horizontal != 6 && horizontal != 7 && conditions[vertical+1, horizontal+1] == 1)
        {
            // Row and column both rise, bounded by 7 on each axis.
            for(i=2; i<=(7-vertical) && i<=(7-horizontal); i++)
            {
                if(conditions[vertical+i, horizontal+i] == 2)
                {
                    for(j=1; j<i; j++)
                    {
                        conditions[vertical+j, horizontal+j] = 2;
                        Komas[vertical+j, horizontal+j].GetComponent<SpriteRenderer>().material = color;
                    }
                    Debug.Log("南西");
                    break;
                }
                else if(conditions[vertical+i, horizontal+i] == 0)
                {
                    break;
                }
            }
        }

        // Returns the same array that was passed in, now holding the flips from all eight
        // directions.
        return conditions;
    }
}
