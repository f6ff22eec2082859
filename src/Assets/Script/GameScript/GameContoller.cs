/*
 * Runs an 8x8 two-colour disc game whose board array holds 0 for an empty square, 1 for white and
 * 2 for black. Start builds the square positions, the four centre pieces, one piece object per
 * square, the hidden legal-square markers and the board file. Each Update serves the side whose
 * turn it is: 0 is black, which moves first because turn starts at 0; 1 is white; 2 ends play. For
 * that side it computes legal squares once, shows the markers once, and on a valid click places
 * the piece, flips, records the board and hands over the turn. Every frame that gets that far then
 * refreshes the score and checks the end conditions.
 */
using TMPro;
using UnityEngine;
//メインのスクリプト
public class GameContoller : MonoBehaviour
{
    //マスの座標
    Vector2[,] Allpos;
    //--シーン作成に必要なゲームオブジェクトとマテリアルの参照変数-------------------
    public GameObject ban;
    public GameObject tatami;
    public GameObject White;
    public Material whitecolor;
    public GameObject Black;
    public Material blackcolor;
    /// <summary>
    /// Text shows whose turn it is; it is set only when that side has at least one legal square.
    /// </summary>
    public TextMeshProUGUI Finish;
    public GameObject KomaParent;
    //----------------------------------------------------------------------------

    //--使用スクリプトの参照変数--------------------------------------------
    public KomaCreate komacreate;
    public PutKoma putkoma;
    public MateriaChange materialchange;
    public SetPosition setposition;
    public PutCheck putcheck;
    public PositionActive positionactive;
    public TurnKoma turnkoma;
    public WritePosition writeposition;
    public FinishCheck finishcheck;
    public ScoreDisplay scoredisplay;
    //-----------------------------------------------------

    //--従来Updateで初期化判定をしてたものをここで宣言------
    int turn; //ターン変数
    /// <summary>
    /// Becomes 1 once the current side's legal squares are computed, so the scan runs once per turn
    /// rather than every frame; a move or a pass resets it to 0.
    /// </summary>
    int checkFlag = 0;//初期化判定
    /// <summary>
    /// Becomes 1 once the markers for this turn are shown, so PActive is not repeated every frame.
    /// </summary>
    int activeFlag = 0;//初期化判定
    /// <summary>
    /// Becomes 1 when a side had no legal square; a second pass while it is still 1 ends the game,
    /// and any real move clears it.
    /// </summary>
    int passFlag;
    /// <summary>
    /// Latest Fcheck counts of the board: [0] empty squares, [1] white pieces, [2] black pieces.
    /// </summary>
    int[] finishFlag; //終了判定変数
    //------------------------------------------------

    //--配置可能の判定保持用二次元配列、駒保持用二次元配列--------
    int[,] conditions = new int[8, 8];
    /// <summary>
    /// 1 marks a legal square for the side to move; the check methods fill it in place.
    /// </summary>
    int[,] PutEnable = new int[8, 8];
    /// <summary>
    /// One piece object per square, created up front and shown, hidden or recoloured instead of
    /// being spawned per move.
    /// </summary>
    GameObject[,] Komas;
    //-------------------------------------

