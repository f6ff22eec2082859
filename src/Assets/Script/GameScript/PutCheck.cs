/*
 * Marks the empty squares where the side to move can play. For each empty square it scans up to
 * eight lines: a line counts when the adjacent cell holds an opponent piece and, walking on over
 * opponent pieces, an own piece appears before an empty cell. The first line that succeeds sets
 * the cell to 1, and the != 1 guards skip the remaining lines. Results go into the caller's array,
 * which is also returned.
 */
using UnityEngine;
//マスに対するコマの配置可否判定
public class PutCheck : MonoBehaviour
{
    //白の番のときの判定
	public int[,] PCheck(int[,] conditions,int[,] PutEnable)
	{
		// PCheck plays for 1 (white) against 2: a neighbour must be 2 and the run must close on a
		// 1.
		int a, b;
		for (a = 0; a < 8; a++)
		{
			for (b = 0; b < 8; b++)
			{
				//その場所にすでに置かれているかの判定//
				if (conditions[a, b] == 1||conditions[a,b] == 2)
				{
					// Occupied squares are never legal; continue skips all eight scans for them.
					PutEnable[a, b] = 0;
					continue;
				}
				else
				{
				}
				//上への判定
				//底辺二行を除外
				//コマの隣に黒が置かれている場合
				if (b != 0 && b != 1 && conditions[a, b - 1] == 2)
				{
					//底流二行を二行目から見て
					for (int c = 2; c <= b; c++)
					{
						//縦一列を検知して白なら置ける判定
						if (conditions[a, b - c] == 1)
						{
							// For example, at a=2, b=5 with [2,4]=2, [2,3]=2 and [2,2]=1: c=2 sees
							// 2 and keeps going, then c=3 sees 1, so the square is legal.
							PutEnable[a, b] = 1;
							break;
						}
						//縦一直線上で置かれていなかったら置けない判定
						else if (conditions[a, b - c] == 0)
						{
							// An empty cell ends the run without an own piece; in later lines this
							// write happens only while the cell is not already 1, so a found line
							// is never undone.
							PutEnable[a, b] = 0;
							break;
						}
						else
						{

						}
					}
				}
				//コマの隣が黒でない場合
				else
				{
				}
				//上判定終わり

				//下の判定//
				//上の判定でどちらかが1の場合は判定を行わない
				if (PutEnable[a, b] != 1)
				{
					//上辺二行を除外
					if (b != 6 && b != 7 && conditions[a, b + 1] == 2)
					{
						// c stops at 7-b, so b+c reaches index 7 at most; excluding b=6 and b=7
						// leaves room for the neighbour plus one more cell.
						for (int c = 2; c <= 7 - b; c++)
						{
							if (conditions[a, b + c] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a, b + c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
					else
					{
					}
				}
				else
				{
				}
				//下判定終わり

				////左上判定
				//上判定とかぶるので除外
				//縦底辺二行と一番左端は置くと同じになるので除外
				if (PutEnable[a, b] != 1)
				{
					// Steps toward lower a and lower b together, so both need two cells of room.
					if (b != 0 && b != 1 && a != 1 && a != 0 && conditions[a - 1, b - 1] == 2)
					{
						// The walk is bounded by the smaller of a and b; for example, a=3, b=5
						// allows c up to 3, last checking [0,2].
						for (int c = 2; c <= b && c <= a; c++)
						{
							if (conditions[a - c, b - c] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b - c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				
				//左上判定終わり

				//左判定//
				//上の判定でいずれかが1の場合は左の判定を行わない
				if (PutEnable[a, b] != 1)
				{
					//左二行は除外
					if (a != 0 && a != 1 && conditions[a - 1, b] == 2)
					{
						// Steps toward lower a along a fixed b, down to index 0.
						for (int c = 2; c <= a; c++)
						{
							if (conditions[a - c, b] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
				}
				//左判定終わり

				//左下判定//
				//左判定とかぶるので除外//左辺二行は除外
				if (PutEnable[a, b] != 1)
				{
					// Steps toward lower a and higher b, so a needs room below and b needs room
					// above.
					if (a != 0 && a != 1 && b != 6 && b != 7 && conditions[a - 1, b + 1] == 2)
					{
						// For example, a=4, b=2 allows c up to min(4, 5)=4, last checking [0,6].
						for (int c = 2; c <= a && c <= 7 - b; c++)
						{
							if (conditions[a - c, b + c] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b + c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				//左下判定終わり

				
				//右上判定//上縦二行は除外
				if (PutEnable[a, b] != 1)
				{
					// Steps toward higher a and lower b; the mirror of the previous diagonal.
					if (a != 6 && a != 7 && b != 0 && b != 1 && conditions[a + 1, b - 1] == 2)
					{
						for (int c = 2; c <= 7 - a && c <= b; c++)
						{
							if (conditions[a + c, b - c] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a + c, b - c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				//右上判定終わり

				//右判定//左の判定でいずれかが1の場合は右判定を行わない

				if (PutEnable[a, b] != 1)
				{
					//右二行は除外
					if (a != 6 && a != 7 && conditions[a + 1, b] == 2)
					{
						// Steps toward higher a along a fixed b, up to index 7.
						for (int c = 2; c <= 7 - a; c++)
						{
							if (conditions[a + c, b] == 1)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a + c, b] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
				}
				else
				{
				}
				//右判定終わり

				//右下判定//とりあえず右二行は除外
				if (PutEnable[a, b] != 1 && a != 6 && a != 7 && b != 6 && b != 7 && conditions[a + 1, b + 1] == 2)
				{
					// The != 1 guard and the bounds are combined into one condition for this last
					// line.
					for (int c = 2; c <= 7 - a && c <= 7 - b; c++)
					{
						if (conditions[a + c, b + c] == 1)
						{
							PutEnable[a, b] = 1;
							break;
						}
						else if (conditions[a + c, b + c] == 0)
						{
							PutEnable[a, b] = 0;
							break;
						}
					}
				}
				else
				{
				}
				//右下判定終わり
			}
		}
		// If a run reaches the edge over opponent pieces only, nothing is written, so the cell
		// keeps its previous value; the caller clears the array after each move.
		return PutEnable;
	}

    //黒の番のときの判定
	public int[,] ECheck(int[,] conditions,int[,] PutEnable)
	{
		// ECheck mirrors PCheck with the colours swapped: it plays for 2 (black), so a neighbour
		// must be 1 and the run must close on a 2.
		int a, b;
		for (a = 0; a < 8; a++)
		{
			for (b = 0; b < 8; b++)
			{
				//その場所にすでに置かれているかの判定//
				if (conditions[a, b] == 1||conditions[a,b] == 2)
				{
					PutEnable[a, b] = 0;
					continue;
				}
				else
				{
				}
				//上への判定
				//一番上のマスには置けないのでの除外
				//上には置けないので下二行を除外
				if (b != 0 && b != 1 && conditions[a, b - 1] == 1)
				{
					//底流二行を二行目から見て
					for (int c = 2; c <= b; c++)
					{
						//縦一列を検知して黒なら置ける判定
						if (conditions[a, b - c] == 2)
						{
							// For example, at a=5, b=4 with [5,3]=1 and [5,2]=2, c=2 finds black,
							// so black may play there.
							PutEnable[a, b] = 1;
							break;
						}
						//縦一直線上で置かれていなかったら置けない判定
						else if (conditions[a, b - c] == 0)
						{
							PutEnable[a, b] = 0;
							break;
						}
						else
						{

						}
					}
				}
				else
				{
				}
				//上判定終わり

				//下の判定//
				//上の判定でどちら化が1の場合は判定を行わない
				if (PutEnable[a, b] != 1)
				{
					//一番下のマスは置けないので除外
					if (b != 6 && b != 7 && conditions[a, b + 1] == 1)
					{
						for (int c = 2; c <= 7 - b; c++)
						{
							if (conditions[a, b + c] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a, b + c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
					else
					{
					}
				}
				else
				{
				}
				//下判定終わり

				////左上判定
				//上判定とかぶるので除外
				//縦底辺二行と一番左端は置くと同じになるので除外
				if (PutEnable[a, b] != 1)
				{
					if (b != 0 && b != 1 && a != 1 && a != 0 && conditions[a - 1, b - 1] == 1)
					{
						for (int c = 2; c <= b && c <= a; c++)
						{
							if (conditions[a - c, b - c] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b - c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				
				//左上判定終わり

				//左判定//
				//上の判定でいずれかが1の場合は左の判定を行わない
				if (PutEnable[a, b] != 1)
				{
					//左二行は除外
					if (a != 0 && a != 1 && conditions[a - 1, b] == 1)
					{
						for (int c = 2; c <= a; c++)
						{
							if (conditions[a - c, b] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
				}
				//左判定終わり

				//左下判定//
				//左判定とかぶるので除外//左辺二行は除外
				if (PutEnable[a, b] != 1)
				{
					if (a != 0 && a != 1 && b != 6 && b != 7 && conditions[a - 1, b + 1] == 1)
					{
						for (int c = 2; c <= a && c <= 7 - b; c++)
						{
							if (conditions[a - c, b + c] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a - c, b + c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				else
				{
				}
				//左下判定終わり


				//右上判定//上縦二行は除外
				if (PutEnable[a, b] != 1)
				{
					if (a != 6 && a != 7 && b != 0 && b != 1 && conditions[a + 1, b - 1] == 1)
					{
						for (int c = 2; c <= 7 - a && c <= b; c++)
						{
							if (conditions[a + c, b - c] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a + c, b - c] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
						}
					}
				}
				//右上判定終わり

				//右判定//左の判定でいずれかが1の場合は右判定を行わない

				if (PutEnable[a, b] != 1)
				{
					//右二行は除外
					if (a != 6 && a != 7 && conditions[a + 1, b] == 1)
					{
						for (int c = 2; c <= 7 - a; c++)
						{
							if (conditions[a + c, b] == 2)
							{
								PutEnable[a, b] = 1;
								break;
							}
							else if (conditions[a + c, b] == 0)
							{
								PutEnable[a, b] = 0;
								break;
							}
							else
							{

							}
						}
					}
				}
				else
				{
				}
				//右判定終わり

				//右下判定//とりあえず右二行は除外
				if (PutEnable[a, b] != 1 && a != 6 && a != 7 && b != 6 && b != 7 && conditions[a + 1, b + 1] == 1)
				{
					for (int c = 2; c <= 7 - a && c <= 7 - b; c++)
					{
						if (conditions[a + c, b + c] == 2)
						{
							PutEnable[a, b] = 1;
							break;
						}
						else if (conditions[a + c, b + c] == 0)
						{
							PutEnable[a, b] = 0;
							break;
						}
					}
				}
				else
				{
				}
				//右下判定終わり
			}
		}
		// Same in-place result as PCheck: 1 on legal squares, 0 on occupied ones and on squares
		// whose runs hit an empty cell.
		return PutEnable;
	}
}
