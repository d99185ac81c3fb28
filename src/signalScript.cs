/*
 * Moves this object in x and y toward whichever target the current level controller or intro
 * camera selects, one Mathf.MoveTowards step per axis each frame, with a fixed z for each case.
 * Update runs a separate block for each of five static controllers (Win, WheelieTuteWin,
 * Hover_tute_win, MagnoTuteWin, ShrinkTuteWin) whose IsCurrent is nonzero. Inside a block, the
 * objective player and the playerActive flag pick the target and the z. Reaching a player target
 * while inactive raises hasHit and switches playerActive on. Landing exactly on Target2 or on
 * fixed coordinates raises the shared statics atStart and finsihWarp. When a controller reports
 * finished, a coroutine steps toward those coordinates, then clears finished and sets finishPos,
 * after which Update pulls the object to a second fixed point.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Every Transform read by a branch must be assigned in the Inspector; otherwise that branch fails
/// when it first runs. Several blocks can be active in one frame because they share this instance's
/// position and finishPos.
/// </summary>
public class signalScript : MonoBehaviour
{
   
    /// <summary>
    /// Player targets are chosen when a controller's IsCurrent equals the matching objectivePlayers
    /// value. Only their x and y are read; z always comes from the branch doing the move.
    /// </summary>
    public Transform player1Target;
    public Transform player2Target;
    public Transform player3Target;
    public Transform player4Target;
    public Transform Target1;
    /// <summary>
    /// Any block raises atStart when the object sits exactly on this transform's x and y. Each
    /// intro camera's IsTarget flag sends the object here.
    /// </summary>
    public Transform Target2;
    /// <summary>
    /// Target3 and Target4 are the destinations for the intro flags IsTarget3 and IsTarget4 in the
    /// Win, wheelie, hover and shrink blocks.
    /// </summary>
    public Transform Target3;
    public Transform Target4;
    /// <summary>
    /// Target5 is reached through the IsStart flag of the wheelie and hover intro cameras. The Win,
    /// magno and shrink intros send IsStart to player1Target instead.
    /// </summary>
    public Transform Target5;
    /// <summary>
    /// Target6 is the wheelie intro's IsTarget1 destination. Arriving on it exactly is what starts
    /// the assembly coroutine.
    /// </summary>
    public Transform Target6;
    public Transform TargetCamera;
    /// <summary>
    /// wheelieAni needs an Animation component holding a clip named assemble, which wheelieStart
    /// plays through the .animation property.
    /// </summary>
    public GameObject wheelieAni;
    public AudioClip signalSound;
    /// <summary>
    /// hasHit is static, so every instance and other scripts share it. It is raised on reaching a
    /// player target and never lowered in this class, not even by Start.
    /// </summary>
    public static bool hasHit;
    /// <summary>
    /// atStart is shared the same way; it is raised on Target2 and reset only in Start.
    /// </summary>
    public static bool atStart;
    public static bool begin;
    /// <summary>
    /// finsihWarp is raised when a block's fixed finish coordinates are matched exactly in x and y;
    /// z plays no part in the match.
    /// </summary>
    public static  bool finsihWarp;
    /// <summary>
    /// speed is applied to x and y separately, so a diagonal move covers up to speed times √2 per
    /// second. Example: 25 with a deltaTime of 0.02 lets each axis move 0.5 units that frame.
    /// </summary>
    public float speed = 25f;
    /// <summary>
    /// hitCounter gains one for each frame spent exactly on Target6, plus one from wheelieStart.
    /// Only the value 1 starts the coroutine, so the assembly runs once per instance.
    /// </summary>
    int hitCounter;
    /// <summary>
    /// finishPos is set by whichever finish coroutine completes its wait. From then on, every
    /// current block pulls the object toward its second fixed point. Only Start clears it.
    /// </summary>
    bool finishPos;
    /// <summary>
    /// assem is raised on each frame at Target6 and cleared by wheelieStart. Paired with
    /// hitCounter, it gates the assembly start.
    /// </summary>
    bool assem;



    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets the shared flags that
    /// other scripts read for this instance's run. hasHit is left as it was.
    /// </summary>
    void Start()
    {
        finsihWarp = false;
        assem = false;
        finishPos = false;
        atStart = false;
        begin = false;
    
    }

    /// <summary>
    /// Each block below stands on its own, and each assignment starts from the position left by the
    /// previous one. When two branches match in one frame, the object takes two steps and the z of
    /// the last one wins.
    /// </summary>
    void Update()
    {
        // When Win.IsCurrent is 0, the whole Win block is skipped, including its intro and finish
        // handling.
        if (Win.IsCurrent != 0)
        {
            // All four guards must hold: the objective is player 1, playerActive is set, eCamera
            // is disabled, and neither introShown nor finished is set. The object then tracks the
            // target with z at 20.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player1 && Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                // MoveTowards returns the target itself once the gap is within the step. Example:
                // at x 3.0 with target 3.4 and a step of 0.5, x becomes exactly 3.4.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), 20f);
            }
            // This is the approach phase before playerActive is set: the same x and y motion, but
            // with z held at -10.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player1 && !Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
                // Exact float comparison succeeds because MoveTowards snaps to the target value on
                // the final step. Both axes must have arrived, so a diagonal approach waits for
                // the slower axis.
                if (transform.position.x == player1Target.transform.position.x)
                {
                    if (transform.position.y == player1Target.transform.position.y)
                    {
                        // Raising playerActive sends the next frame into the z 20 tracking branch
                        // above, which was already skipped this frame. hasHit stays raised for any
                        // reader.
                        hasHit = true;
                        Win.playerActive = true;
                    
                    }
                }

            }
            // Player 2 repeats the player 1 pattern with player2Target: tracking at z 20 while
            // active, approaching at z -10 otherwise.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player2 && Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), 20f);
            }
            // The approach for player 2 ends like the others: exact arrival raises hasHit and
            // Win.playerActive.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player2 && !Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), -10f);
                if (transform.position.x == player2Target.transform.position.x)
                {
                    if (transform.position.y == player2Target.transform.position.y)
                    {
                        hasHit = true;
                        Win.playerActive = true;

                    }
                }

            }
            // Player 3 follows the same pair of branches, driven by player3Target.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player3 && Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), 20f);
            }
            if (Win.IsCurrent == (int)Win.objectivePlayers.player3 && !Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), -10f);
                if (transform.position.x == player3Target.transform.position.x)
                {
                    if (transform.position.y == player3Target.transform.position.y)
                    {
                        hasHit = true;
                        Win.playerActive = true;

                    }
                }

            }
            // When player 4 is active it tracks at z 20, whatever Player4.pipeMove says.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player4 && Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), 20f);
            }
            // The player 4 approach is split on Player4.pipeMove. With it clear, this branch uses
            // the usual z of -10.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player4 && !Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished && !Player4.pipeMove)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), -10f);
                if (transform.position.x == player4Target.transform.position.x)
                {
                    if (transform.position.y == player4Target.transform.position.y)
                    {
                        // On arrival, pipeMove is cleared along with raising hasHit and
                        // playerActive, matching the pipeMove branch below.
                        Player4.pipeMove = false;
                        hasHit = true;
                        Win.playerActive = true;

                    }
                }

            }
            // With Player4.pipeMove set, the approach holds z at 20 instead of -10. Arrival clears
            // pipeMove, so the following frames use the ordinary active branch.
            if (Win.IsCurrent == (int)Win.objectivePlayers.player4 && !Win.playerActive && !Win.eCamera.enabled && !Win.introShown && !Win.finished && Player4.pipeMove)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), 20f);
                if (transform.position.x == player4Target.transform.position.x)
                {
                    if (transform.position.y == player4Target.transform.position.y)
                    {
                        Player4.pipeMove = false;
                        hasHit = true;
                        Win.playerActive = true;
                    }
                }

            }
            // This check runs every frame whatever the objective, so any route that leaves the
            // object exactly on Target2 raises atStart.
            if (transform.position.x == Target2.transform.position.x)
            {
                if (transform.position.y == Target2.transform.position.y)
                {
                    atStart = true;
                }
            }
            // These coordinates are the point winfinsih steps toward. finsihWarp rises once the
            // finish steps have carried the object exactly there.
            if (transform.position.x == 36.7f)
            {
                if (transform.position.y == 0.5f)
                {
                    finsihWarp = true;
                }
            }
           


            //intro
            if (Camera_intro.IsStart)
            {
                // The intro camera's flags steer the object at z -10: IsStart goes to
                // player1Target, IsTarget3 and IsTarget4 to those transforms, and IsTarget to
                // Target2. Arrival on Target2 raises atStart on the next frame.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro.IsTarget3)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target3.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target3.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro.IsTarget4)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target4.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target4.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro.IsTarget)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target2.transform.position.y, speed * Time.deltaTime), -10f);
            }
            // Win.finished stays true until the first winfinsih clears it two seconds later, so a
            // new coroutine starts on each frame in between. Each one takes its first step at
            // once, which walks the object toward (36.7, 0.5) one step per frame.
            if (Win.finished)
            {
                StartCoroutine(winfinsih()); 
            }
            // Once finishPos is set, the object is pulled every frame toward (36.7, -6.4) at z 1,
            // straight down from the point that raised finsihWarp.
            if (finishPos)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x,36.7f , speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y,-6.4f , speed * Time.deltaTime),1f);
               
            }
        }
        // The wheelie block handles only player 1. Its approach branch carries no arrival test of
        // its own; the unconditional check below covers it.
        if (WheelieTuteWin.IsCurrent != 0)
        {
            // While WheelieTuteWin.playerActive is set, the object tracks player1Target with z at
            // 10.
            if (WheelieTuteWin.IsCurrent == (int)WheelieTuteWin.objectivePlayers.player1 && WheelieTuteWin.playerActive && !WheelieTuteWin.eCamera.enabled && !WheelieTuteWin.introShown && !WheelieTuteWin.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), 10f);
            }
            if (WheelieTuteWin.IsCurrent == (int)WheelieTuteWin.objectivePlayers.player1 && !WheelieTuteWin.playerActive && !WheelieTuteWin.eCamera.enabled && !WheelieTuteWin.introShown && !WheelieTuteWin.finished)
            {
                // This approach moves at z -10 and sets no flags itself.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime),-10f); 
            }
            // This test runs whatever the flags say. Reaching player1Target raises hasHit, but
            // unlike the other blocks it never sets WheelieTuteWin.playerActive, so this block
            // alone never switches itself to the z 10 branch.
            if (transform.position.x == player1Target.transform.position.x)
            {
                if (transform.position.y == player1Target.transform.position.y)
                {
                    hasHit = true;

                }
            }
            // Each frame spent exactly on Target6 adds one to hitCounter and raises assem again.
            if (transform.position.x == Target6.transform.position.x)
            {
                if (transform.position.y == Target6.transform.position.y)
                {
                    hitCounter = hitCounter+1;
                    assem = true;
                }
            }
            // Trace: on the first frame at Target6, hitCounter goes from 0 to 1, so this starts
            // wheelieStart. The coroutine runs at once up to its yield, lowering assem and taking
            // hitCounter to 2. On later frames at Target6 the counter reaches 3 and beyond, so
            // this never fires again.
            if (assem&&hitCounter==1)
            {
                StartCoroutine(wheelieStart() );
            }
            // Target2 arrival raises atStart here as in the other blocks.
            if (transform.position.x == Target2.transform.position.x)
            {
                if (transform.position.y == Target2.transform.position.y)
                {
                    atStart = true;
                }
            }
            // These coordinates match wheeliefinsih's destination, so arriving there marks
            // finsihWarp for the wheelie level.
            if (transform.position.x == 10.5f)
            {
                if (transform.position.y == -4.6f)
                {
                    finsihWarp = true;
                }
            }
            //intro
            if (Camera_intro_wheelie.IsTarget1)
            {
                // The wheelie intro maps IsTarget1 to Target6, which feeds the assembly check
                // above, and IsStart to Target5. The other flags match the Win intro, all at z
                // -10.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target6.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target6.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_wheelie.IsTarget3)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target3.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target3.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_wheelie.IsTarget4)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target4.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target4.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_wheelie.IsStart)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target5.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target5.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_wheelie.IsTarget)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target2.transform.position.y, speed * Time.deltaTime), -10f);
            }
            // While WheelieTuteWin.finished stays true, a new wheeliefinsih starts each frame, and
            // each one steps the object toward (10.5, -4.6).
            if (WheelieTuteWin.finished)
            {
                StartCoroutine(wheeliefinsih());
            }
            if (finishPos)
            {
                // The second point is (10, -23), so after finishing the object drifts 0.5 in x as
                // well as falling in y.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 10f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, -23f, speed * Time.deltaTime), 1f);

            }
        }
        // The hover block covers players 1 and 2. Its tracking and approach branches are joined
        // with else, and tracking holds z at 11.
        if (Hover_tute_win.IsCurrent != 0)
        {
            if (Hover_tute_win.IsCurrent == (int)Hover_tute_win.objectivePlayers.player1 && Hover_tute_win.playerActive && !Hover_tute_win.eCamera.enabled && !Hover_tute_win.introShown && !Hover_tute_win.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), 11f);
            }
            else if (Hover_tute_win.IsCurrent == (int)Hover_tute_win.objectivePlayers.player1 && !Hover_tute_win.playerActive && !Hover_tute_win.eCamera.enabled && !Hover_tute_win.introShown && !Hover_tute_win.finished)
            {
                // The approach only runs when the tracking branch did not. Because playerActive is
                // raised at the end of this branch, the frame order matches the separate ifs used
                // in the other blocks.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
                if (transform.position.x == player1Target.transform.position.x)
                {
                    if (transform.position.y == player1Target.transform.position.y)
                    {
                        hasHit = true;
                        Hover_tute_win.playerActive = true;

                    }
                }

            }
            if (Hover_tute_win.IsCurrent == (int)Hover_tute_win.objectivePlayers.player2 && Hover_tute_win.playerActive && !Hover_tute_win.eCamera.enabled && !Hover_tute_win.introShown && !Hover_tute_win.finished)
            {
                // Player 2 tracks at z 11 while Hover_tute_win.playerActive is set.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), 11f);
            }
            else if (Hover_tute_win.IsCurrent == (int)Hover_tute_win.objectivePlayers.player2 && !Hover_tute_win.playerActive && !Hover_tute_win.eCamera.enabled && !Hover_tute_win.introShown && !Hover_tute_win.finished)
            {
                // The player 2 approach moves at z -10. Exact arrival hands control to the
                // tracking branch on the next frame.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), -10f);
                if (transform.position.x == player2Target.transform.position.x)
                {
                    if (transform.position.y == player2Target.transform.position.y)
                    {
                        hasHit = true;
                        Hover_tute_win.playerActive = true;

                    }
                }

            }
            
            // The shared Target2 test raises atStart for the hover level.
            if (transform.position.x == Target2.transform.position.x)
            {
                if (transform.position.y == Target2.transform.position.y)
                {
                    atStart = true;
                }
            }
            // These coordinates are hoverfinsih's destination; landing on them exactly raises
            // finsihWarp.
            if (transform.position.x == 74.6f)
            {
                if (transform.position.y == 18.2f)
                {
                    finsihWarp = true;
                }
            }
          


            //intro
            if (Camera_intro_hover.IsTarget1)
            {
                // The hover intro sends IsTarget1 to player1Target and IsStart to Target5.
                // IsTarget3, IsTarget4 and IsTarget go to their usual transforms, all at z -10.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_hover.IsTarget3)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target3.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target3.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_hover.IsTarget4)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target4.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target4.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_hover.IsStart)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target5.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target5.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_hover.IsTarget)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target2.transform.position.y, speed * Time.deltaTime), -10f);
            }
            // The same per-frame restart pattern applies as for the other finish coroutines,
            // stepping toward (74.6, 18.2).
            if (Hover_tute_win.finished)
            {
                StartCoroutine(hoverfinsih());
            }
            if (finishPos)
            {
                // After finishing, the object moves straight down from y 18.2 to y 12 at z 1.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 74.6f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, 12f, speed * Time.deltaTime), 1f);

            }
        }
        // The magno block covers players 1 to 3. It tracks at z 12 and approaches at z -9.5, not
        // -10.
        if (MagnoTuteWin.IsCurrent != 0)
        {
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player1 && MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), 12f);
            }
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player1 && !MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                // Approaching player 1 here uses z -9.5; arrival raises hasHit and
                // MagnoTuteWin.playerActive.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -9.5f);
                if (transform.position.x == player1Target.transform.position.x)
                {
                    if (transform.position.y == player1Target.transform.position.y)
                    {
                        hasHit = true;
                        MagnoTuteWin.playerActive = true;

                    }
                }

            }
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player2 && MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                // Player 2 tracking for magno holds z at 12.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), 12f);
            }
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player2 && !MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                // On exact arrival the player 2 approach hands control to the z 12 tracking
                // branch.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), -9.5f);
                if (transform.position.x == player2Target.transform.position.x)
                {
                    if (transform.position.y == player2Target.transform.position.y)
                    {
                        hasHit = true;
                        MagnoTuteWin.playerActive = true;

                    }
                }

            }
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player3 && MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                // Player 3 tracking for magno, also at z 12.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), 12f);
            }
            if (MagnoTuteWin.IsCurrent == (int)MagnoTuteWin.objectivePlayers.player3 && !MagnoTuteWin.playerActive && !MagnoTuteWin.eCamera.enabled && !MagnoTuteWin.introShown && !MagnoTuteWin.finished)
            {
                // The player 3 approach at z -9.5 ends the same way as players 1 and 2.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), -9.5f);
                if (transform.position.x == player3Target.transform.position.x)
                {
                    if (transform.position.y == player3Target.transform.position.y)
                    {
                        hasHit = true;
                        MagnoTuteWin.playerActive = true;

                    }
                }

            }
   
            // Target2 arrival raises atStart for the magno level too.
            if (transform.position.x == Target2.transform.position.x)
            {
                if (transform.position.y == Target2.transform.position.y)
                {
                    atStart = true;
                }
            }
            // These coordinates are magnofinsih's destination, and reaching them raises
            // finsihWarp.
            if (transform.position.x == 72.4f)
            {
                if (transform.position.y == 3.6f)
                {
                    finsihWarp = true;
                }
            }
           


            //intro
            if (Camera_intro_magno.IsStart)
            {
                // The magno intro reacts only to IsStart, which goes to player1Target, and
                // IsTarget, which goes to Target2. Both keep z at -9.5 to match this block's
                // approach depth.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -9.5f);
            }
            if (Camera_intro_magno.IsTarget)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target2.transform.position.y, speed * Time.deltaTime), -9.5f);
            }
            if (MagnoTuteWin.finished)
            {
                // A new magnofinsih starts on each frame while MagnoTuteWin.finished is true, each
                // adding a step toward (72.4, 3.6).
                StartCoroutine(magnofinsih());
            }
            if (finishPos)
            {
                // After finishing, the object moves straight down from y 3.6 to y -7.2 at z 1.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 72.4f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, -7.2f, speed * Time.deltaTime), 1f);

            }
        }
        // The shrink block covers all four players, tracking at z 30 and approaching at z -8.
        // Player 4 has the same pipeMove split as in the Win block.
        if (ShrinkTuteWin.IsCurrent != 0)
        {
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player1 && ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), 30f);
            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player1 && !ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // Approaching player 1 uses z -8; exact arrival raises hasHit and
                // ShrinkTuteWin.playerActive.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -8f);
                if (transform.position.x == player1Target.transform.position.x)
                {
                    if (transform.position.y == player1Target.transform.position.y)
                    {
                        hasHit = true;
                        ShrinkTuteWin.playerActive = true;

                    }
                }

            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player2 && ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // Player 2 tracking for shrink holds z at 30.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), 30f);
            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player2 && !ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // The player 2 approach at z -8 hands off to tracking on exact arrival.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player2Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player2Target.transform.position.y, speed * Time.deltaTime), -8f);
                if (transform.position.x == player2Target.transform.position.x)
                {
                    if (transform.position.y == player2Target.transform.position.y)
                    {
                        hasHit = true;
                        ShrinkTuteWin.playerActive = true;

                    }
                }

            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player3 && ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // Player 3 tracking for shrink, also at z 30.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), 30f);
            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player3 && !ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // The player 3 approach follows the same pattern as players 1 and 2.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player3Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player3Target.transform.position.y, speed * Time.deltaTime), -8f);
                if (transform.position.x == player3Target.transform.position.x)
                {
                    if (transform.position.y == player3Target.transform.position.y)
                    {
                        hasHit = true;
                        ShrinkTuteWin.playerActive = true;

                    }
                }

            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player4 && ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished)
            {
                // Player 4 tracks at z 30 once active, whatever Player4.pipeMove says.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), 30f);
            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player4 && !ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished && !Player4.pipeMove)
            {
                // With pipeMove clear, player 4 approaches at z -8 like the other shrink players.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), -8f);
                if (transform.position.x == player4Target.transform.position.x)
                {
                    if (transform.position.y == player4Target.transform.position.y)
                    {
                        hasHit = true;
                        Player4.pipeMove = false;
                        ShrinkTuteWin.playerActive = true;

                    }
                }

            }
            if (ShrinkTuteWin.IsCurrent == (int)ShrinkTuteWin.objectivePlayers.player4 && !ShrinkTuteWin.playerActive && !ShrinkTuteWin.eCamera.enabled && !ShrinkTuteWin.introShown && !ShrinkTuteWin.finished && Player4.pipeMove)
            {
                // With pipeMove set, the approach holds z at 30. Arrival clears pipeMove so later
                // frames use plain tracking.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player4Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player4Target.transform.position.y, speed * Time.deltaTime), 30f);
                if (transform.position.x == player4Target.transform.position.x)
                {
                    if (transform.position.y == player4Target.transform.position.y)
                    {
                        hasHit = true;
                        Player4.pipeMove = false;
                        ShrinkTuteWin.playerActive = true;

                    }
                }

            }
            // The shared Target2 test raises atStart for the shrink level.
            if (transform.position.x == Target2.transform.position.x)
            {
                if (transform.position.y == Target2.transform.position.y)
                {
                    atStart = true;
                }
            }
            // These coordinates are shrinkfinsih's destination; exact arrival raises finsihWarp.
            if (transform.position.x == 30.5f)
            {
                if (transform.position.y == -3.5f)
                {
                    finsihWarp = true;
                }
            }
           


            //intro
            if (Camera_intro_shrink.IsStart)
            {
                // The shrink intro mirrors the Win intro: IsStart goes to player1Target, and
                // IsTarget3, IsTarget4 and IsTarget go to their transforms, all at z -10.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_shrink.IsTarget3)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target3.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target3.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_shrink.IsTarget4)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target4.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target4.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (Camera_intro_shrink.IsTarget)
            {
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, Target2.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, Target2.transform.position.y, speed * Time.deltaTime), -10f);
            }
            if (ShrinkTuteWin.finished)
            {
                // While ShrinkTuteWin.finished holds, a new shrinkfinsih starts each frame, each
                // stepping toward (30.5, -3.5).
                StartCoroutine(shrinkfinsih());
            }
            if (finishPos)
            {
                // After finishing, the object moves straight down from y -3.5 to y -14 at z 1.
                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 30.5f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, -14f, speed * Time.deltaTime), 1f);

            }
        }
    }   
    /// <summary>
    /// When started, this runs immediately up to its yield, so assem and hitCounter change before
    /// Update checks them again. Taking hitCounter to 2 here keeps the hitCounter==1 test from
    /// repeating.
    /// </summary>
    IEnumerator wheelieStart()
    {
        assem = false;
        hitCounter = hitCounter+1;
        // This plays the clip named assemble on wheelieAni's Animation component.
        wheelieAni.animation.Play("assemble");
        
        
       
        // The 2.5 second wait is measured in scaled game time, so pausing time scale delays the
        // rest.
        yield return new WaitForSeconds(2.5f);

        // This is a single MoveTowards step of at most speed times the current deltaTime, not a
        // full move to player1Target.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, player1Target.transform.position.x, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, player1Target.transform.position.y, speed * Time.deltaTime), -10f);
        // wheelieIntroShowed is raised on WheelieTuteWin only after the wait, so anything reading
        // it sees the assembly as done.
        WheelieTuteWin.wheelieIntroShowed = true;
         
       
    }
    /// <summary>
    /// Each finish coroutine follows the same pattern: one immediate step toward the level's finish
    /// point, a 2 second wait, then clearing that controller's finished flag and setting finishPos.
    /// Every copy started during the wait repeats the last two lines as it completes.
    /// </summary>
    IEnumerator wheeliefinsih()
    {
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 10.5f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, -4.6f, speed * Time.deltaTime), 1f);

        yield return new WaitForSeconds(2f);
        WheelieTuteWin.finished = false;
        finishPos = true;
    }
    IEnumerator hoverfinsih()
    {
        // This steps toward (74.6, 18.2), the point whose exact match raises finsihWarp in the
        // hover block.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 74.6f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, 18.2f, speed * Time.deltaTime), 1f);

        yield return new WaitForSeconds(2f);
        // Clearing Hover_tute_win.finished stops Update from starting more hoverfinsih coroutines
        // on later frames.
        Hover_tute_win.finished = false;
        finishPos = true;
    }
    IEnumerator magnofinsih()
    {
        // This steps toward (72.4, 3.6), the magno finish point checked in Update.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 72.4f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, 3.6f, speed * Time.deltaTime), 1f);

        yield return new WaitForSeconds(2f);
        // Clearing MagnoTuteWin.finished here stops further restarts; finishPos then takes over
        // the motion.
        MagnoTuteWin.finished = false;
        finishPos = true;
    }
    IEnumerator shrinkfinsih()
    {
        // This steps toward (30.5, -3.5), the shrink finish point checked in Update.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 30.5f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, -3.5f, speed * Time.deltaTime), 1f);

        yield return new WaitForSeconds(2f);
        // Clearing ShrinkTuteWin.finished stops new shrinkfinsih starts, and setting finishPos
        // begins the slide to (30.5, -14).
        ShrinkTuteWin.finished = false;
        finishPos = true;
    }
    IEnumerator winfinsih()
    {
        // This steps toward (36.7, 0.5), the Win finish point checked in Update.
        transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, 36.7f, speed * Time.deltaTime), Mathf.MoveTowards(transform.position.y, 0.5f, speed * Time.deltaTime), 1f);

        yield return new WaitForSeconds(2f);
        // Clearing Win.finished ends the per-frame restarts, and finishPos then sends the object
        // toward (36.7, -6.4).
        Win.finished = false;
        finishPos = true;
    }
}