    //配置可能なマスを表す透明のGameObject----
    GameObject[,] positionMarker = new GameObject[8, 8];
    //---------------------------------
    //先手後手のパスを判定する配列
    int[] passcheck;
    /// <summary>
    /// Row and column of the square just placed; 100 in either slot means no square was hit.
    /// </summary>
    int[] putFlag = new int[2];
    int[,] emptyarray = new int[8,8];
    //--オブジェクトの配置、配置可能なマスの初期化などの前処理-----------
    void Start()
    {
        //comlumとworldは10cmにつき1 world=comlum*moving
        float moving = 1.08f;
        // Square centres on a 1.08 grid that spans from 3.78 to -3.78 on each axis.
        Allpos = new Vector2[8, 8];
        int a, b;
        for (a = 0; a < 8; a++)
        {
            for (b = 0; b < 8; b++)
            { 
                
                // For example, a=0, b=7 gives (3.78 - 7.56, 3.78) = (-3.78, 3.78); a larger b
                // moves left and a larger a moves down.
                Allpos[a, b] = new Vector2(3.78f - moving * b, 3.78f - moving * a);
                // The starting four centre squares: (3,4) and (4,3) white, (3,3) and (4,4) black.
                if(a==3 && b==4 || a==4 && b==3){
                    conditions[a,b] = 1;
                }
                else if(a==3 && b == 3 || a == 4 && b == 4){
                    conditions[a,b] = 2;
                }
                else{
                    conditions[a,b] = 0;
                }
                
            }
        }
        // Returns a piece at every square, including empty ones, so a move only has to activate
        // and recolour an existing object.
        Komas = komacreate.MakeKoma(White, Black, moving, Allpos);
        for (a = 0; a < 8; a++)
        {
            for (b = 0; b < 8; b++)
            {
                // Names run Koma0 to Koma63 in row-major order; for example, a=2, b=5 gives
                // Koma21.
                Komas[a, b].name = "Koma" + (a * 8 + b);
            }
        }
        foreach (var go in Komas)
        {
            go.transform.parent = KomaParent.transform;
        }
        Instantiate(tatami);
        Instantiate(ban);
        // Hides the 60 empty squares' pieces and colours the four centre ones.
        materialchange.change(Komas, conditions);
        // Markers sit at the same Allpos points, which is how PutKoma maps a clicked marker back
        // to [a,b].
        positionMarker = setposition.CreatePosition(Allpos, moving);
        // The file is created first so that the initial board can be written into it.
        writeposition.CreateTextFile();
        writeposition.ReWriteFile(conditions);
    }

    //------------------------------------------

    //ターンごとの処理。配置の反映をここで行う
    void Update()
    {
        //--ゲーム終了時にESCキーで強制終了--
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();

        }
        //--終わり-----------------------

        //--白の番-ターンフラグが1のとき--
        if (turn==1)
        {
            //checkFlagが立ってなければ置き場所検知
            if (checkFlag == 0)
            {
                //置き場所の検知
                PutEnable = putcheck.PCheck(conditions, PutEnable);
                checkFlag = 1;
                //マスに乗っていない座標は100で指定
                putFlag[0] = 100;
                putFlag[1] = 100;
                // PutEnable holds 1 on legal squares, so slot 1 of the count is the number of
                // legal moves.
                passcheck = finishcheck.Fcheck(PutEnable);
                // With no legal square the side passes: the turn flips without a move.
                if(passcheck[1] == 0){
                    turn=0;
                    // The other side also passed just before, so neither can move; the game stops
                    // with the last scores.
                    if(passFlag == 1){
                        turn = 2;
                        scoredisplay.Display(finishFlag);
                    }
                    passFlag = 1;
                    checkFlag = 0;
                    // Returning skips the score refresh and end checks this frame; the next frame
                    // evaluates the other side.
                    return;
                }
                Finish.text = "白の番";
            }
            //activeフラグが立ってなければコマを置けるマスを表示する
            if (activeFlag == 0)
            {
                // Shows markers only where PutEnable is 1; the markers' colliders are what Pput
                // can hit.
                positionactive.PActive(positionMarker, PutEnable);
                activeFlag = 1;
            }
            //クリックを検知してコマを置く
            if (Input.GetMouseButtonDown(0))
            {
                //Rayでクリックされたマスを判定
                putFlag = putkoma.Pput(Allpos, Komas, whitecolor);

                //置けない場所だった場合、何も起こらない
                if (putFlag[0] != 100 && putFlag[1] != 100)
                {
                    //置いた場合、置ける場所表示のGameObjectを非表示に
                    positionactive.PNonactive(positionMarker);
                    //駒をひっくり返す処理
                    conditions = turnkoma.Pturn(Komas, conditions,putFlag, whitecolor); 
                    // Marks the placed square as white after flipping; Pput only changed the
                    // piece's sprite.
                    conditions[putFlag[0], putFlag[1]] = 1;
                    putFlag[0] = 100;
                    putFlag[1] = 100;
                    checkFlag = 0;
                    activeFlag = 0;
                    passFlag = 0;
                    turn = 0;
                    writeposition.ReWriteFile(conditions);
                    // Clears all 64 cells because the check methods leave a cell untouched when a
                    // scan runs off the edge, and a stale 1 would otherwise carry into the next
                    // turn.
                    System.Array.Clear(PutEnable,0,64);
                }
            }
        }
        //-------------白の番終わり------------
        
