/*
 * Decides, on each call, whether the match has ended and, if it has, records who won.
 * GameOverCondition reads the sizes of the two removed-coin lists and looks for an object named
 * Coin_Queen among CoinGroup's children or in a removed list. It also reads PlayerTurn,
 * BeforeGameOverTurn and the stored LocalTurn and SelectedPlayer. From these it writes the
 * PlayerPrefs keys GameOverName, Winner and Loser, bumps per-mode win and lose tallies, fills
 * GameManager.Instance.GameOverSentence and sets the is_GameOver and b_CallGameOver fields. A
 * local match played for coins then pays the winner's stored balance.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using DG.Tweening;
using System;

public partial class GameController : MonoBehaviour {
    /// <summary>
    /// The checks run in a fixed order: the Freestyle rules if b_Freestyle is set, otherwise the
    /// Black and White rules if b_BlackandWhite is set, and then the coin-pot payout. In Black and
    /// White the two ten-coin tests are joined by else-if, but the two nine-coin tests are plain
    /// ifs after them. So one call can match several rules, and each later rule writes its result
    /// over the earlier one. When nothing matches, only the resets at the top take effect, and
    /// is_GameOver and b_CallGameOver keep their earlier values.
    /// </summary>
    public void GameOverCondition()
    {
        // Every log in this method is gated by b_Debug except the two in the vs-computer fallback
        // of the Player2 ten-coin rule, which print regardless of b_Debug.
        if (GameManager.Instance.b_Debug == true)
        {
            Debug.Log("GameOverCondition");
            Debug.Log("b_BlackNetTouched  :  " + b_BlackNetTouched);
            Debug.Log("b_WhiteNetTouched  :  " + b_WhiteNetTouched);
        }
        // Each call zeroes these six per-player tallies and blanks Winner and Loser before any
        // rule is tested, whether or not the game ends.
        PlayerPrefs.SetInt("P1BlackCoins", 0);
        PlayerPrefs.SetInt("P1WhiteCoins", 0);
        PlayerPrefs.SetInt("P1QueenCoins", 0);
        PlayerPrefs.SetInt("P2BlackCoins", 0);
        PlayerPrefs.SetInt("P2WhiteCoins", 0);
        PlayerPrefs.SetInt("P2QueenCoins", 0);
        // Because Winner and Loser start blank, a call that matches no rule, or ends on a tied
        // score, leaves them blank for later readers. The pot payout at the bottom tests the
        // Winner value written during this call.
        PlayerPrefs.SetString("Winner", string.Empty);
        PlayerPrefs.SetString("Loser", string.Empty);
        // Freestyle counts both removed lists together. The two thresholds are 18 and 19: one
        // below and equal to the nineteen CoinGroup_Coin_ objects declared with the class fields
        // (nine white, nine black, one queen).
        if (GameManager.Instance.b_Freestyle == true)
        {
            if (GameManager.Instance.b_Debug == true)
            {
                Debug.Log("b_Freestyle");
            }
            // At exactly 18 removed coins, the game ends only if the queen has not been removed.
            // This is found by scanning the direct children of CoinGroup for the name Coin_Queen.
            // GameOverCount is called before that scan, so it runs at 18 even when the queen is
            // gone and nothing else is written. A count of 17 or 20 matches neither rule.
            if (RemovedPlayer1TokenList.Count + RemovedPlayer2TokenList.Count == 18)
            {
                GameOverCount();

                for (int i = 0; i < CoinGroup.transform.childCount; i++)
                {
                    // The test is on the exact GameObject name, so only a child named Coin_Queen
                    // with no suffix counts as the queen still in play.
                    if (CoinGroup.transform.GetChild(i).gameObject.name == "Coin_Queen")
                    {
                        // Who is credited depends on PlayerTurn and the stored LocalTurn together.
                        // With PlayerTurn 1, LocalTurn 0 names Player1 winner and LocalTurn 1
                        // names Player2. With PlayerTurn 0 the mapping flips. Example: PlayerTurn
                        // 0 with LocalTurn 1 leads to the branch that makes Player1 winner and
                        // Player2 loser.
                        if (PlayerTurn == 1)
                        {
                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                // LocalTurn comes from PlayerPrefs rather than from this class.
                                // Only the values 0 and 1 are handled; any other value writes no
                                // local result, although the flags below still end the game.
                                if (PlayerPrefs.GetInt("LocalTurn") == 0)
                                {
                                    // GameOverName holds display text ending in " Wins" (or "
                                    // Lose" in vs-computer results), while Winner and Loser hold
                                    // bare names. The Black and White fallback sentences search
                                    // GameOverName for those names and suffixes, and the pot
                                    // payout compares Winner, so these formats have to stay in
                                    // step.
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    // Each tally is read, incremented and written back.
                                    // PlayerPrefs.GetInt returns 0 for a key never set, so the
                                    // first local Freestyle win stores 1. Each local result moves
                                    // one win key for the winner's slot and one lose key for the
                                    // other slot.
                                    PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT") + 1));
                                    // The sentence names the loser. Here Player2 is said to have
                                    // finished all coins with the queen still on the board, which
                                    // is the queen-found condition that led to this branch.
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all coins without queen.";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                                else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT") + 1));
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all coins without queen.";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player2 Won and Player1 Lose");
                                    }
                                }
                            }
                            // Local and vs-computer modes are tested with two separate ifs, so
                            // each depends only on its own flag. Against the computer,
                            // GameOverName is built from the ComputerPlayerName key plus a " Wins"
                            // or " Lose" suffix. Winner and Loser use the literal Computer for the
                            // machine side, and Player1Name or Player2Name, picked by
                            // SelectedPlayer, for the other side.
                            if (GameManager.Instance.b_VsComputer == true)
                            {
                                // GameOverName is written before SelectedPlayer is checked. It is
                                // therefore set even when SelectedPlayer is neither 0 nor 1; in
                                // that case Winner, Loser and the tallies keep their reset values.
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                                // SelectedPlayer, read from PlayerPrefs, decides which stored name
                                // stands for the non-computer side: 0 uses Player1Name and the
                                // COMP_P1 keys, 1 uses Player2Name and the COMP_P2 keys.
                                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                {
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", "Computer");
                                    // Vs-computer results bump only the selected slot's key, a win
                                    // key in this case; no key is kept for the computer side.
                                    PlayerPrefs.SetInt("COMP_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + 1));
                                }
                                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                {
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", "Computer");
                                    PlayerPrefs.SetInt("COMP_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") + 1));
                                }
                                // Unlike the local sentences, this one is a fixed literal and uses
                                // no stored name.
                                GameManager.Instance.GameOverSentence = "Computer loses the game by finishing all coins without queen.";
                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("You Lose and computer Won    " + GameManager.Instance.GameOverSentence);
                                }
                            }
                        }
                        // This is a separate if rather than an else. Nothing between the two tests
                        // changes PlayerTurn, so at most one of the two blocks runs. A PlayerTurn
                        // outside 0 and 1 runs neither block, yet the flags after them still end
                        // the game with no winner recorded.
                        if (PlayerTurn == 0)
                        {
                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetInt("LocalTurn") == 0)
                                {
                                    // PlayerTurn 0 with LocalTurn 0 credits Player2, the reverse
                                    // of the PlayerTurn 1 case with the same LocalTurn.
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT") + 1));
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all coins without queen.";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player2 Won and Player1 Lose");
                                    }
                                }
                                else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT") + 1));
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all coins without queen.";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                            }
                            if (GameManager.Instance.b_VsComputer == true)
                            {
                                // This mirrors the PlayerTurn 1 case: the suffix is " Lose", the
                                // computer becomes Winner and the selected slot's lose key is
                                // bumped.
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                {
                                    PlayerPrefs.SetString("Winner", "Computer");
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("COMP_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1FREESTYLE_LOSE_COUNT") + 1));
                                }
                                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                {
                                    PlayerPrefs.SetString("Winner", "Computer");
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("COMP_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2FREESTYLE_LOSE_COUNT") + 1));
                                }
                                // This sentence is built from the ComputerPlayerName key, while
                                // the PlayerTurn 1 sentence uses the literal word Computer.
                                GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " loses the game by finishing all coins without queen.";
                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("You Lose and Computer Won  :  " + GameManager.Instance.GameOverSentence);
                                }
                            }
                        }
                        // Both flags are set only after a Coin_Queen child is found. The break
                        // stops the scan there, so one call records at most one eighteen-coin
                        // Freestyle result.
                        is_GameOver = true;
                        b_CallGameOver = true;
                        break;
                    }
                }
            }
            // At 19 removed coins the queen is not tested; the result comes from the score
            // comparison. is_GameOver is set before the comparison, so equal scores still end the
            // game, with Winner and Loser left blank and no tally moved.
            if (RemovedPlayer1TokenList.Count + RemovedPlayer2TokenList.Count == 19)
            {
                // GameOverCount runs unconditionally in this rule, once for each call that sees a
                // count of 19.
                GameOverCount();
                is_GameOver = true;
                if (GameManager.Instance.b_LocalMode == true)
                {
                    // In local mode, the larger of GameManager.Instance.Player1Score and
                    // Player2Score wins, and LocalTurn then decides which stored name that score
                    // belongs to. Example: scores 7 and 5 with LocalTurn 0 credit Player1. The
                    // same scores with LocalTurn 1 credit Player2, and Player1 takes the loss.
                    if (GameManager.Instance.Player1Score > GameManager.Instance.Player2Score)
                    {
                        if (PlayerPrefs.GetInt("LocalTurn") == 0)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT") + 1));
                            PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT") + 1));
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("player1 Won and Player2 Lose");
                            }
                        }
                        else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT") + 1));
                            PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT") + 1));
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("player2 Won and Player1 Lose");
                            }
                        }
                    }
                    else if (GameManager.Instance.Player2Score > GameManager.Instance.Player1Score)
                    {
                        if (PlayerPrefs.GetInt("LocalTurn") == 0)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_WIN_COUNT") + 1));
                            PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_LOSE_COUNT") + 1));
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("player2 Won and Player1 Lose");
                            }
                        }
                        else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_WIN_COUNT") + 1));
                            PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_LOSE_COUNT") + 1));
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("player1 Won and Player2 Lose");
                            }
                        }
                    }
                }
                // Against the computer, LocalTurn is not consulted. A higher Player1Score makes
                // the selected player Winner with the " Wins" suffix; a higher Player2Score makes
                // the computer Winner with " Lose". Example: scores of 4 against 9 bump the
                // selected slot's COMP_ Freestyle lose key.
                if (GameManager.Instance.b_VsComputer == true)
                {
                    if (GameManager.Instance.Player1Score > GameManager.Instance.Player2Score)
                    {
                        PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                        if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                        {
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetString("Loser", "Computer");
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1FREESTYLE_WIN_COUNT") + 1));
                        }
                        else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                        {
                            PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetString("Loser", "Computer");
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2FREESTYLE_WIN_COUNT") + 1));
                        }
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("player1 Won and Player2 Lose");
                        }
                    }
                    else if (GameManager.Instance.Player2Score > GameManager.Instance.Player1Score)
                    {
                        PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                        if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                        {
                            PlayerPrefs.SetString("Winner", "Computer");
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1FREESTYLE_LOSE_COUNT") + 1));
                        }
                        else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                        {
                            PlayerPrefs.SetString("Winner", "Computer");
                            PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2FREESTYLE_LOSE_COUNT") + 1));
                        }
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("player2 Won and Player1 Lose");
                        }
                    }
                }
                // b_CallGameOver is set whatever the scores were, a tie included. No branch of the
                // nineteen-coin rule assigns GameOverSentence, so it keeps the value it had when
                // the method was entered.
                b_CallGameOver = true;
            }
        }
        else if (GameManager.Instance.b_BlackandWhite == true)
        {
            // Black and White judges each player's removed list on its own. Ten removed with the
            // queen among them ends the game. Nine removed ends it when the queen is still a child
            // of CoinGroup or sits in the other player's removed list. These logs show both counts
            // before any rule is tested.
            if (GameManager.Instance.b_Debug == true)
            {
                Debug.Log("RemovedPlayer1TokenList  :  " + RemovedPlayer1TokenList.Count);
                Debug.Log("RemovedPlayer2TokenList  :  " + RemovedPlayer2TokenList.Count);
            }
            // This rule applies when Player1's list holds exactly ten. Only that list is searched
            // for Coin_Queen, so ten coins without the queen end nothing here. Local results:
            // LocalTurn 0 credits Player1 and LocalTurn 1 credits Player2. Against the computer,
            // the selected slot is made Winner.
            if (RemovedPlayer1TokenList.Count == 10)
            {
                // The whole removed list is scanned, so the queen counts wherever it sits in the
                // list; the break below ends the scan at the first match.
                for (int i = 0; i < RemovedPlayer1TokenList.Count; i++)
                {
                    if (RemovedPlayer1TokenList[i].gameObject.name == "Coin_Queen")
                    {
                        // GameOverCount runs once, at the first queen found, before is_GameOver is
                        // set.
                        GameOverCount();

                        is_GameOver = true;
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                // GameOverName is built from the Winner key written just above, so
                                // the two writes must keep this order. If they were reversed, the
                                // display text would carry the Winner value cleared at the top of
                                // the method.
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Winner") + " Wins");
                                PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player1 Won and Player2 Lose");
                                }
                            }
                            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Winner") + " Wins");
                                PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player2 Won and Player1 Lose");
                                }
                            }
                        }
                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            // Against the computer the suffix is " Wins" and Winner is the
                            // selected player. This is the only rule that also bumps the mode-wide
                            // B&W_WIN_COUNT key alongside the per-slot COMP_ key.
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");
                            PlayerPrefs.SetInt("B&W_WIN_COUNT", (PlayerPrefs.GetInt("B&W_WIN_COUNT") + 1));

                            if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", "Computer");
                                PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                            }
                            else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", "Computer");
                                PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                            }
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("You Won and computer Lose");
                            }
                        }
                        // This rule assigns no GameOverSentence and has no fallback, so the
                        // sentence that is logged and left behind is whatever it held on entry.
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("b_BlackandWhite  :  " + GameManager.Instance.GameOverSentence);
                        }
                        b_CallGameOver = true;
                        break;
                    }
                }

            }
            else if (RemovedPlayer2TokenList.Count == 10)
            {
                // This rule applies when Player2's list holds exactly ten, and is tested only when
                // Player1's list does not. Local outcomes mirror the Player1 case: LocalTurn 0
                // credits Player2 and LocalTurn 1 credits Player1, each with a sentence naming the
                // loser. Against the computer, the computer is made Winner and no sentence is set,
                // which leaves it to the fallback.
                for (int i = 0; i < RemovedPlayer2TokenList.Count; i++)
                {
                    if (RemovedPlayer2TokenList[i].gameObject.name == "Coin_Queen")
                    {
                        GameOverCount();

                        is_GameOver = true;
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                // As in the Player1 ten-coin rule, Winner is written first and
                                // GameOverName is derived from it.
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Winner") + " Wins");
                                PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player2 Won and Player1 Lose");
                                }
                                // The sentence names Player1 as the loser for finishing Player2's
                                // coins first, matching this branch where LocalTurn 0 credits
                                // Player2.
                                GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " lose the game by finishing all " + PlayerPrefs.GetString("Player2Name") + "'s coins first!";
                            }
                            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Winner") + " Wins");
                                PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player1 Won and Player2 Lose");
                                }
                                GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " lose the game by finishing all " + PlayerPrefs.GetString("Player1Name") + "'s coins first!";
                            }
                        }
                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            // The suffix is " Lose", Winner is the literal Computer, and the
                            // selected slot's Black and White lose key is bumped.
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                            if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                            {
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Winner", "Computer");
                                PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                            }
                            else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                            {
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Winner", "Computer");
                                PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                            }
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("You Lose and Computer Won");
                            }
                        }
                        // This fallback builds a sentence from GameOverName when none was set. The
                        // method never clears GameOverSentence, so the test passes only if the
                        // sentence was already empty on entry and no branch above filled it. In
                        // local mode Player1Name is searched for first. So if Player2Name contains
                        // Player1Name, as Red Team contains Red, a Player2 win still yields the
                        // Player1 sentence.
                        if (GameManager.Instance.GameOverSentence == string.Empty)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("!!!!!!AAAlllaaaa!!!!!");
                            }
                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player1Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player1Name wins  :  " + PlayerPrefs.GetString("Player1Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player2Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player2Name wins  :  " + PlayerPrefs.GetString("Player2Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all coins first!";
                                }
                            }
                            else if (GameManager.Instance.b_VsComputer == true)
                            {
                                // Against the computer the suffix decides: "Win" matches a
                                // GameOverName ending " Wins", and "Lose" matches one ending "
                                // Lose". In this rule the suffix is " Lose", so the literal
                                // Computer sentence is chosen unless ComputerPlayerName itself
                                // contains Win.
                                if (PlayerPrefs.GetString("GameOverName").Contains("Win"))
                                {
                                    Debug.Log("You win the game by finishing all coins first!");
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains("Lose"))
                                {
                                    Debug.Log("Computer wins the game by finishing all coins first!");
                                    GameManager.Instance.GameOverSentence = "Computer wins the game by finishing all coins first!";
                                }
                            }
                        }
                        b_CallGameOver = true;
                    }
                }
            }

            // This rule applies when Player1's list holds exactly nine, and is tested after the
            // ten-coin rules, independently of them. Two scans follow: first CoinGroup's children
            // for a queen still on the board, then Player2's removed list for the queen. Each scan
            // stops at its first match, but the second runs whether or not the first matched. When
            // both match, the second overwrites Winner, Loser and GameOverName and bumps another
            // pair of tallies.
            if (RemovedPlayer1TokenList.Count == 9)
            {
                if (GameManager.Instance.b_Debug == true)
                {
                    Debug.Log("111111111");
                }
                for (int i = 0; i < CoinGroup.transform.childCount; i++)
                {
                    if (CoinGroup.transform.GetChild(i).gameObject.name == "Coin_Queen")
                    {
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("In Coin_Queen of CoinGroup");
                        }
                        GameOverCount();

                        is_GameOver = true;
                        // With the queen still on the board, local results depend on LocalTurn and
                        // BeforeGameOverTurn, a field this method reads but never sets. Traced
                        // through the four branches: 0 and 0 credit Player2, 0 and 1 credit
                        // Player1, 1 and 0 credit Player1, and 1 and 1 credit Player2. In short,
                        // equal values mean a Player2 win.
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("PlayerTurn  :  " + PlayerTurn);
                            }
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));
                                    // The sentence is set only when b_WhiteNetTouched is true.
                                    // When it is false, the fallback after this block supplies
                                    // one, provided the sentence was empty on entry.
                                    if (b_WhiteNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player2 Won and Player1 Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));
                                    if (b_WhiteNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all " + PlayerPrefs.GetString("Player1Name") + "'s coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                            }
                            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));
                                    if (b_WhiteNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {

                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));
                                    if (b_WhiteNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all " + PlayerPrefs.GetString("Player2Name") + "'s coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                            }
                        }
                        else if (GameManager.Instance.b_VsComputer == true)
                        {
                            // Against the computer, the toss changes only the sentence text. For
                            // both Head and Tail, BeforeGameOverTurn 0 makes the computer Winner,
                            // with " Lose" in GameOverName and the selected slot's lose key
                            // bumped. BeforeGameOverTurn 1 makes the selected player Winner, with
                            // " Wins" and a win key. A toss string other than Head or Tail, or a
                            // BeforeGameOverTurn outside 0 and 1, records no result although
                            // is_GameOver is already set.
                            if (GameManager.Instance.String_Toss == "Head")
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                                    }
                                    // The vs-computer sentences in this rule are fixed literals.
                                    // They are written without the net flag that gates the local
                                    // sentences.
                                    GameManager.Instance.GameOverSentence = "You lose the game by finishing all your coins without queen!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = "Computer lose the game by finishing all your coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                            }
                            else if (GameManager.Instance.String_Toss == "Tail")
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = " You lose the game by finishing all your coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = "Computer lose the game by finishing all your coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                            }
                        }

                        // This is the same fallback as in the Player2 ten-coin rule. Here it fills
                        // the sentence for local results reached with b_WhiteNetTouched false,
                        // because each matching vs-computer branch above already sets one.
                        if (GameManager.Instance.GameOverSentence == string.Empty)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("!!!!!!AAAlllaaaa!!!!!");
                            }
                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player1Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player1Name wins  :  " + PlayerPrefs.GetString("Player1Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player2Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player2Name wins  :  " + PlayerPrefs.GetString("Player2Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all coins first!";
                                }
                            }
                            else if (GameManager.Instance.b_VsComputer == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains("Win"))
                                {
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains("Lose"))
                                {
                                    GameManager.Instance.GameOverSentence = "Computer wins the game by finishing all coins first!";
                                }
                            }
                        }

                        b_CallGameOver = true;
                        break;
                    }
                }

                // This is the second nine-coin check for Player1: the queen sits in Player2's
                // removed list. Local results follow LocalTurn alone, with 0 crediting Player1 and
                // 1 crediting Player2, and against the computer the selected slot is made Winner.
                // None of these branches sets a sentence, so the fallback below supplies one when
                // the sentence was empty on entry.
                for (int i = 0; i < RemovedPlayer2TokenList.Count; i++)
                {
                    if (RemovedPlayer2TokenList[i].gameObject.name == "Coin_Queen")
                    {
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("In Coin_Queen of RemovedPlayer2TokenList && Local Turn  :  " + PlayerPrefs.GetInt("LocalTurn"));
                        }

                        // GameOverCount runs here even if the CoinGroup scan above already called
                        // it, so a call in which both scans match calls it twice.
                        GameOverCount();

                        is_GameOver = true;
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player1 Won and Player2 Lose");
                                }
                            }
                            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player2 Won and Player1 Lose");
                                }
                            }
                        }
                        // This is a plain if after the local block, unlike the else-if used for
                        // the vs-computer test in the scan above.
                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                            if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", "Computer");
                                PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                            }
                            else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                            {
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", "Computer");
                                PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                            }

                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("You Won and computer Lose");
                            }
                        }

                        // Example: with LocalTurn 0 and the names Blue and Green, GameOverName is
                        // Blue Wins. With an empty sentence on entry, this fallback then writes
                        // the Player1 sentence.
                        if (GameManager.Instance.GameOverSentence == string.Empty)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("!!!!!!AAAlllaaaa!!!!!");
                            }

                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player1Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player1Name wins  :  " + PlayerPrefs.GetString("Player1Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player2Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player2Name wins  :  " + PlayerPrefs.GetString("Player2Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all coins first!";
                                }
                            }
                            else if (GameManager.Instance.b_VsComputer == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains("Win"))
                                {
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains("Lose"))
                                {
                                    GameManager.Instance.GameOverSentence = "Computer wins the game by finishing all coins first!";
                                }
                            }
                        }

                        b_CallGameOver = true;
                        break;
                    }
                }
            }
            // This rule applies when Player2's list holds exactly nine, mirroring the Player1
            // nine-coin rule: CoinGroup's children are scanned for the queen first, then Player1's
            // removed list. It is tested after all the rules above, so when both lists sit at nine
            // the Player2 results are the last ones written.
            if (RemovedPlayer2TokenList.Count == 9)
            {
                if (GameManager.Instance.b_Debug == true)
                {
                    Debug.Log("2222222222");
                }
                for (int i = 0; i < CoinGroup.transform.childCount; i++)
                {
                    if (CoinGroup.transform.GetChild(i).gameObject.name == "Coin_Queen")
                    {
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("In Coin_Queen of CoinGroup");
                        }
                        GameOverCount();

                        is_GameOver = true;
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("PlayerTurn  :  " + PlayerTurn);
                            }
                            // The LocalTurn and BeforeGameOverTurn table is the same as in the
                            // Player1 nine-coin rule, with equal values crediting Player2. The
                            // sentence here is gated by b_BlackNetTouched instead of
                            // b_WhiteNetTouched.
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                if (BeforeGameOverTurn == 0)
                                {


                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));

                                    if (b_BlackNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all " + PlayerPrefs.GetString("Player2Name") + "'s coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player2 Won and Player1 Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));
                                    if (b_BlackNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                            }
                            else if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));
                                    if (b_BlackNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " loses the game by finishing all " + PlayerPrefs.GetString("Player1Name") + "'s coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                    PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                    PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                    PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                    PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));
                                    if (b_BlackNetTouched == true)
                                    {
                                        GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " loses the game by finishing all coins without queen.";
                                    }

                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("player1 Won and Player2 Lose");
                                    }
                                }
                            }
                        }
                        // The vs-computer outcome table is the same as in the Player1 nine-coin
                        // rule: BeforeGameOverTurn 0 makes the computer Winner and 1 the selected
                        // player, for Head and Tail alike; only the sentence texts differ. It is
                        // written as a plain if after the local block.
                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            if (GameManager.Instance.String_Toss == "Head")
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = "You lose the game by finishing all Computer's coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = "Computer lose the game by finishing all your coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                            }
                            else if (GameManager.Instance.String_Toss == "Tail")
                            {
                                if (BeforeGameOverTurn == 0)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Winner", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = " You lose the game by finishing all Computer's coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                                else if (BeforeGameOverTurn == 1)
                                {
                                    PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Wins");

                                    if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_WIN_COUNT") + 1));
                                    }
                                    else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                                    {
                                        PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                        PlayerPrefs.SetString("Loser", "Computer");
                                        PlayerPrefs.SetInt("COMP_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_WIN_COUNT") + 1));
                                    }
                                    GameManager.Instance.GameOverSentence = "Computer lose the game by finishing all their coins first!";
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("You Won and Computer Lose");
                                    }
                                }
                            }
                        }

                        // Here the fallback supplies the sentence for local results reached with
                        // b_BlackNetTouched false, provided the sentence was empty on entry.
                        if (GameManager.Instance.GameOverSentence == string.Empty)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("!!!!!!AAAlllaaaa!!!!!");
                            }
                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player1Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player1Name wins  :  " + PlayerPrefs.GetString("Player1Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player2Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player2Name wins  :  " + PlayerPrefs.GetString("Player2Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all coins first!";
                                }
                            }
                            else if (GameManager.Instance.b_VsComputer == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains("Win"))
                                {
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains("Lose"))
                                {
                                    GameManager.Instance.GameOverSentence = "Computer wins the game by finishing all coins first!";
                                }
                            }
                        }

                        b_CallGameOver = true;
                        break;
                    }
                }

                // This is the second nine-coin check for Player2: the queen sits in Player1's
                // removed list. Local LocalTurn 0 credits Player2 and LocalTurn 1 credits Player1,
                // each setting its own sentence. Against the computer, the computer is made Winner
                // with no sentence, so the fallback below matters mainly in that mode.
                for (int i = 0; i < RemovedPlayer1TokenList.Count; i++)
                {
                    if (RemovedPlayer1TokenList[i].gameObject.name == "Coin_Queen")
                    {
                        if (GameManager.Instance.b_Debug == true)
                        {
                            Debug.Log("In Coin_Queen of RemovedPlayer1TokenList");
                        }
                        GameOverCount();

                        is_GameOver = true;
                        if (GameManager.Instance.b_LocalMode == true)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("LocalTurn  :  " + PlayerPrefs.GetInt("LocalTurn"));
                            }
                            if (PlayerPrefs.GetInt("LocalTurn") == 0)
                            {
                                // Here the local sentence credits the winner rather than naming
                                // the loser, unlike the queen-on-board rules.
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player2Name") + " Wins");
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player2 Won and Player1 Lose");
                                }
                                GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all their coins first!";
                            }
                            // This is a plain if rather than else-if. LocalTurn is only read
                            // between the two tests, so at most one of them runs.
                            if (PlayerPrefs.GetInt("LocalTurn") == 1)
                            {
                                PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("Player1Name") + " Wins");
                                PlayerPrefs.SetString("Winner", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetInt("LOCAL_P1B&W_WIN_COUNT", (PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT") + 1));
                                PlayerPrefs.SetInt("LOCAL_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT") + 1));

                                if (GameManager.Instance.b_Debug == true)
                                {
                                    Debug.Log("player1 Won and Player2 Lose");
                                }
                                GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all their coins first!";
                            }
                        }
                        // Against the computer this case makes the computer Winner. That is the
                        // reverse of the Player1 nine-coin case where the queen sat in Player2's
                        // list.
                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            PlayerPrefs.SetString("GameOverName", PlayerPrefs.GetString("ComputerPlayerName") + " Lose");

                            if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                            {
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player1Name"));
                                PlayerPrefs.SetString("Winner", "Computer");
                                PlayerPrefs.SetInt("COMP_P1B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P1B&W_LOSE_COUNT") + 1));
                            }
                            else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                            {
                                PlayerPrefs.SetString("Loser", PlayerPrefs.GetString("Player2Name"));
                                PlayerPrefs.SetString("Winner", "Computer");
                                PlayerPrefs.SetInt("COMP_P2B&W_LOSE_COUNT", (PlayerPrefs.GetInt("COMP_P2B&W_LOSE_COUNT") + 1));
                            }

                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("You Lose and Computer Won");
                            }
                        }

                        // Only the vs-computer result of this scan reaches the fallback without a
                        // sentence of its own, and its GameOverName ends in " Lose".
                        if (GameManager.Instance.GameOverSentence == string.Empty)
                        {
                            if (GameManager.Instance.b_Debug == true)
                            {
                                Debug.Log("!!!!!!AAAlllaaaa!!!!!");
                            }

                            if (GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player1Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player1Name wins  :  " + PlayerPrefs.GetString("Player1Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player1Name") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains(PlayerPrefs.GetString("Player2Name")))
                                {
                                    if (GameManager.Instance.b_Debug == true)
                                    {
                                        Debug.Log("Player2Name wins  :  " + PlayerPrefs.GetString("Player2Name"));
                                    }
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("Player2Name") + " wins the game by finishing all coins first!";
                                }
                            }
                            else if (GameManager.Instance.b_VsComputer == true)
                            {
                                if (PlayerPrefs.GetString("GameOverName").Contains("Win"))
                                {
                                    GameManager.Instance.GameOverSentence = PlayerPrefs.GetString("ComputerPlayerName") + " wins the game by finishing all coins first!";
                                }
                                else if (PlayerPrefs.GetString("GameOverName").Contains("Lose"))
                                {
                                    GameManager.Instance.GameOverSentence = "Computer wins the game by finishing all coins first!";
                                }
                            }
                        }

                        b_CallGameOver = true;
                        break;
                    }
                }
            }
        }

        // The coin pot is paid in local games played for coins, after every rule above and on
        // every call, to whichever stored player name equals Winner. Balances are stored as
        // strings: the value is converted with Conversion_Of_String_To_Double, twice TableAMT is
        // added, and the sum is written back with ToString. Example: a balance converting to 500
        // with TableAMT 100 is stored as 700. Vs-computer games do not reach this credit.
        if (GameManager.Instance.b_LocalMode == true && PlayerPrefs.GetInt("PlayWithCoins") == 1)
        {
            if (PlayerPrefs.GetString("Winner") == PlayerPrefs.GetString("Player1Name"))
            {
                PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + (PlayerPrefs.GetInt("TableAMT") * 2)).ToString());
            }
            // These are two separate ifs, so if Player1Name and Player2Name are equal, both
            // balances are credited for one win.
            if (PlayerPrefs.GetString("Winner") == PlayerPrefs.GetString("Player2Name"))
            {
                PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + (PlayerPrefs.GetInt("TableAMT") * 2)).ToString());
            }
        }

        // Only the four local Black and White tallies are logged, whichever mode was played.
        if (GameManager.Instance.b_Debug == true)
        {
            Debug.Log("LOCAL_P1B&W_WIN_COUNT  111  :  " + PlayerPrefs.GetInt("LOCAL_P1B&W_WIN_COUNT"));
            Debug.Log("LOCAL_P2B&W_WIN_COUNT  111  :  " + PlayerPrefs.GetInt("LOCAL_P2B&W_WIN_COUNT"));
            Debug.Log("LOCAL_P1B&W_LOSE_COUNT  111  :  " + PlayerPrefs.GetInt("LOCAL_P1B&W_LOSE_COUNT"));
            Debug.Log("LOCAL_P2B&W_LOSE_COUNT  111  :  " + PlayerPrefs.GetInt("LOCAL_P2B&W_LOSE_COUNT"));
        }
    }
}
