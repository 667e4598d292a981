/*
 * Part of the game controller that works on the coin group and the tokens each player has removed
 * from it, reading and writing fields shared across the class. Queen detection and owed-coin
 * return both read RemovedPlayer1TokenList and RemovedPlayer2TokenList; returning a coin moves it
 * from one of those lists back under CoinGroup with physics turned on again. Mouse input drives
 * two phases: while Coin_Rotation is set, dragging spins CoinGroup and BoardArrow, and releasing
 * clears Coin_Rotation and shows the aiming objects. ArrowMovement tracks the drag's start and end
 * points and its direction signs, and keeps the last drag difference in PlayerPrefs between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using UnityEngine.Networking;
public partial class GameController : MonoBehaviour
{
    //Checking Queen in Removed Coins
    void CheckQueenCoinParent()
    {
        // The result is true only when a token named exactly "Coin_Queen" sits in either player's
        // removed list.
        b_QueenFoundInRemovedCoins = false;
        for (int i = 0; i < CoinGroup.transform.childCount; i++)
        {
            if (CoinGroup.transform.GetChild(i).gameObject.name == "Coin_Queen")
            {
                break;
            }
        }

        // Both removed lists are searched, so a queen pocketed by either player sets the flag.
        for (int i = 0; i < RemovedPlayer1TokenList.Count; i++)
        {
            if (RemovedPlayer1TokenList[i].gameObject.name == "Coin_Queen")
            {
                b_QueenFoundInRemovedCoins = true;
                break;
            }
        }

        for (int i = 0; i < RemovedPlayer2TokenList.Count; i++)
        {
            if (RemovedPlayer2TokenList[i].gameObject.name == "Coin_Queen")
            {
                b_QueenFoundInRemovedCoins = true;
                break;
            }
        }
    }

    /// <summary>
    /// Each call moves the border scale one step, so calling it every frame makes the border pulse
    /// between about 1.0 and 1.05 in x. Example: from x = 1.05, shrinking by 0.002 per call reaches
    /// 1.0 after 25 calls; y changes twice as fast.
    /// </summary>
    void ScorePatchShake()
    {
        // ShakeVal 0 means shrinking and 1 means growing; any other value leaves both borders
        // unchanged.
        if (ShakeVal == 0)
        {
            Patch1_Border.transform.localScale = new Vector2(Patch1_Border.transform.localScale.x - 0.002f, Patch1_Border.transform.localScale.y - 0.004f);
            // Patch2 follows the same steps only in the two named scenes, and its direction
            // switches are driven by Patch1's x scale alone.
            if (SceneManager.GetActiveScene().name == "LocalModeScene")
            {
                Patch2_Border.transform.localScale = new Vector2(Patch2_Border.transform.localScale.x - 0.002f, Patch2_Border.transform.localScale.y - 0.004f);
            }
            else if (SceneManager.GetActiveScene().name == "GameScene")
            {
                Patch2_Border.transform.localScale = new Vector2(Patch2_Border.transform.localScale.x - 0.002f, Patch2_Border.transform.localScale.y - 0.004f);
            }
            // The direction flips once x reaches the lower bound, so the next call starts growing.
            if (Patch1_Border.transform.localScale.x <= 1f)
            {
                ShakeVal = 1;
            }
        }
        else if (ShakeVal == 1)
        {
            Patch1_Border.transform.localScale = new Vector2(Patch1_Border.transform.localScale.x + 0.002f, Patch1_Border.transform.localScale.y + 0.004f);
            if (SceneManager.GetActiveScene().name == "LocalModeScene")
            {
                Patch2_Border.transform.localScale = new Vector2(Patch2_Border.transform.localScale.x + 0.002f, Patch2_Border.transform.localScale.y + 0.004f);
            }
            else if (SceneManager.GetActiveScene().name == "GameScene")
            {
                Patch2_Border.transform.localScale = new Vector2(Patch2_Border.transform.localScale.x + 0.002f, Patch2_Border.transform.localScale.y + 0.004f);
            }
            if (Patch1_Border.transform.localScale.x >= 1.05f)
            {
                ShakeVal = 0;
            }
        }
    }

    /// <summary>
    /// Returns at most one coin per player per call, taking it from the end of that player's
    /// removed list and putting it back into play on the board.
    /// </summary>
    void OwedCoinCondition()
    {
        if (Player1owedCoins > 0)
        {
            // The flag is reset before each player's attempt, so when both players owe coins it
            // ends up holding the player-2 result.
            b_CoinRemoved = false;
            // CI is an offset from the end of the list, so 1 means the last token; it stays 1 when
            // the scan finds no match.
            int CI = 1;
            if (RemovedPlayer1TokenList.Count > 0)
            {
                // Scans backwards for the most recently removed token of the colour the game mode
                // selects. Example: in Freestyle with [White, Black, Queen], i = 1 hits the queen,
                // i = 2 hits the black coin, so CI = 2 and index 1 is returned.
                for (int i = 1; i <= RemovedPlayer1TokenList.Count; i++)
                {
                    if (GameManager.Instance.b_BlackandWhite)
                    {
                        if (RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - i].gameObject.name.Contains("Coin_White"))
                        {
                            CI = i;
                            break;
                        }
                    }
                    else if (GameManager.Instance.b_Freestyle)
                    {
                        if (RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - i].gameObject.name.Contains("Coin_Black"))
                        {
                            CI = i;
                            break;
                        }
                    }
                }
                // The queen is never handed back; if the chosen token is the queen, the branch
                // below tries the token one place further from the end.
                if (RemovedPlayer1TokenList.Count > 0 && RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].gameObject.name != "Coin_Queen")
                {
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.SetParent(CoinGroup.transform);
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<MeshCollider>().isTrigger = false;
                    // The arc is computed while the index still points at this token, before
                    // RemoveAt shifts the list.
                    ArcPointsCalculations(-1, RemovedPlayer1TokenList.Count - CI, -1);
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<Rigidbody>().useGravity = true;
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<Rigidbody>().freezeRotation = false;
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                    // The coin has been reparented, made solid and given gravity before it leaves
                    // the list, so it falls back into play as a normal board coin.
                    RemovedPlayer1TokenList.RemoveAt(RemovedPlayer1TokenList.Count - CI);
                    Player1owedCoins = Player1owedCoins - 1;
                    b_CoinRemoved = true;
                }
                else if (RemovedPlayer1TokenList.Count > 1 && RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - (CI + 1)].gameObject.name != "Coin_Queen")
                {
                    // Example: with [White, Queen] and no colour match, CI stays 1 and hits the
                    // queen, so CI becomes 2 and the white coin at index 0 is returned.
                    CI = CI + 1;
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.SetParent(CoinGroup.transform);
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<MeshCollider>().isTrigger = false;
                    ArcPointsCalculations(-1, RemovedPlayer1TokenList.Count - CI, -1);
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<Rigidbody>().useGravity = true;
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.GetComponent<Rigidbody>().freezeRotation = false;
                    RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - CI].transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                    RemovedPlayer1TokenList.RemoveAt(RemovedPlayer1TokenList.Count - CI);
                    Player1owedCoins = Player1owedCoins - 1;
                    b_CoinRemoved = true;
                }
            }
        }
        if (Player2owedCoins > 0)
        {
            // Player 2 follows the same steps as player 1 but prefers a black coin only in
            // Freestyle; otherwise CI stays 1 and the last token is taken.
            b_CoinRemoved = false;
            int CI = 1;
            if (RemovedPlayer2TokenList.Count > 0)
            {
                for (int i = 1; i <= RemovedPlayer2TokenList.Count; i++)
                {
                    if (GameManager.Instance.b_Freestyle)
                    {
                        if (RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - i].gameObject.name.Contains("Coin_Black"))
                        {
                            CI = i;
                            break;
                        }
                    }
                }
                if (RemovedPlayer2TokenList.Count > 0 && RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].gameObject.name != "Coin_Queen")
                {
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.SetParent(CoinGroup.transform);
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<MeshCollider>().isTrigger = false;
                    // The player-2 index goes in the third argument with the other two set to -1,
                    // mirroring the player-1 call that uses the second.
                    ArcPointsCalculations(-1, -1, RemovedPlayer2TokenList.Count - CI);

                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<Rigidbody>().useGravity = true;
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<Rigidbody>().freezeRotation = false;
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                    RemovedPlayer2TokenList.RemoveAt(RemovedPlayer2TokenList.Count - CI);
                    Player2owedCoins = Player2owedCoins - 1;
                    b_CoinRemoved = true;
                }
                else if (RemovedPlayer2TokenList.Count > 1 && RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - (CI + 1)].gameObject.name != "Coin_Queen")
                {
                    CI = CI + 1;
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.SetParent(CoinGroup.transform);
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<MeshCollider>().isTrigger = false;
                    ArcPointsCalculations(-1, -1, RemovedPlayer2TokenList.Count - CI);
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<Rigidbody>().useGravity = true;
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.GetComponent<Rigidbody>().freezeRotation = false;
                    RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - CI].transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                    RemovedPlayer2TokenList.RemoveAt(RemovedPlayer2TokenList.Count - CI);
                    Player2owedCoins = Player2owedCoins - 1;
                    b_CoinRemoved = true;
                }
            }
        }
    }

    /// <summary>
    /// Keeps SelectedCoins2 ordered by StructDist and, during the rotation phase, lets the player
    /// turn the whole coin group by dragging around it on screen.
    /// </summary>
    void SetCoinGroup()
    {
        if (GameManager.Instance.b_VsComputer)
        {
            // Bubble sort in ascending StructDist order: each outer pass swaps neighbouring
            // entries that are out of order, so the nearest entry ends up first.
            for (int ICounter = 0; ICounter < SelectedCoins2.Count; ICounter++)
            {
                for (int ICounter2 = 0; ICounter2 < SelectedCoins2.Count - 1; ICounter2++)
                {
                    if (SelectedCoins2[ICounter2].StructDist > SelectedCoins2[ICounter2 + 1].StructDist)
                    {
                        MySelectCoinStruct = SelectedCoins2[ICounter2 + 1];
                        SelectedCoins2[ICounter2 + 1] = SelectedCoins2[ICounter2];
                        SelectedCoins2[ICounter2] = MySelectCoinStruct;
                    }
                }
            }
        }
        // The same ascending sort runs again when the rotation phase is active on turn 0, so
        // SelectedCoins2 stays ordered even outside vs-computer play.
        if (Coin_Rotation)
        {
            if (PlayerTurn == 0)
            {
                for (int ICounter = 0; ICounter < SelectedCoins2.Count; ICounter++)
                {
                    for (int ICounter2 = 0; ICounter2 < SelectedCoins2.Count - 1; ICounter2++)
                    {
                        if (SelectedCoins2[ICounter2].StructDist > SelectedCoins2[ICounter2 + 1].StructDist)
                        {
                            MySelectCoinStruct = SelectedCoins2[ICounter2 + 1];
                            SelectedCoins2[ICounter2 + 1] = SelectedCoins2[ICounter2];
                            SelectedCoins2[ICounter2] = MySelectCoinStruct;
                        }
                    }
                }
                if (MyTurn == 0)
                {
                    // On press the current pointer angle around the group is stored as the
                    // reference, so the drag rotates relative to where it started rather than
                    // jumping to the pointer.
                    if (Input.GetKeyDown(KeyCode.Mouse0))
                    {
                        if (Coin_Rotation)
                        {
                            PositiveRoatation = 2;
                            // The group's world position is projected to screen pixels so it can
                            // be compared with Input.mousePosition in the same space.
                            Vector3 coinsOnScreen_vector = Camera.main.WorldToScreenPoint(CoinGroup.transform.position);
                            Vector3 direction = coinsOnScreen_vector - Input.mousePosition;
                            // Atan2 gives the direction from the pointer to the group in degrees,
                            // negated to match the y-axis rotation and rounded to whole degrees.
                            TempCoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(direction.y, direction.x));
                        }
                    }
                    if (Input.GetKey(KeyCode.Mouse0))
                    {
                        if (Coin_Rotation)
                        {
                            Vector3 coinsOnScreen_vector = Camera.main.WorldToScreenPoint(CoinGroup.transform.position);
                            Vector3 direction = coinsOnScreen_vector - Input.mousePosition;
                            // Example: a reference of 0 and a pointer that moves so the direction
                            // becomes (0, 1) gives -90 - 0 = -90 degrees for both the group and
                            // the board arrow.
                            CoinGroup_Angle = Mathf.Round(-Mathf.Rad2Deg * Mathf.Atan2(direction.y, direction.x)) - TempCoinGroup_Angle;
                            CoinGroup.transform.eulerAngles = new Vector3(CoinGroup.transform.eulerAngles.x, CoinGroup_Angle, CoinGroup.transform.eulerAngles.z);
                            BoardArrow.transform.eulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, CoinGroup_Angle, BoardArrow.transform.eulerAngles.z);
                        }
                    }
                    // Releasing ends the rotation phase: the board arrow hides, the aimer and
                    // striker direction appear, and Arrow_Angle is called.
                    if (Input.GetKeyUp(KeyCode.Mouse0))
                    {
                        if (Coin_Rotation)
                        {
                            // Unity reports eulerAngles.y in the 0 to 360 range, so a -90 drag
                            // reads back as 270 and gives SendCoinAngle = 90.
                            SendCoinAngle = CoinGroup.transform.eulerAngles.y-180f;
                            BoardArrow.SetActive(false);
                            Coin_Rotation = false;
                            Aimer1.SetActive(true);
                            Striker_Direction.SetActive(true);
                            Arrow_Angle();
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Records the pointer's start and end positions and which side of the world origin the press
    /// landed on; every call recomputes the differences from the stored positions, whether or not
    /// the button is held.
    /// </summary>
    void ArrowMovement()
    {
        // && binds tighter than ||, so in local mode this runs on every turn, while against the
        // computer it runs only on turn 0.
        if (PlayerTurn == 0 && GameManager.Instance.b_VsComputer || GameManager.Instance.b_LocalMode)
        {
            // The pointer is projected 11.5 units in front of the camera, and the signs of its
            // world x and y pick the direction values below.
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 11.5f));

            // A press exactly on y = 0 leaves ArrowDirectionHorizontal at its previous value; the
            // same holds for x and ArrowDirectionVertical below.
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                if (mousePos.y > 0)
                {
                    ArrowDirectionHorizontal = -1;
                }
                else if (mousePos.y < 0)
                {
                    ArrowDirectionHorizontal = 1;
                }
                Startx = Input.mousePosition.x;
            }
            if (Input.GetKey(KeyCode.Mouse0))
            {
                Endx = Input.mousePosition.x;
            }
            if (Input.GetKeyDown(KeyCode.Mouse0))
            {
                Starty = Input.mousePosition.y;
                if (mousePos.x > 0)
                {
                    ArrowDirectionVertical = -1;
                }
                else if (mousePos.x < 0)
                {
                    ArrowDirectionVertical = 1;
                }
            }
            if (Input.GetKey(KeyCode.Mouse0))
            {
                Endy = Input.mousePosition.y;
            }
            // The differences are in screen pixels and are negative when the drag goes left or
            // down.
            XDifference = Endx - Startx;
            YDifference = Endy - Starty;
            // When the drag keeps growing in the same direction past the last stored difference,
            // the start point jumps to the current pointer. Example: press at x 100 with a stored
            // 0, then pointer at 90 gives -10 < 0, so Startx becomes 90 and -10 is stored.
            if (Startx > Endx && XDifference < PlayerPrefs.GetFloat("XDIFFERENCE"))
            {
                Startx = Input.mousePosition.x;
            }
            if (Startx < Endx && XDifference > PlayerPrefs.GetFloat("XDIFFERENCE"))
            {
                Startx = Input.mousePosition.x;
            }
            // The last difference is kept in PlayerPrefs, which returns 0 for a missing key, so
            // the comparison in the next call sees this call's value.
            PlayerPrefs.SetFloat("XDIFFERENCE", XDifference);
            // The vertical axis repeats the horizontal start-point reset, using its own
            // "YDIFFERENCE" key.
            if (Starty > Endy && YDifference < PlayerPrefs.GetFloat("YDIFFERENCE"))
            {
                Starty = Input.mousePosition.y;
            }
            if (Starty < Endy && YDifference > PlayerPrefs.GetFloat("YDIFFERENCE"))
            {
                Starty = Input.mousePosition.y;
            }
            PlayerPrefs.SetFloat("YDIFFERENCE", YDifference);
        }
    }

}