        //--黒の番-ターンフラグが0のとき--------
        else if (turn == 0)
        {
            //checkFlagが立ってなければ置き場所検知
            if (checkFlag == 0)
            {
                //置き場所の検知
                PutEnable =putcheck.ECheck(conditions, PutEnable);
                // ECheck tests black's moves, capturing 1s and closing on 2s.
                checkFlag = 1;
                //マスに乗っていない座標は100で指定
                putFlag[0] = 100;
                putFlag[1] = 100;
                passcheck = finishcheck.Fcheck(PutEnable);
                if(passcheck[1] == 0){
                    turn=1;
                    if(passFlag == 1){
                        turn = 2;
                        scoredisplay.Display(finishFlag);
                    } 
                    passFlag = 1;
                    checkFlag = 0;
                    return;
                }
                Finish.text = "黒の番";
            }
            //activeフラグが立ってなければコマを置けるマスを表示する
            if (activeFlag == 0)
            {
                positionactive.PActive(positionMarker, PutEnable);
                activeFlag = 1;
            }
            //クリックを検知してコマを置く
            if (Input.GetMouseButtonDown(0))
            {
                //Rayでクリックされたマスを判定
                putFlag = putkoma.Eput(Allpos, Komas, blackcolor);

                //置けない場所だった場合、何も起こらない
                if (putFlag[0] != 100 && putFlag[1] != 100)
                {
                    //置いた場合、置ける場所表示のGameObjectを非表示に
                    positionactive.PNonactive(positionMarker);
                    //ひっくり返し白くなった駒を黒に変更
                    conditions = turnkoma.Eturn(Komas, conditions,putFlag, blackcolor);
                    // Marks the placed square as black after flipping.
                    conditions[putFlag[0], putFlag[1]] = 2;
                    putFlag[0] = 100;
                    putFlag[1] = 100;
                    checkFlag = 0;
                    activeFlag = 0;
                    passFlag = 0;
                    turn = 1;
                    writeposition.ReWriteFile(conditions);
                    System.Array.Clear(PutEnable,0,64);
                }
            }
        }
        //----------黒の番終わり-------------
        
        //リアルタイムでスコア表示
        finishFlag = finishcheck.Fcheck(conditions);
        // Runs after either branch that did not return early, so the score tracks each move.
        scoredisplay.DisplayScoreRealTime(finishFlag);
        //-------パスする時の終了判定-------------

        if(turn!=2){
            //盤面が埋まるか、どちらかの駒が無くなったら終了判定
            if(finishFlag[0] == 0 || finishFlag[1] == 0 || finishFlag[2] == 0){
                // No empty squares, or one colour gone; Display is called on each frame while this
                // holds, because turn is not changed here.
                scoredisplay.Display(finishFlag);
            }
            //先後パスするとき判定
            if(passFlag==1 && PutEnable==emptyarray ){
                // Final display and stop, which leaves both turn branches idle from the next
                // frame.
                scoredisplay.Display(finishFlag);
                turn = 2;
            }
        }
        
    }
}
