/*
 * Applies end-of-shot rules for the player whose turn it is. It reads the flags Pocket_Done,
 * StrikerTouch, Queen_Done, b_BlackNetTouched and b_WhiteNetTouched, the game mode flags and
 * String_Toss. It then may return coins from that player's removed list to the board, raise an
 * owed-coin counter, set QueenPlayerNumber, switch PlayerTurn and write CollisionCount back to
 * PlayerPrefs. Coins2Condition runs the rule tree only when the stored CollisionCount is above 1,
 * picks a block from PlayerTurn and a branch from the pocket flags, then from b_Freestyle or
 * b_BlackandWhite and the toss. Each coin return reparents the coin under CoinGroup, makes its
 * collider solid, calls ArcPointsCalculations with its index, re-enables physics, zeroes its
 * rotation and removes it from the list. OwedCoinCondition is called at the end of every call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing; all input and output goes through fields of this
    /// partial class, GameManager.Instance and the CollisionCount key in PlayerPrefs. The two
    /// player blocks mirror each other. Player 0 uses RemovedPlayer1TokenList and Player1owedCoins
    /// and passes indexes as the second argument of ArcPointsCalculations. Player 1 uses
    /// RemovedPlayer2TokenList and Player2owedCoins and passes them as the third.
    /// </summary>
    void Coins2Condition()
    {
        // Set on every call, before the CollisionCount gate, so it is true even when no rule below
        // runs.
        CheckOuterBoardTouchCondition = true;
        // Every log call in this method is gated on GameManager.Instance.b_Debug and only reads
        // state, so turning debugging on or off does not change which branch is taken.
        if (GameManager.Instance.b_Debug)  
            Debug.Log("Coins2Condition");
        if (GameManager.Instance.b_Debug)  
            Debug.Log("Collision count  :  " + PlayerPrefs.GetInt("CollisionCount") + "  Pocket Done  :  " + Pocket_Done + "   Striker Touch  :  " + StrikerTouch);
        // The rules run only when the stored count is 2 or more. With 0 or 1, or with the key
        // never set (PlayerPrefs.GetInt then returns 0), control goes straight to
        // OwedCoinCondition. The branches below that act write 0 or 1 back, so a repeat call does
        // nothing until the stored count is raised above 1 again.
        if (PlayerPrefs.GetInt("CollisionCount") > 1)
        {
            if (GameManager.Instance.b_Debug)
                Debug.Log("Player Turn  :  " + PlayerTurn);
            // Player 0's block; it reads and edits RemovedPlayer1TokenList and Player1owedCoins
            // only.
            if (PlayerTurn == 0)
            {   
                // Checked first, so a shot with Pocket_Done, Queen_Done and both net flags true
                // lands here whatever StrikerTouch is. It keeps the white flag, drops the black
                // one, sets QueenPlayerNumber to 0 and leaves the turn with player 0. No coin is
                // returned and nothing is added to Player1owedCoins.
                if (Pocket_Done && b_BlackNetTouched && b_WhiteNetTouched && Queen_Done == true)
                {
                    Pocket_Done = true;
                    Queen_Done = false;
                    b_WhiteNetTouched = true;
                    b_BlackNetTouched = false;
                    GameManager.Instance.QueenPlayerNumber = 0;
                    // Writing 1 puts the count back under the gate, so the next call skips the
                    // rules until the count passes 1 again.
                    PlayerPrefs.SetInt("CollisionCount", 1);
                }
                else if (Pocket_Done && StrikerTouch && Queen_Done == false)
                {
                    if (GameManager.Instance.b_Debug)  
                        Debug.Log("b_Freestyle  :  " + GameManager.Instance.b_Freestyle + "  b_BlackandWhite  :  " + GameManager.Instance.b_BlackandWhite);
                    // Shared by both mode blocks below and used only as a count of coins returned;
                    // each branch stops after one, so i ends at 0 or 1 and the sum 1 - i adds 1 or
                    // 0 to the owed counter.
                    int i = 0;
                    // The freestyle and black-and-white blocks are separate ifs, not if/else. When
                    // a freestyle branch runs it clears both net flags, so every black-and-white
                    // branch, each of which needs at least one of them, is skipped in the same
                    // call.
                    if (GameManager.Instance.b_Freestyle == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_Freestyle  :  ");
                        // Both nets touched: one coin goes back, the turn passes to player 1 and
                        // the count is reset to 0. Queen_Done is already false here from the
                        // enclosing condition.
                        if (b_BlackNetTouched && b_WhiteNetTouched && Queen_Done == false)
                        {
                            // First choice is the first entry whose name contains Coin_Black. The
                            // coin is removed inside the loop, but the break that follows means k
                            // is never used on the shifted list.
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    // Turning isTrigger off makes the MeshCollider collide with
                                    // the other coins again; it is done after reparenting under
                                    // CoinGroup and before gravity is switched back on.
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Called while the coin is still at index k. RemoveAt below
                                    // shifts later entries down, so moving this call after it
                                    // would pass the index of a different coin or one past the
                                    // end. The player 0 index goes in the second argument, with -1
                                    // in the other two.
                                    ArcPointsCalculations(-1, k, -1);
                                    // Gravity on and rotation unfrozen let the rigidbody move
                                    // freely again once it is back among the board coins.
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    // Euler angles are reset to zero, so the coin starts from the
                                    // identity rotation whatever orientation it had while in the
                                    // list.
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    // Removed last, after every step that indexes the list with k
                                    // has finished.
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    i++;
                                    // i was 0 on entry, since the test above demands it, so this
                                    // is always true and the loop ends after the first black coin.
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // No black coin was found, so fall back to the first coin that is not
                            // the queen. Example: for a list whose names contain Coin_Queen then
                            // Coin_White, index 0 is skipped, the white coin at index 1 is
                            // returned and the loop stops.
                            if (i == 0)
                            {
                                for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                                {
                                    if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                    {
                                        // Same return sequence as the black-coin case: reparent,
                                        // solid collider, ArcPointsCalculations with the
                                        // pre-removal index, physics on, rotation zeroed, then
                                        // RemoveAt.
                                        RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        ArcPointsCalculations(-1, k, -1);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer1TokenList.RemoveAt(k);
                                        i++;
                                    }
                                    // Checked after every element, so the loop stops at the first
                                    // coin it returns. If every entry is the queen or the list is
                                    // empty, i stays 0.
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Worked values: a coin was returned, i = 1, so 1 - 1 adds 0; none was
                            // found, i = 0, so one coin is added to what player 0 owes.
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            // The striker's rotation is zeroed before ArrowInitialAngle is read
                            // from it, so the stored angle is the y Euler angle of the identity
                            // rotation, 0.
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = false;
                            // Handing the turn to player 1 also makes the PlayerTurn == 1 block
                            // below run in this same call. Pocket_Done, StrikerTouch and
                            // Queen_Done are all false by then, so none of its branches match.
                            PlayerTurn = 1;
                            b_WhiteNetTouched = false;
                            b_BlackNetTouched = false;
                            // This turn-ending path writes 0, while the paths that keep the turn
                            // write 1.
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_BlackNetTouched || b_WhiteNetTouched)
                        {
                            // Same black-first search as in the two-net case; it breaks right
                            // after the first removal.
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Index passed before RemoveAt, as in every return in this
                                    // method.
                                    ArcPointsCalculations(-1,k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Same fallback to the first non-queen entry when no black coin was
                            // listed.
                            if (i == 0)
                            {
                                for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                                {
                                    if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                    {
                                        RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        ArcPointsCalculations(-1, k, -1);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer1TokenList.RemoveAt(k);
                                        i++;
                                    }
                                    if (i == 1)
                                        break;
                                }
                            }
                            // Same 1 - i sum: 0 owed if a coin came back, 1 if none did.
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            // Set true here, unlike the two-net path which clears it, while
                            // Pocket_Done is cleared in both.
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                    // Black-and-white rules. With both nets touched, any non-queen coin is
                    // returned and the turn passes. With one net, String_Toss decides: on this
                    // player 0 path, white with Head and black with Tail return a coin of that
                    // colour, and the other two pairings return nothing and add nothing.
                    if (GameManager.Instance.b_BlackandWhite == true)
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_BlackandWhite  :  ");
                        // Both colours touched: unlike the freestyle block there is no black-first
                        // search, just the first entry whose name lacks Coin_Queen.
                        if (b_BlackNetTouched && b_WhiteNetTouched)
                        {
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                // The break test runs on every pass, so the loop stops after the
                                // first non-queen coin. An all-queen or empty list leaves i at 0
                                // and adds one owed coin.
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                {
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Pre-removal index again, second argument for player 0.
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    i++;
                                }
                                if (i == 1)  
                                    break;
                            }
                            // Adds 0 when a coin came back and 1 when the list had no non-queen
                            // entry.
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = false;
                            // Turn passes to player 1. As in the freestyle path, the later
                            // PlayerTurn == 1 block then matches nothing because Pocket_Done,
                            // StrikerTouch and Queen_Done are false.
                            PlayerTurn = 1;
                            b_WhiteNetTouched = false;
                            b_BlackNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_WhiteNetTouched && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched  :  ");
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (GameManager.Instance.b_Debug)  
                                    Debug.Log("Ivalue  :  " + k);
                                // The i == 0 test always holds here, because the loop breaks as
                                // soon as i becomes 1.
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_White") && i == 0)
                                {
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Unlike the freestyle branches there is no fallback search, so a list
                            // without a white coin always gives 1 - 0 = 1 owed.
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_WhiteNetTouched && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched  :  ");
                            // Forcing i to 1 keeps the shared 1 - i formula while adding nothing
                            // to Player1owedCoins.
                            i = 1;
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_BlackNetTouched && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched  :  ");
                            // Same forced value: nothing owed, nothing returned.
                            i = 1;
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_BlackNetTouched && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched  :  ");
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (GameManager.Instance.b_Debug)  
                                    Debug.Log("Ivalue  :  " + k);
                                // Only a black coin qualifies here; no non-queen fallback follows.
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // 0 added when a black coin was found, 1 when none was.
                            Player1owedCoins = Player1owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                }
                else if (Pocket_Done && Queen_Done && StrikerTouch == false)
                {
                    if (GameManager.Instance.b_Debug)  
                        Debug.Log("b_Freestyle  :  " + GameManager.Instance.b_Freestyle + "   b_BlackandWhite  :  " + GameManager.Instance.b_BlackandWhite);
                    // Freestyle: Queen_Done is cleared and QueenPlayerNumber set to 2, with
                    // Pocket_Done kept true and the count reset to 1. No coin is moved.
                    if (GameManager.Instance.b_Freestyle == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_Freestyle  :  ");
                        Pocket_Done = true;
                        Queen_Done = false;
                        GameManager.Instance.QueenPlayerNumber = 2;
                        PlayerPrefs.SetInt("CollisionCount", 1);
                    }
                    else if (GameManager.Instance.b_BlackandWhite == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_BlackandWhite  :  ");
                        // Exactly one pairing below applies when a net flag is set; with neither
                        // set nothing changes. White with Head here, and black with Tail further
                        // down, set QueenPlayerNumber to 2 and keep Pocket_Done.
                        if ((b_WhiteNetTouched == true) && (GameManager.Instance.String_Toss == "Head"))
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched  :  ");
                            Pocket_Done = true;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 2;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if ((b_WhiteNetTouched == true) && (GameManager.Instance.String_Toss == "Tail"))
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched== RemovedPlayer1TokenList.Count  :  " + RemovedPlayer1TokenList.Count);
                            // Searches for the first entry whose name contains Coin_Queen. If the
                            // list has no queen, the loop does nothing but the flags below are
                            // still reset.
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Pre-removal index; only the first queen entry is moved
                                    // because break follows RemoveAt.
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            Pocket_Done = false;
                            Queen_Done = false;
                            // QueenPlayerNumber 3 comes with Pocket_Done false and the count at 0,
                            // unlike the branches that set 2 and keep the count at 1.
                            GameManager.Instance.QueenPlayerNumber = 3;
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if ((b_BlackNetTouched == true) && (GameManager.Instance.String_Toss == "Head"))
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched== RemovedPlayer1TokenList.Count  :  " + RemovedPlayer1TokenList.Count);
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            Pocket_Done = false;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 3;
                            // Written as 0, like the white/Tail queen return.
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if ((b_BlackNetTouched == true) && (GameManager.Instance.String_Toss == "Tail"))
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched  :  ");
                            Pocket_Done = true;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 2;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                }
                else
                {
                    if (Queen_Done == true || StrikerTouch == true)
                    {
                        if (Pocket_Done)
                        {
                            // Freestyle, or a net matching player 0's toss pairing (white/Head,
                            // black/Tail). The queen goes back, Pocket_Done stays true,
                            // StrikerTouch is cleared and player 0 owes two more coins.
                            if ((GameManager.Instance.b_Freestyle == true) || (b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Head") || (b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Tail"))
                            {
                                for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                                {
                                    if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                    {
                                        RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        // Same pre-removal index rule as the other returns.
                                        ArcPointsCalculations(-1, k, -1);
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer1TokenList.RemoveAt(k);
                                        break;
                                    }
                                }
                                Queen_Done = false;
                                StrikerTouch = false;
                                Pocket_Done = true;
                                // Two coins are added at once here, compared with at most one from
                                // the 1 - i sums above.
                                Player1owedCoins = Player1owedCoins + 2;
                                GameManager.Instance.QueenPlayerNumber = 3;
                                PlayerPrefs.SetInt("CollisionCount", 1);
                            }
                            else if (GameManager.Instance.b_BlackandWhite == true)  
                            {
                                if ((b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Head") || (b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Tail"))
                                {
                                    for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                                    {
                                        if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                        {
                                            RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            // Index passed before RemoveAt shifts the list.
                                            ArcPointsCalculations(-1, k, -1);
                                            RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList.RemoveAt(k);
                                            break;
                                        }
                                    }
                                    Queen_Done = false;
                                    StrikerTouch = true;
                                    Pocket_Done = false;
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    PlayerPrefs.SetInt("CollisionCount", 1);
                                }
                            }
                        }
                        else if (Pocket_Done == false)
                        {
                            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
                            {
                                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    // If no entry's name contains Coin_Queen, only the flag and
                                    // count updates below take effect.
                                    RemovedPlayer1TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, k, -1);
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer1TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer1TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer1TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            Queen_Done = false;
                            StrikerTouch = true;
                            GameManager.Instance.QueenPlayerNumber = 3;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                    else if (Pocket_Done == true)
                    {
                        if (GameManager.Instance.b_BlackandWhite == true && b_WhiteNetTouched == true && b_BlackNetTouched == true)
                        {
                            if (GameManager.Instance.String_Toss == "Head")
                                b_BlackNetTouched = false;
                            if (GameManager.Instance.String_Toss == "Tail")
                                b_WhiteNetTouched = false;
                        }
                        // Reset to 1 in every mode on this path, even when no flag was changed.
                        PlayerPrefs.SetInt("CollisionCount", 1);
                    }
                }
            }

            // Player 1's block mirrors player 0's, using RemovedPlayer2TokenList, Player2owedCoins
            // and the third ArcPointsCalculations argument. It is a separate if, so it is also
            // evaluated after player 0's block hands over the turn. Differences from player 0 are
            // noted where they occur.
            if (PlayerTurn == 1)
            {
                if (GameManager.Instance.b_Debug)  
                    Debug.Log("Pocket_Done  :  " + Pocket_Done + "  StrikerTouch   :  " + StrikerTouch + "  Queen_Done  :  " + Queen_Done);
                // Unlike player 0's matching branch, this one keeps the black flag instead of the
                // white one and adds one coin to Player2owedCoins.
                if (Pocket_Done && b_BlackNetTouched && b_WhiteNetTouched && Queen_Done == true)
                {
                    Pocket_Done = true;
                    Queen_Done = false;
                    GameManager.Instance.QueenPlayerNumber = 0;
                    b_WhiteNetTouched = false;
                    b_BlackNetTouched = true;
                    Player2owedCoins = Player2owedCoins + 1;
                    PlayerPrefs.SetInt("CollisionCount", 1);
                }
                else if (Pocket_Done && StrikerTouch && Queen_Done == false)
                {
                    if (GameManager.Instance.b_Debug)  
                        Debug.Log("b_Freestyle  :  " + GameManager.Instance.b_Freestyle + "  b_BlackandWhite  :  " + GameManager.Instance.b_BlackandWhite);
                    // Fresh counter for this block, again ending at 0 or 1 because each search
                    // stops after one return.
                    int i = 0;
                    if (GameManager.Instance.b_Freestyle == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_Freestyle  :  ");
                        // Both nets touched in freestyle: one coin back, black first, turn to
                        // player 0 and count to 0.
                        if (b_BlackNetTouched && b_WhiteNetTouched && Queen_Done == false)
                        {
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Player 1 indexes go in the third argument, with -1 in the
                                    // other two. As before, the call comes before RemoveAt so k
                                    // still names this coin.
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // No black coin listed for player 1: fall back to the first entry
                            // whose name lacks Coin_Queen.
                            if (i == 0)
                            {
                                for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                                {
                                    if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                    {
                                        RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        ArcPointsCalculations(-1, -1, k);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer2TokenList.RemoveAt(k);
                                        i++;
                                    }
                                    // Stops after the first returned coin; an all-queen or empty
                                    // list leaves i at 0.
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // 1 - i again: 0 added if a coin came back, 1 if none did.
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = false;
                            // Turn back to player 0; it takes effect on the next call, since
                            // player 0's block has already run.
                            PlayerTurn = 0;
                            b_WhiteNetTouched = false;
                            b_BlackNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_BlackNetTouched || b_WhiteNetTouched)
                        {
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    // Third argument carries the pre-removal index for player 1.
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (i == 0)
                            {
                                for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                                {
                                    if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                    {
                                        RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        ArcPointsCalculations(-1, -1, k);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer2TokenList.RemoveAt(k);
                                        i++;
                                    }
                                    if (i == 1)
                                        break;
                                }
                            }
                            // Same worked sum: i = 1 adds 0, i = 0 adds 1 to Player2owedCoins.
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                    // Black-and-white for player 1 uses the reverse pairing. Black/Head and
                    // white/Tail return a coin of that colour; black/Tail and white/Head return
                    // nothing and owe nothing.
                    if (GameManager.Instance.b_BlackandWhite == true)
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_BlackandWhite  :  ");
                        // Both nets: first non-queen entry returned, or one owed, then the turn
                        // passes to player 0 with the count at 0.
                        if (b_BlackNetTouched && b_WhiteNetTouched)
                        {
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == false)
                                {
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    i++;
                                }
                                if (i == 1)  
                                    break;
                            }
                            // Adds 0 when a coin came back and 1 when none could be found.
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = false;
                            PlayerTurn = 0;
                            b_WhiteNetTouched = false;
                            b_BlackNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_BlackNetTouched && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched  :  ");
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Black") && i == 0)
                                {
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // No fallback search here, so a list without a black coin gives one
                            // owed.
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_BlackNetTouched && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched  :  ");
                            i = 1;
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_WhiteNetTouched && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched  :  ");
                            i = 1;
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_WhiteNetTouched && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched  :  ");
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_White") && i == 0)
                                {
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    i++;
                                    if (i == 1)
                                    {
                                        break;
                                    }
                                }
                            }
                            // 0 added when a white coin was found, 1 when none was.
                            Player2owedCoins = Player2owedCoins + (1 - i);
                            Striker.transform.eulerAngles = new Vector3(0, 0, 0);
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            Pocket_Done = false;
                            StrikerTouch = true;
                            b_BlackNetTouched = false;
                            b_WhiteNetTouched = false;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                }
                else if (Pocket_Done && Queen_Done && StrikerTouch == false)
                {
                    if (GameManager.Instance.b_Debug)  
                        Debug.Log("b_Freestyle  :  " + GameManager.Instance.b_Freestyle + "   b_BlackandWhite  :  " + GameManager.Instance.b_BlackandWhite);
                    if (GameManager.Instance.b_Freestyle == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_Freestyle  :  ");
                        Pocket_Done = true;
                        Queen_Done = false;
                        GameManager.Instance.QueenPlayerNumber = 1;
                        PlayerPrefs.SetInt("CollisionCount", 1);
                    }
                    else if (GameManager.Instance.b_BlackandWhite == true)  
                    {
                        if (GameManager.Instance.b_Debug)  
                            Debug.Log("In b_BlackandWhite  :  ");
                        // Black is checked before white in this block; since both flags cannot be
                        // set here, the order does not change the outcome.
                        if (b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched");
                            Pocket_Done = true;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 0;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                        else if (b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_BlackNetTouched== RemovedPlayer2TokenList.Count  :  " + RemovedPlayer2TokenList.Count);
                            // First Coin_Queen entry in player 1's list goes back; if none is
                            // listed, only the state updates below apply.
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            // Same outcome as player 0's queen return: Pocket_Done false,
                            // QueenPlayerNumber 3, count 0.
                            Pocket_Done = false;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 3;
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Head")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched== RemovedPlayer2TokenList.Count  :  " + RemovedPlayer2TokenList.Count);
                            // White with Head returns the queen the same way as black/Tail.
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            Pocket_Done = false;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 3;
                            // Written as 0, like the other queen-return branches in this block.
                            PlayerPrefs.SetInt("CollisionCount", 0);
                        }
                        else if (b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Tail")
                        {
                            if (GameManager.Instance.b_Debug)  
                                Debug.Log("In b_WhiteNetTouched");
                            Pocket_Done = true;
                            Queen_Done = false;
                            GameManager.Instance.QueenPlayerNumber = 0;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                }
                else
                {
                    if (Queen_Done == true || StrikerTouch == true)
                    {
                        if (Pocket_Done == true)
                        {
                            // Freestyle or player 1's matching pairing (black/Head, white/Tail)
                            // returns the queen and keeps Pocket_Done true.
                            if ((GameManager.Instance.b_Freestyle == true) || (b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Head") || (b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Tail"))
                            {
                                for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                                {
                                    if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                    {
                                        RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                        ArcPointsCalculations(-1, -1, k);
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                        RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                        RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                        RemovedPlayer2TokenList.RemoveAt(k);
                                        break;
                                    }
                                }
                                Queen_Done = false;
                                StrikerTouch = false;
                                Pocket_Done = true;
                                // Two coins added to Player2owedCoins, matching player 0's
                                // equivalent branch.
                                Player2owedCoins = Player2owedCoins + 2;
                                GameManager.Instance.QueenPlayerNumber = 3;
                                PlayerPrefs.SetInt("CollisionCount", 1);
                            }
                            else if (GameManager.Instance.b_BlackandWhite == true)  
                            {
                                // Opposite pairings for player 1 return the queen, clear
                                // Pocket_Done and owe nothing.
                                if ((b_WhiteNetTouched == true && GameManager.Instance.String_Toss == "Head") || (b_BlackNetTouched == true && GameManager.Instance.String_Toss == "Tail"))
                                {
                                    for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                                    {
                                        if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                        {
                                            RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, -1, k);
                                            RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList.RemoveAt(k);
                                            break;
                                        }
                                    }
                                    Queen_Done = false;
                                    StrikerTouch = true;
                                    Pocket_Done = false;
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    PlayerPrefs.SetInt("CollisionCount", 1);
                                }
                            }
                        }
                        else if (Pocket_Done == false)
                        {
                            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
                            {
                                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Queen") == true)
                                {
                                    if (GameManager.Instance.b_Debug)  
                                        Debug.Log("Final Stage  :  ");
                                    RemovedPlayer2TokenList[k].transform.SetParent(CoinGroup.transform);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<MeshCollider>().isTrigger = false;
                                    ArcPointsCalculations(-1, -1, k);
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().useGravity = true;
                                    RemovedPlayer2TokenList[k].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                    RemovedPlayer2TokenList[k].transform.eulerAngles = new Vector3(0, 0, 0);
                                    RemovedPlayer2TokenList.RemoveAt(k);
                                    break;
                                }
                            }
                            Queen_Done = false;
                            StrikerTouch = true;
                            GameManager.Instance.QueenPlayerNumber = 3;
                            PlayerPrefs.SetInt("CollisionCount", 1);
                        }
                    }
                    else if (Pocket_Done == true)
                    {
                        if (GameManager.Instance.b_BlackandWhite == true && b_WhiteNetTouched == true && b_BlackNetTouched == true)
                        {
                            if (GameManager.Instance.String_Toss == "Head")
                                b_WhiteNetTouched = false;
                            if (GameManager.Instance.String_Toss == "Tail")
                                b_BlackNetTouched = false;
                        }
                        // Reset to 1 on this path in every mode.
                        PlayerPrefs.SetInt("CollisionCount", 1);
                    }
                }
            }
        }
        // Runs on every call, after the rules or straight after the gate when they were skipped,
        // so any owed-coin and list changes made above are already in place when it runs.
        OwedCoinCondition();
    }
}
