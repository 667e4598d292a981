using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Linq;
using UnityEngine.Networking;
using DG.Tweening;
using AdsModule;
#if UNITY_IOS
using UnityEngine.Rendering;
#endif

public partial class GameController : MonoBehaviour
{
    public void SetStrikerToInitial()
    {
        board_UpperPlane.SetActive(false);
        BeforeGameOverTurn = PlayerTurn;
        Sound_handler.Instance.GameControllerMute_all();
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("PlayerTurn  :  " + PlayerTurn);

        }
        {
            CheckOuterBoardTouchCondition = true;
            if (Striker.activeSelf == false)
            {
                Striker.SetActive(true);

            }
            Coins2Condition();
            if (PlayerPrefs.GetInt("CollisionCount") == 1 || PlayerPrefs.GetInt("CollisionCount") == 0)
            {
                for (int k = 0; k < TokenList.Count; k++)
                {
                    TokenList[k].transform.GetComponent<Rigidbody>().velocity = Vector3.zero;

                }
            }
            if (SceneManager.GetActiveScene().name != "Local1")
            {
                if (PlayerTurn == 0)
                {
                    if (Pocket_Done)
                    {

                        if (GameManager.Instance.b_BlackandWhite)
                        {
                            if ((b_BlackNetTouched && GameManager.Instance.String_Toss == "Head") ||
                                (b_WhiteNetTouched && GameManager.Instance.String_Toss == "Tail"))
                            {
                                if (GameManager.Instance.QueenPlayerNumber == 0)
                                {
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    for (int y = 0; y < RemovedPlayer1TokenList.Count; y++)
                                    {

                                        if (RemovedPlayer1TokenList[y].gameObject.name == "Coin_Queen")
                                        {

                                            RemovedPlayer1TokenList[y].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, y, -1);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().useGravity = true;

                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer1TokenList[y].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList.RemoveAt(y);
                                            break;
                                        }
                                    }
                                }
                                PlayerTurn = 1;
                            }
                        }
                        if ((GameManager.Instance.b_BlackandWhite && b_WhiteNetTouched && GameManager.Instance.String_Toss == "Head") ||
                            (GameManager.Instance.b_BlackandWhite && b_BlackNetTouched && GameManager.Instance.String_Toss == "Tail") ||
                            GameManager.Instance.b_Freestyle)
                        {
                            if (GameManager.Instance.QueenPlayerNumber == 0)
                            {
                                GameManager.Instance.QueenPlayerNumber = 2;
                                b_isQueenCovered = true;
                            }
                            PlayerTurn = 0;
                        }
                        StrikerScript.Instance.b_Reposition = false;
                        StrikerScript.Instance.Set_StrikerPos = false;

                        if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                        {
                            if (PlayerTurn == 0)
                            {
                                Striker.transform.eulerAngles = new Vector3(0f, 0, 0f);
                                StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                            }
                            else if (PlayerTurn == 1)
                            {
                                Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                            }
                        }
                        //Storing the Initial Angle of the Striker.
                        ArrowInitialAngle = Striker.transform.eulerAngles.y;
                        XDifference = 0; YDifference = 0;
                        Pocket_Done = false;
                        Striker_coll = true;
                    }
                    else
                    {
                        if (!Pocket_Done || StrikerTouch)
                        {
                            if (!Queen_Done)
                            {
                                if (SettingPanel.transform.localScale == new Vector3(0, 0, 0))
                                {
                                    if (TurnAnimationOFF == false)
                                    {
                                        Turn_Change_Panel.SetActive(true);
                                        Turn_Change.Play("Turn_In");
                                        Your_Turn.SetActive(false);
                                        Opponent_Turn.SetActive(true);
                                    }

                                }

                                if (GameManager.Instance.QueenPlayerNumber == 0)
                                {
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    for (int y = 0; y < RemovedPlayer1TokenList.Count; y++)
                                    {

                                        if (RemovedPlayer1TokenList[y].gameObject.name == "Coin_Queen")
                                        {
                                            if (GameManager.Instance.b_Debug)
                                            {
                                                Debug.Log("Ala");
                                            }
                                            RemovedPlayer1TokenList[y].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, y, -1);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().useGravity = true;

                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList[y].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer1TokenList[y].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList.RemoveAt(y);
                                        }
                                    }
                                }

                                if (StrikerTouch)
                                {
                                    b_CoinRemoved = false;
                                    int ii = 1;
                                    if (RemovedPlayer1TokenList.Count > 0)
                                    {
                                        for (int q = 1; q <= RemovedPlayer1TokenList.Count; q++)
                                        {
                                            if (GameManager.Instance.b_BlackandWhite)
                                            {
                                                if (RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - q].gameObject.name.Contains("Coin_White"))
                                                {
                                                    ii = q;
                                                    break;
                                                }

                                            }
                                            else if (GameManager.Instance.b_Freestyle)
                                            {
                                                if (RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - q].gameObject.name.Contains("Coin_Black"))
                                                {
                                                    ii = q;
                                                    break;
                                                }

                                            }
                                        }
                                        if (RemovedPlayer1TokenList.Count > 0 && RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].gameObject.name != "Coin_Queen")
                                        {
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, RemovedPlayer1TokenList.Count - ii, -1);
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList.RemoveAt(RemovedPlayer1TokenList.Count - ii);
                                            b_CoinRemoved = true;
                                        }
                                        else if (RemovedPlayer1TokenList.Count > 1 && RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - (ii + 1)].gameObject.name != "Coin_Queen")
                                        {
                                            ii = ii + 1;
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, RemovedPlayer1TokenList.Count - ii, -1);
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer1TokenList[RemovedPlayer1TokenList.Count - ii].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer1TokenList.RemoveAt(RemovedPlayer1TokenList.Count - ii);
                                            b_CoinRemoved = true;
                                        }
                                    }
                                    if (b_CoinRemoved == false)
                                    {

                                        Player1owedCoins = Player1owedCoins + 1;
                                    }

                                }
                                PlayerTurn = 1;
                                StrikerScript.Instance.b_Reposition = false;
                                StrikerScript.Instance.Set_StrikerPos = false;
                                if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                                {
                                    if (PlayerTurn == 0)
                                    {
                                        Striker.transform.eulerAngles = new Vector3(0f, 0, 0f);

                                        StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                                    }
                                    else if (PlayerTurn == 1)
                                    {
                                        Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                        StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                                    }
                                }
                                //Storing the Initial Angle of the Striker.
                                ArrowInitialAngle = Striker.transform.eulerAngles.y;
                                XDifference = 0; YDifference = 0;
                                StrikerTouch = false;
                                Striker_coll = true;
                                StrikerCollNet = false;
                            }
                        }
                        if (Queen_Done)
                        {
                            if (RemovedPlayer1TokenList.Count == 1)
                            {
                                GameManager.Instance.QueenPlayerNumber = 0;
                                RemovedPlayer1TokenList[0].transform.SetParent(CoinGroup.transform);
                                RemovedPlayer1TokenList[0].transform.GetComponent<MeshCollider>().isTrigger = false;
                                ArcPointsCalculations(-1, 0, -1);
                                RemovedPlayer1TokenList[0].transform.GetComponent<Rigidbody>().useGravity = true;
                                RemovedPlayer1TokenList[0].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                RemovedPlayer1TokenList[0].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                RemovedPlayer1TokenList[0].transform.eulerAngles = new Vector3(0, 0, 0);
                                RemovedPlayer1TokenList.RemoveAt(0);
                            }
                            Queen_Done = false;
                            PlayerTurn = 0;
                            StrikerScript.Instance.b_Reposition = false;
                            StrikerScript.Instance.Set_StrikerPos = false;
                            if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerTurn == 0)
                                {
                                    Striker.transform.eulerAngles = new Vector3(0f, 0, 0f);

                                    StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                                }
                                else if (PlayerTurn == 1)
                                {
                                    Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                    StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                                }
                            }
                            //Storing the Initial Angle of the Striker.
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            XDifference = 0; YDifference = 0;
                            Pocket_Done = false;
                            Striker_coll = true;

                        }
                    }
                }
                else if (PlayerTurn == 1)
                {
                    if (Pocket_Done)
                    {
                        if (GameManager.Instance.b_BlackandWhite)
                        {
                            if ((b_WhiteNetTouched && GameManager.Instance.String_Toss == "Head") || (b_BlackNetTouched && GameManager.Instance.String_Toss == "Tail"))
                            {
                                if (GameManager.Instance.b_Debug)
                                {
                                    Debug.Log("111111111");
                                    Debug.Log("PlayerTurn  :  " + PlayerTurn + "   String_Toss  :  " + GameManager.Instance.String_Toss + "   b_WhiteNetTouched  :  " + b_WhiteNetTouched + "   b_BlackNetTouched  :  " + b_BlackNetTouched);

                                }
                                if (GameManager.Instance.QueenPlayerNumber == 1 || GameManager.Instance.QueenPlayerNumber == 0)
                                {
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    for (int y = 0; y < RemovedPlayer2TokenList.Count; y++)
                                    {

                                        if (RemovedPlayer2TokenList[y].gameObject.name == "Coin_Queen")
                                        {

                                            RemovedPlayer2TokenList[y].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer2TokenList[y].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, -1, y);
                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().useGravity = true;

                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer2TokenList[y].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList.RemoveAt(y);
                                            break;
                                        }
                                    }
                                }
                                if (GameManager.Instance.b_Debug)
                                {
                                    Debug.Log("PlayerTurn 11111 :  " + PlayerTurn);
                                }
                                PlayerTurn = 0;
                            }
                        }
                        if ((GameManager.Instance.b_BlackandWhite && b_BlackNetTouched && GameManager.Instance.String_Toss == "Head") || (GameManager.Instance.b_BlackandWhite && b_WhiteNetTouched && GameManager.Instance.String_Toss == "Tail") ||
                           GameManager.Instance.b_Freestyle)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("222222222");
                                Debug.Log("PlayerTurn  :  " + PlayerTurn + "   String_Toss  :  " + GameManager.Instance.String_Toss + "   b_WhiteNetTouched  :  " + b_WhiteNetTouched + "   b_BlackNetTouched  :  " + b_BlackNetTouched);

                            }
                            if (GameManager.Instance.QueenPlayerNumber == 1)
                            {
                                GameManager.Instance.QueenPlayerNumber = 2;
                                b_isQueenCovered = true;
                            }
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("PlayerTurn 22222 :  " + PlayerTurn);
                            }
                            PlayerTurn = 1;
                        }
                        StrikerScript.Instance.b_Reposition = false;
                        StrikerScript.Instance.Set_StrikerPos = false;
                        if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                        {
                            if (PlayerTurn == 1)
                            {
                                Striker.transform.eulerAngles = new Vector3(0f, 180f, 0);
                                StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                            }
                            else if (PlayerTurn == 0)
                            {
                                Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                            }
                        }
                        //Storing the Initial Angle of the Striker.
                        ArrowInitialAngle = Striker.transform.eulerAngles.y;
                        XDifference = 0; YDifference = 0;
                        Pocket_Done = false;
                        Striker_coll = true;

                        if (GameManager.Instance.b_VsComputer == true)
                        {
                            StrikerScript.Instance.b_Reposition = false;
                            StrikerScript.Instance.Set_StrikerPos = false;
                            Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                            //Storing the Initial Angle of the Striker.
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            XDifference = 0; YDifference = 0;
                            Pocket_Done = false;
                            Striker_coll = true;

                        }
                    }
                    else
                    {
                        if (!Pocket_Done || StrikerTouch)
                        {
                            if (!Queen_Done)
                            {

                                if (SettingPanel.transform.localScale == new Vector3(0, 0, 0))
                                {
                                    if (TurnAnimationOFF == false)
                                    {
                                        Turn_Change_Panel.SetActive(true);
                                        Turn_Change.Play("Turn_In");
                                        Your_Turn.SetActive(true);
                                        Opponent_Turn.SetActive(false);
                                    }

                                }

                                if (GameManager.Instance.QueenPlayerNumber == 1)
                                {
                                    GameManager.Instance.QueenPlayerNumber = 3;
                                    for (int y = 0; y < RemovedPlayer2TokenList.Count; y++)
                                    {

                                        if (RemovedPlayer2TokenList[y].gameObject.name == "Coin_Queen")
                                        {
                                            ArcPointsCalculations(-1, -1, y);
                                            RemovedPlayer2TokenList[y].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer2TokenList[y].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().useGravity = true;

                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList[y].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer2TokenList[y].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList.RemoveAt(y);
                                        }
                                    }
                                }

                                if (StrikerTouch)
                                {
                                    b_CoinRemoved = false;
                                    int ii = 1;
                                    if (RemovedPlayer2TokenList.Count > 0)
                                    {
                                        for (int q = 1; q <= RemovedPlayer2TokenList.Count; q++)
                                        {
                                            if (GameManager.Instance.b_Freestyle)
                                            {
                                                if (RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - q].gameObject.name.Contains("Coin_Black"))
                                                {
                                                    ii = q;
                                                    break;
                                                }

                                            }
                                        }
                                        if (RemovedPlayer2TokenList.Count > 0 && RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].gameObject.name != "Coin_Queen")
                                        {
                                            if (GameManager.Instance.b_Debug)
                                            {
                                                Debug.Log("Afreen Afreen  22222  ");
                                            }
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, -1, RemovedPlayer2TokenList.Count - ii);
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList.RemoveAt(RemovedPlayer2TokenList.Count - ii);
                                            b_CoinRemoved = true;
                                        }
                                        else if (RemovedPlayer2TokenList.Count > 1 && RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - (ii + 1)].gameObject.name != "Coin_Queen")
                                        {
                                            ii = ii + 1;
                                            if (GameManager.Instance.b_Debug)
                                            {
                                                Debug.Log("Afreen Afreen  22222  ");
                                            }
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.SetParent(CoinGroup.transform);
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<MeshCollider>().isTrigger = false;
                                            ArcPointsCalculations(-1, -1, RemovedPlayer2TokenList.Count - ii);
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<Rigidbody>().useGravity = true;
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                            RemovedPlayer2TokenList[RemovedPlayer2TokenList.Count - ii].transform.eulerAngles = new Vector3(0, 0, 0);
                                            RemovedPlayer2TokenList.RemoveAt(RemovedPlayer2TokenList.Count - ii);
                                            b_CoinRemoved = true;
                                        }
                                    }
                                    if (b_CoinRemoved == false)
                                    {

                                        Player2owedCoins = Player2owedCoins + 1;
                                    }

                                }
                                PlayerTurn = 0;
                                StrikerScript.Instance.b_Reposition = false;
                                StrikerScript.Instance.Set_StrikerPos = false;
                                if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                                {
                                    if (PlayerTurn == 1)
                                    {
                                        Striker.transform.eulerAngles = new Vector3(0f, 180f, 0);
                                        StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                                    }
                                    else if (PlayerTurn == 0)
                                    {
                                        Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                        StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                                    }
                                }
                                //Storing the Initial Angle of the Striker.
                                ArrowInitialAngle = Striker.transform.eulerAngles.y;
                                XDifference = 0; YDifference = 0;
                                StrikerTouch = false;
                                Striker_coll = true;
                                StrikerCollNet = false;
                            }
                        }
                        if (Queen_Done)
                        {
                            if (RemovedPlayer2TokenList.Count == 1)
                            {
                                GameManager.Instance.QueenPlayerNumber = 0;
                                RemovedPlayer2TokenList[0].transform.SetParent(CoinGroup.transform);
                                RemovedPlayer2TokenList[0].transform.GetComponent<MeshCollider>().isTrigger = false;
                                ArcPointsCalculations(-1, -1, 0);
                                RemovedPlayer2TokenList[0].transform.GetComponent<Rigidbody>().useGravity = true;

                                RemovedPlayer2TokenList[0].transform.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);
                                RemovedPlayer2TokenList[0].transform.GetComponent<Rigidbody>().freezeRotation = false;
                                RemovedPlayer2TokenList[0].transform.eulerAngles = new Vector3(0, 0, 0);
                                RemovedPlayer2TokenList.RemoveAt(0);
                            }
                            Queen_Done = false;
                            PlayerTurn = 1;
                            StrikerScript.Instance.b_Reposition = false;
                            StrikerScript.Instance.Set_StrikerPos = false;
                            if (GameManager.Instance.b_VsComputer == true || GameManager.Instance.b_LocalMode == true)
                            {
                                if (PlayerTurn == 1)
                                {
                                    Striker.transform.eulerAngles = new Vector3(0f, 180f, 0);
                                    StrikerScript.Instance.ChangePositionOfStriker(0, 3.841f);
                                }
                                else if (PlayerTurn == 0)
                                {
                                    Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                                    StrikerScript.Instance.ChangePositionOfStriker(0, -3.841f);
                                }
                            }
                            //Storing the Initial Angle of the Striker.
                            ArrowInitialAngle = Striker.transform.eulerAngles.y;
                            XDifference = 0; YDifference = 0;
                            Pocket_Done = false;
                            Striker_coll = true;
                        }
                    }
                }

                if (GameManager.Instance.b_VsComputer == true)
                {
                    StopRotation = false;
                }
                PlayerPrefs.SetInt("CollisionCount", 0);
            }
        }

        OwedCoinCondition();
        if (GameManager.Instance.b_VsComputer && PlayerTurn == 1 && !is_GameOver)
        {
            Invoke("CheckStrikerPosition", 1);
            for (int i = 0; i < TokenList.Count; i++)
            {
                TokenList[i].GetComponent<Coin>().DirectionToNetSelection();
            }

        }
        for (int i = 0; i < TokenList.Count; i++)
        {
            SetPhysics(i);
        }
        Striker.transform.GetComponent<MeshCollider>().material.dynamicFriction = 0.1f;
        Striker.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
        Striker.transform.GetComponent<MeshCollider>().material.bounciness = 0.5f;
        Striker.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;

        OuterBoard.transform.GetComponent<MeshCollider>().material.dynamicFriction = 0.3f;
        OuterBoard.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
        OuterBoard.transform.GetComponent<MeshCollider>().material.bounciness = 0.7f;
        OuterBoard.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;

        Board.transform.GetComponent<MeshCollider>().material.dynamicFriction = 0.3f;
        Board.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
        Board.transform.GetComponent<MeshCollider>().material.bounciness = 0.4f;
        Board.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;
        Invoke("TimePassInvoke", 1);
        bool b_P1QueenBool = false;
        bool b_P2QueenBool = false;
        if (GameManager.Instance.b_BlackandWhite)
        {
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {
                    GameManager.Instance.Player1Score = RemovedPlayer1TokenList.Count + 2;
                    b_P1QueenBool = true;
                }
            }
            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {
                    GameManager.Instance.Player2Score = RemovedPlayer2TokenList.Count + 2;
                    b_P2QueenBool = true;
                }
            }
            if (b_P1QueenBool == false)
            {
                GameManager.Instance.Player1Score = RemovedPlayer1TokenList.Count;
            }
            if (b_P2QueenBool == false)
            {
                GameManager.Instance.Player2Score = RemovedPlayer2TokenList.Count;
            }

            bool b_P1HasQueen = false; bool b_P2HasQueen = false;
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {
                    P1PatchWhitePoint.text = (RemovedPlayer1TokenList.Count - 1).ToString();
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("RemovedPlayer1TokenList.Count" + RemovedPlayer1TokenList.Count);
                        Debug.Log("White Coins" + ScorePanel_txt_P1WhitePoints.name);
                        Debug.Log("White Total" + ScorePanel_P1Points.name);
                    }

                    ScorePanel_P1Points.transform.GetComponent<Text>().text = (RemovedPlayer1TokenList.Count + 2).ToString();
                    ScorePanel_txt_P1WhitePoints.transform.GetComponent<Text>().text = (RemovedPlayer1TokenList.Count - 1).ToString();

                    ScorePanel_txt_P2BlackPoints.transform.GetComponent<Text>().text = RemovedPlayer2TokenList.Count.ToString();
                    ScorePanel_P2Points.transform.GetComponent<Text>().text = RemovedPlayer2TokenList.Count.ToString();


                    ScorePanel_P1Queen.transform.gameObject.SetActive(true);
                    ScorePanel_P1QueenPoints.transform.gameObject.SetActive(true);
                    b_P1HasQueen = true;
                    break;
                }
                else
                {

                    ScorePanel_P1Queen.transform.gameObject.SetActive(false);
                    ScorePanel_P1QueenPoints.transform.gameObject.SetActive(false);
                }
            }
            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {
                    P2PatchBlackPoint.text = (RemovedPlayer2TokenList.Count - 1).ToString();
                    ScorePanel_P2Points.transform.GetComponent<Text>().text = (RemovedPlayer2TokenList.Count + 2).ToString();
                    ScorePanel_txt_P2BlackPoints.transform.GetComponent<Text>().text = (RemovedPlayer2TokenList.Count - 1).ToString();

                    ScorePanel_txt_P1WhitePoints.transform.GetComponent<Text>().text = RemovedPlayer1TokenList.Count.ToString();
                    ScorePanel_P1Points.transform.GetComponent<Text>().text = RemovedPlayer1TokenList.Count.ToString();

                    ScorePanel_P2Queen.transform.gameObject.SetActive(true);
                    ScorePanel_P2QueenPoints.transform.gameObject.SetActive(true);
                    b_P2HasQueen = true;
                    break;
                }
                else
                {

                    ScorePanel_P2Queen.transform.gameObject.SetActive(false);
                    ScorePanel_P2QueenPoints.transform.gameObject.SetActive(false);
                }
            }
            if (b_P1HasQueen == false)
            {
                P1PatchWhitePoint.text = RemovedPlayer1TokenList.Count.ToString();
                ScorePanel_P1Points.transform.GetComponent<Text>().text = RemovedPlayer1TokenList.Count.ToString();
                ScorePanel_txt_P1WhitePoints.transform.GetComponent<Text>().text = RemovedPlayer1TokenList.Count.ToString();
            }
            if (b_P2HasQueen == false)
            {
                P2PatchBlackPoint.text = RemovedPlayer2TokenList.Count.ToString();
                ScorePanel_P2Points.transform.GetComponent<Text>().text = RemovedPlayer2TokenList.Count.ToString();
                ScorePanel_txt_P2BlackPoints.transform.GetComponent<Text>().text = RemovedPlayer2TokenList.Count.ToString();

            }
            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("11111111");
                    }
                    Patch2_Queen.transform.gameObject.SetActive(true);
                    break;
                }
                else if (RemovedPlayer2TokenList[k].gameObject.name != "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("22222222");
                    }
                    Patch2_Queen.transform.gameObject.SetActive(false);
                }

            }
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("33333333");
                    }
                    Patch1_Queen.transform.gameObject.SetActive(true);
                    break;
                }
                else if (RemovedPlayer1TokenList[k].gameObject.name != "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("44444444");
                    }
                    Patch1_Queen.transform.gameObject.SetActive(false);
                }

            }
        }
        else if (GameManager.Instance.b_Freestyle)
        {
            int P1BlackPoints = 0, P1WhitePoints = 0, P2BlackPoints = 0, P2WhitePoints = 0;
            GameManager.Instance.Player1Score = 0;
            GameManager.Instance.Player2Score = 0;
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_Black"))
                {
                    P1BlackPoints = P1BlackPoints + 1;
                    GameManager.Instance.Player1Score = GameManager.Instance.Player1Score + 1;
                }
                if (RemovedPlayer1TokenList[k].gameObject.name.Contains("Coin_White"))
                {
                    GameManager.Instance.Player1Score = GameManager.Instance.Player1Score + 2;
                    P1WhitePoints = P1WhitePoints + 2;

                }
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {
                    GameManager.Instance.Player1Score = GameManager.Instance.Player1Score + 3;
                }
            }
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {

                    ScorePanel_P1Queen.transform.gameObject.SetActive(true);
                    ScorePanel_P1QueenPoints.transform.gameObject.SetActive(true);
                    break;
                }
                else
                {

                    ScorePanel_P1Queen.transform.gameObject.SetActive(false);
                    ScorePanel_P1QueenPoints.transform.gameObject.SetActive(false);
                }
            }
            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {

                    ScorePanel_P2Queen.transform.gameObject.SetActive(true);
                    ScorePanel_P2QueenPoints.transform.gameObject.SetActive(true);
                    break;
                }
                else
                {

                    ScorePanel_P2Queen.transform.gameObject.SetActive(false);
                    ScorePanel_P2QueenPoints.transform.gameObject.SetActive(false);
                }
            }

            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_Black"))
                {
                    GameManager.Instance.Player2Score = GameManager.Instance.Player2Score + 1;
                    P2BlackPoints = P2BlackPoints + 1;
                }
                if (RemovedPlayer2TokenList[k].gameObject.name.Contains("Coin_White"))
                {
                    GameManager.Instance.Player2Score = GameManager.Instance.Player2Score + 2;
                    P2WhitePoints = P2WhitePoints + 2;
                }
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {
                    GameManager.Instance.Player2Score = GameManager.Instance.Player2Score + 3;
                }
            }
            for (int k = 0; k < RemovedPlayer2TokenList.Count; k++)
            {
                if (RemovedPlayer2TokenList[k].gameObject.name == "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("11111111");
                    }
                    Patch2_Queen.transform.gameObject.SetActive(true);
                    break;
                }
                else if (RemovedPlayer2TokenList[k].gameObject.name != "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("22222222");
                    }
                    Patch2_Queen.transform.gameObject.SetActive(false);
                }

            }
            for (int k = 0; k < RemovedPlayer1TokenList.Count; k++)
            {
                if (RemovedPlayer1TokenList[k].gameObject.name == "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("33333333");
                    }
                    Patch1_Queen.transform.gameObject.SetActive(true);
                    break;
                }
                else if (RemovedPlayer1TokenList[k].gameObject.name != "Coin_Queen")
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("44444444");
                    }
                    Patch1_Queen.transform.gameObject.SetActive(false);
                }

            }
            if (GameManager.Instance.b_Freestyle)
            {
                ScorePanel_txt_P1BlackPoints.transform.GetComponent<Text>().text = P1BlackPoints.ToString();
                ScorePanel_txt_P2BlackPoints.transform.GetComponent<Text>().text = P2BlackPoints.ToString();
                ScorePanel_txt_P1WhitePoints.transform.GetComponent<Text>().text = (P1WhitePoints / 2).ToString();
                ScorePanel_txt_P2WhitePoints.transform.GetComponent<Text>().text = (P2WhitePoints / 2).ToString();
            }
            else if (GameManager.Instance.b_BlackandWhite)
            {
                ScorePanel_txt_P1BlackPoints.transform.GetComponent<Text>().text = P1BlackPoints.ToString();
                ScorePanel_txt_P2BlackPoints.transform.GetComponent<Text>().text = P2BlackPoints.ToString();
                ScorePanel_txt_P1WhitePoints.transform.GetComponent<Text>().text = P1WhitePoints.ToString();
                ScorePanel_txt_P2WhitePoints.transform.GetComponent<Text>().text = P2WhitePoints.ToString();
            }

            ScorePanel_P1Points.transform.GetComponent<Text>().text = GameManager.Instance.Player1Score.ToString();


            ScorePanel_P2Points.transform.GetComponent<Text>().text = GameManager.Instance.Player2Score.ToString();
            P1PatchBlackPoint.text = P1BlackPoints.ToString();
            P2PatchBlackPoint.text = P2BlackPoints.ToString();
            if (GameManager.Instance.b_Freestyle)
            {
                P1PatchWhitePoint.text = (P1WhitePoints / 2).ToString();
                P2PatchWhitePoint.text = (P2WhitePoints / 2).ToString();
            }
            else if (GameManager.Instance.b_BlackandWhite)
            {
                P1PatchWhitePoint.text = P1WhitePoints.ToString();
                P2PatchWhitePoint.text = P2WhitePoints.ToString();
            }
        }
        GameOverCondition();

        if (GameManager.Instance.b_Freestyle && RemovedPlayer1TokenList.Count + RemovedPlayer2TokenList.Count == 19 && GameManager.Instance.Player2Score == GameManager.Instance.Player1Score)
        {
            PlayerPrefs.SetString("GameOverName", "Game Tie");
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("Game Tie");
            }
            if (GameManager.Instance.b_VsComputer == true)
            {
                if (PlayerPrefs.GetInt("SelectedPlayer") == 0)
                {
                    if (GameManager.Instance.String_Toss == "Head")
                    {
                        if (PlayerTurn == 0)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  11111  ");
                            }
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT") + 1);
                        }
                        else
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  22222  ");
                            }
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT") + 1);
                        }
                    }
                    else if (GameManager.Instance.String_Toss == "Tail")
                    {
                        if (PlayerTurn == 1)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  33333  ");
                            }
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT") + 1);
                        }
                        if (PlayerTurn == 0)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  44444  ");
                            }
                            PlayerPrefs.SetInt("COMP_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P1FREESTYLE_TIE_COUNT") + 1);
                        }
                    }
                }
                else if (PlayerPrefs.GetInt("SelectedPlayer") == 1)
                {
                    if (GameManager.Instance.String_Toss == "Head")
                    {
                        if (PlayerTurn == 0)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  55555  ");
                            }
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT") + 1);
                        }
                        else
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  66666  ");
                            }
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT") + 1);
                        }
                    }
                    else if (GameManager.Instance.String_Toss == "Tail")
                    {
                        if (PlayerTurn == 1)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  77777  ");
                            }
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT") + 1);
                        }
                        if (PlayerTurn == 0)
                        {
                            if (GameManager.Instance.b_Debug)
                            {
                                Debug.Log("Tie Count ++  88888  ");
                            }
                            PlayerPrefs.SetInt("COMP_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("COMP_P2FREESTYLE_TIE_COUNT") + 1);
                        }
                    }
                }
            }
            else if (GameManager.Instance.b_LocalMode == true)
            {
                if (PlayerPrefs.GetInt("LocalTurn") == 0)
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("localturn  0000  ");
                    }
                    if (PlayerTurn == 1)
                    {
                        PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT") + 1);
                        PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT") + 1);
                    }
                    else
                    {
                        PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT") + 1);
                        PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT") + 1);
                    }
                }
                else
                {
                    if (GameManager.Instance.b_Debug)
                    {
                        Debug.Log("localturn  1111  ");
                    }
                    if (PlayerTurn == 1)
                    {
                        PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT") + 1);
                        PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT") + 1);
                    }
                    else
                    {
                        PlayerPrefs.SetString("Player1Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player1Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetString("Player2Coins", (GameManager.Instance.Conversion_Of_String_To_Double(PlayerPrefs.GetString("Player2Coins")) + PlayerPrefs.GetInt("TableAMT")).ToString());
                        PlayerPrefs.SetInt("LOCAL_P1FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P1FREESTYLE_TIE_COUNT") + 1);
                        PlayerPrefs.SetInt("LOCAL_P2FREESTYLE_TIE_COUNT", PlayerPrefs.GetInt("LOCAL_P2FREESTYLE_TIE_COUNT") + 1);

                    }
                }
            }
            is_GameOver = true;
            b_CallGameOver = true;

        }

        if (PlayerPrefs.GetInt("Orientation") == 1)
        {
            float Striker_Height = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
            if (SceneManager.GetActiveScene().name == "GameScene" || Striker_Height == -3.8f)
            {
                Camera.main.transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("TheataAngle"), 0, 0);
                Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f, -(Mathf.Sin(Mathf.Deg2Rad * (90 - Camera.main.transform.eulerAngles.x)) * 11.5f));
            }
            else if (Striker_Height == 3.8f)
            {
                if (SceneManager.GetActiveScene().name == "LocalModeScene")
                {
                    Camera.main.transform.eulerAngles = new Vector3(180 - PlayerPrefs.GetFloat("TheataAngle"), 0, 0);
                    Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, Mathf.Cos(Mathf.Deg2Rad * (90 - PlayerPrefs.GetFloat("TheataAngle"))) * 11.5f, Mathf.Sin(Mathf.Deg2Rad * (90 - PlayerPrefs.GetFloat("TheataAngle"))) * 11.5f);
                }
            }
        }
        if (PlayerPrefs.GetInt("Orientation") == 0)
        {
            float Striker_Height = Mathf.Round(Striker.transform.localPosition.z * 10f) / 10f;
            if (SceneManager.GetActiveScene().name == "LocalModeScene" && Striker_Height == -3.8f)
            {
                BoardParent.transform.DORotate(new Vector3(0, 0, 0), 1.5f);
            }
            else if (SceneManager.GetActiveScene().name == "LocalModeScene" && Striker_Height == 3.8f)
            {
                BoardParent.transform.DORotate(new Vector3(0, 180, 0), 1.5f);
            }
        }
        SliderPos();
        b_WhiteNetTouched = false;
        b_BlackNetTouched = false;
        if (GameManager.Instance.b_VsComputer == true)
        {
            float Striker_Height = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
            if (Striker_Height == 3.8f)
            {
                SliderController.Instance.MainSlider.gameObject.SetActive(false);
            }
            else
            {
                SliderController.Instance.MainSlider.gameObject.SetActive(true);
            }
        }
        if (GameManager.Instance.b_LocalMode == true)
        {
            float Striker_Height = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
            if (PlayerPrefs.GetInt("Orientation") == 1)
            {
                if (Striker_Height == -3.8f)
                {
                    ScorePanel.transform.eulerAngles = new Vector3(0, 0, 0);
                    SettingPanel.transform.eulerAngles = new Vector3(0, 0, 0);
                    GameQuitWindow.transform.eulerAngles = new Vector3(0, 0, 0);
                    RulesPanel.transform.eulerAngles = new Vector3(0, 0, 0);
                    BoardSelectionPanel.transform.eulerAngles = new Vector3(0, 0, 0);
                    StrikerSelectionPanel.transform.eulerAngles = new Vector3(0, 0, 0);

                    if (b_SettingPanel)
                    {
                        AdController.Instance.ShowBanner(BannerType.Banner);
                    }
                }
                else if (Striker_Height == 3.8f)
                {
                    ScorePanel.transform.eulerAngles = new Vector3(0, 0, 180);
                    SettingPanel.transform.eulerAngles = new Vector3(0, 0, 180);
                    GameQuitWindow.transform.eulerAngles = new Vector3(0, 0, 180);
                    RulesPanel.transform.eulerAngles = new Vector3(0, 0, 180);
                    BoardSelectionPanel.transform.eulerAngles = new Vector3(0, 0, 180);
                    StrikerSelectionPanel.transform.eulerAngles = new Vector3(0, 0, 180);

                    if (b_SettingPanel)
                    {
                        AdController.Instance.ShowBanner(BannerType.Banner);
                    }
                }
            }

        }
        if ((b_CallGameOver == true && (CoinGroup.transform.childCount == 0 || CoinGroup_Coin_Queen.gameObject.name.Contains("Queen"))) ||
            (b_CallGameOver == true && GameManager.Instance.b_BlackandWhite))
        {
            SceneManager.LoadScene("GameOverScene");
        }
        else
        {
            is_GameOver = false;
        }
        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("RemovedPlayer1TokenList  :  " + RemovedPlayer1TokenList.Count);
            Debug.Log("RemovedPlayer2TokenList  :  " + RemovedPlayer2TokenList.Count);
        }
        if(RemovedPlayer1TokenList.Count < 1)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("3333333333");
            }
            Patch1_Queen.transform.gameObject.SetActive(false);
            ScorePanel_P1Queen.transform.gameObject.SetActive(false);
            ScorePanel_P1QueenPoints.transform.gameObject.SetActive(false);
        }
        if (RemovedPlayer2TokenList.Count < 1)
        {
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("4444444444");
            }
            Patch2_Queen.transform.gameObject.SetActive(false);
            ScorePanel_P2Queen.transform.gameObject.SetActive(false);
            ScorePanel_P2QueenPoints.transform.gameObject.SetActive(false);
        }
        ScorePatchBlinking();

        if (GameManager.Instance.b_Debug)
        {
            Debug.Log("Board Angle After  :  " + BoardParent.transform.eulerAngles);
            Debug.Log("Board LocalAngle After  :  " + BoardParent.transform.localEulerAngles);

            Debug.Log("Striker Position After  :  (" + Striker.transform.position.x + "," + Striker.transform.position.y + "," + Striker.transform.position.z + ")");
            Debug.Log("Striker LocalPosition After  :  (" + Striker.transform.localPosition.x + "," + Striker.transform.localPosition.y + "," + Striker.transform.localPosition.z + ")");
        }
    }
}
