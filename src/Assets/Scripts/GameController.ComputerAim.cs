/*
 * Aims the computer player's shot by choosing a target coin, a striker X position along the
 * baseline and a striker yaw, then schedules ComputerForce one second later. CheckStrikerPosition
 * filters the candidates in SelectedCoins2 by game mode and by which coins are still in play. For
 * every allowed coin it tries each X in StrikerPosList, using StrikerSafePos (an overlap test) and
 * a sphere cast, and keeps passing shots in SelectedCoins1. The shot with the smallest angle
 * difference wins; if none passes, a random position is drawn from StrikerPosFinalList or
 * StrikerPosList. The fields b_PositionChecker, hit, Selected_Coin and MySelectCoinStruct1 are
 * shared scratch state between these steps.
 */
using System;
using UnityEngine;
using DG.Tweening;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Tunes the MeshCollider material of TokenList[i]. Minimum friction combine uses the lower
    /// friction of the two touching colliders, and Maximum bounce combine uses the higher
    /// bounciness.
    /// </summary>
    public void SetPhysics(int i)
    {
        TokenList[i].gameObject.transform.GetComponent<MeshCollider>().material.dynamicFriction = 0.2f;
        TokenList[i].gameObject.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
        TokenList[i].gameObject.transform.GetComponent<MeshCollider>().material.bounciness = 0.5f;
        TokenList[i].gameObject.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
    }

    /// <summary>
    /// Sets b_PositionChecker to false if a sphere of striker radius at X = StrikerPosList[j], Y =
    /// StrikerPos, Z = 3.841 overlaps any collider outside layer 9, and to true otherwise.
    /// </summary>
    public void StrikerSafePos(int j)
    {
        b_PositionChecker = true;
        // 1 << 9 is 512, and its complement sets every layer bit except layer 9, so those
        // colliders are ignored.
        int mask = ~(1 << 9);
        Collider[] colliders = Physics.OverlapSphere(new Vector3(StrikerPosList[j], StrikerPos, 3.841f), Striker_Diameter / 2, mask);
        if (colliders.Length > 0)
        {
            b_PositionChecker = false;
        }
        else
        {
            b_PositionChecker = true;
        }
    }


    public void CheckStrikerPosition()
    {
        // Runs before the filters below.
        CheckQueenCoinParent();

        for (int i = 0; i < SelectedCoins2.Count; i++)
        {
            if (GameManager.Instance.b_Freestyle)
            {
                // && binds tighter than ||. Black or white coins pass while CoinGroup has more
                // than two children, or when b_QueenFoundInRemovedCoins is set. The queen passes
                // once RemovedPlayer2TokenList is non-empty. With two children and the flag false,
                // a black coin is rejected.
                if (((SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_Black")) ||
                    (SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_White")))
                    && (CoinGroup.transform.childCount > 2 ||
                    (CoinGroup.transform.childCount <= 2 && b_QueenFoundInRemovedCoins)
                    )
                    || (SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_Queen"))
                    && RemovedPlayer2TokenList.Count > 0)
                {
                    // SelectedCoins receives every coin that passes the filter, even if no striker
                    // position later works for it.
                    SelectedCoins.Add(SelectedCoins2[i]);
                    Selected_Coin = SelectedCoins2[i].StructCoin;
                    CoinToNetAngle = SelectedCoins2[i].StructNetAngle;
                    CoinToNetDistance = SelectedCoins2[i].StructDist;

                    if (Selected_Coin != null)
                    {
                        for (int j = 0; j < StrikerPosList.Count; j++)
                        {
                            // Point on the striker's rim facing along the coin-to-net angle, for
                            // the striker at candidate X.
                            StrikerPointX = StrikerPosList[j] + Striker_Diameter / 2 * Mathf.Cos(Mathf.Deg2Rad * CoinToNetAngle);
                            StrikerPointY = Striker.transform.position.z + Striker_Diameter / 2 * Mathf.Sin(Mathf.Deg2Rad * CoinToNetAngle);

                            // Adding 180 degrees gives the point on the back of the coin, opposite
                            // the net direction.
                            CoinPointX = Selected_Coin.transform.position.x + Coin_Diameter / 2 * Mathf.Cos(Mathf.Deg2Rad * (180 + CoinToNetAngle));
                            CoinPointY = Selected_Coin.transform.position.z + Coin_Diameter / 2 * Mathf.Sin(Mathf.Deg2Rad * (180 + CoinToNetAngle));

                            // Striker centre at contact: the coin centre pushed back along the net
                            // direction by both radii. With angle 0, coin x 1, coin radius 0.1 and
                            // striker radius 0.2, this gives 0.7.
                            float StrikerContactX = Selected_Coin.transform.position.x + (Coin_Diameter / 2 + Striker_Diameter / 2) * Mathf.Cos(Mathf.Deg2Rad * (180 + CoinToNetAngle));
                            float StrikerContactY = Selected_Coin.transform.position.z + (Coin_Diameter / 2 + Striker_Diameter / 2) * Mathf.Sin(Mathf.Deg2Rad * (180 + CoinToNetAngle));

                            // Atan2 returns degrees in (-180, 180], measured from the striker rim
                            // point to the coin's back point.
                            StrikerToCoinAngle = Mathf.Atan2(CoinPointY - StrikerPointY, CoinPointX - StrikerPointX) * Mathf.Rad2Deg;
                            // Refreshes b_PositionChecker for this candidate X before the test
                            // below reads it.
                            StrikerSafePos(j);

                            int layers = ~(1 << 9);

                            // Casts the striker-sized sphere from the candidate X at coin height
                            // toward the contact point, with the direction normalised by its
                            // magnitude. The result goes into the shared hit field.
                            Physics.SphereCast(new Vector3(StrikerPosList[j], Coin_YPos, Striker.transform.position.z), Striker_Diameter / 2, new Vector3(StrikerContactX - StrikerPosList[j], 0, StrikerContactY - Striker.transform.position.z) / new Vector3(StrikerContactX - StrikerPosList[j], 0, StrikerContactY - Striker.transform.position.z).magnitude, out hit, Mathf.Infinity, layers);
                            // A shot is kept only if the cut is under 90 degrees, the spot is free
                            // and the cast first reaches the selected coin (compared by name). A
                            // striker angle of 100 against a net angle of 30 gives 70 and is kept;
                            // against -20 it gives 120 and is rejected.
                            if ((Mathf.Abs(StrikerToCoinAngle - CoinToNetAngle) < 90) && (b_PositionChecker == true) && (hit.transform.gameObject.name == Selected_Coin.name))
                            {
                                b_PositionChecker = false;
                                // Moves the striker for each accepted shot, but the position
                                // chosen after sorting overwrites this.
                                Striker.transform.position = new Vector3(StrikerPosList[j],
                                                        Striker.transform.position.y,
                                                        Striker.transform.position.z);
                                MySelectCoinStruct1.StructCoin = Selected_Coin;
                                MySelectCoinStruct1.StructDist = CoinToNetDistance;
                                MySelectCoinStruct1.StructAngle3 = StrikerToCoinAngle;
                                MySelectCoinStruct1.StructNetAngle = CoinToNetAngle;
                                MySelectCoinStruct1.StructNetNo = SelectedCoins2[i].StructNetNo;
                                MySelectCoinStruct1.StructStrikerPosition = StrikerPosList[j];
                                // The sort key below: a smaller difference means a straighter push
                                // toward the net.
                                MySelectCoinStruct1.StructAngleDifference = Mathf.Abs(StrikerToCoinAngle - CoinToNetAngle);

                                SelectedCoins1.Add(MySelectCoinStruct1);
                            }

                        }

                    }
                    // Skips the BlackandWhite block for this coin even when both mode flags are
                    // set.
                    continue;
                }

            }
            if (GameManager.Instance.b_BlackandWhite)
            {
                // Own colour is black when String_Toss is "Head" and white when it is "Tail".
                // Together with the two continues below, this accepts own-colour coins while
                // RemovedPlayer2TokenList has fewer than 8 entries, own-colour coins with 8 or
                // more only when b_isQueenCovered, and the queen once the list is non-empty. Every
                // other coin is skipped.
                if ((!((SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_Black")) && GameManager.Instance.String_Toss == "Head")
                    && !((SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_White")) && GameManager.Instance.String_Toss == "Tail"))
                    || RemovedPlayer2TokenList.Count >= 8)
                {
                    if ((!(SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_Queen")))
                        || RemovedPlayer2TokenList.Count <= 0)
                    {
                        if (!((SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_Black")) && GameManager.Instance.String_Toss == "Head"))
                        {

                            // Reached only for a non-queen coin, or while the list is empty; a
                            // coin of neither own colour is rejected here.
                            if (!((SelectedCoins2[i].StructCoin.transform.name.Contains("Coin_White")) && GameManager.Instance.String_Toss == "Tail")) continue;
                        }

                        // An own-colour coin reaching this line has 8 or more removed, so it needs
                        // the queen covered.
                        if (!(RemovedPlayer2TokenList.Count >= 8 && b_isQueenCovered)) continue;
                    }
                }
                SelectedCoins.Add(SelectedCoins2[i]);
                Selected_Coin = SelectedCoins2[i].StructCoin;
                CoinToNetAngle = SelectedCoins2[i].StructNetAngle;
                CoinToNetDistance = SelectedCoins2[i].StructDist;

                if (Selected_Coin != null)
                {
                    for (int j = 0; j < StrikerPosList.Count; j++)
                    {
                        StrikerPointX = StrikerPosList[j] + Striker_Diameter / 2 * Mathf.Cos(Mathf.Deg2Rad * CoinToNetAngle);
                        StrikerPointY = Striker.transform.position.z + Striker_Diameter / 2 * Mathf.Sin(Mathf.Deg2Rad * CoinToNetAngle);

                        CoinPointX = Selected_Coin.transform.position.x + Coin_Diameter / 2 * Mathf.Cos(Mathf.Deg2Rad * (180 + CoinToNetAngle));
                        CoinPointY = Selected_Coin.transform.position.z + Coin_Diameter / 2 * Mathf.Sin(Mathf.Deg2Rad * (180 + CoinToNetAngle));

                        float StrikerContactX = Selected_Coin.transform.position.x + (Coin_Diameter / 2 + Striker_Diameter / 2) * Mathf.Cos(Mathf.Deg2Rad * (180 + CoinToNetAngle));
                        float StrikerContactY = Selected_Coin.transform.position.z + (Coin_Diameter / 2 + Striker_Diameter / 2) * Mathf.Sin(Mathf.Deg2Rad * (180 + CoinToNetAngle));

                        StrikerToCoinAngle = Mathf.Atan2(CoinPointY - StrikerPointY, CoinPointX - StrikerPointX) * Mathf.Rad2Deg;
                        StrikerSafePos(j);

                        int layers = ~(1 << 9);

                        // Same sphere-cast test as the Freestyle branch, against this mode's
                        // selected coin.
                        Physics.SphereCast(new Vector3(StrikerPosList[j], Coin_YPos, Striker.transform.position.z), Striker_Diameter / 2, new Vector3(StrikerContactX - StrikerPosList[j], 0, StrikerContactY - Striker.transform.position.z) / new Vector3(StrikerContactX - StrikerPosList[j], 0, StrikerContactY - Striker.transform.position.z).magnitude, out hit, Mathf.Infinity, layers);
                        if ((Mathf.Abs(StrikerToCoinAngle - CoinToNetAngle) < 90) && (b_PositionChecker == true) && (hit.transform.gameObject.name == Selected_Coin.name))
                        {
                            b_PositionChecker = false;
                            Striker.transform.position = new Vector3(StrikerPosList[j],
                                                    Striker.transform.position.y,
                                                    Striker.transform.position.z);

                            MySelectCoinStruct1.StructCoin = Selected_Coin;
                            MySelectCoinStruct1.StructDist = CoinToNetDistance;
                            MySelectCoinStruct1.StructAngle3 = StrikerToCoinAngle;
                            MySelectCoinStruct1.StructNetAngle = CoinToNetAngle;
                            MySelectCoinStruct1.StructNetNo = SelectedCoins2[i].StructNetNo;
                            MySelectCoinStruct1.StructStrikerPosition = StrikerPosList[j];
                            MySelectCoinStruct1.StructAngleDifference = Mathf.Abs(StrikerToCoinAngle - CoinToNetAngle);

                            SelectedCoins1.Add(MySelectCoinStruct1);
                        }

                    }

                }
            }
        }

        // Bubble sort over SelectedCoins1, ascending by StructAngleDifference, so index 0 holds
        // the straightest shot.
        for (int k = 0; k < SelectedCoins1.Count; k++)
        {
            for (int j = 0; j < SelectedCoins1.Count - 1; j++)
            {
                if (SelectedCoins1[j].StructAngleDifference > SelectedCoins1[j + 1].StructAngleDifference)
                {
                    MySelectCoinStruct1 = SelectedCoins1[j + 1];
                    SelectedCoins1[j + 1] = SelectedCoins1[j];
                    SelectedCoins1[j] = MySelectCoinStruct1;
                }
            }
        }

        if (SelectedCoins1.Count > 0)
        {
            Striker.transform.position = new Vector3(SelectedCoins1[0].StructStrikerPosition,
                    Striker.transform.position.y,
                    Striker.transform.position.z);
            // Yaw is set to the striker-to-coin angle stored with the best shot; the x and z
            // rotations are kept.
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, SelectedCoins1[0].StructAngle3, Striker.transform.eulerAngles.z);

        }

        else if (SelectedCoins1.Count <= 0 && SelectedCoins2.Count > 0 && GameManager.Instance.b_Freestyle)
        {
            // Cleared so that only positions added by StrikerSafeLastPos during this call can be
            // drawn. This fallback moves the striker but leaves its rotation unchanged.
            StrikerPosFinalList.Clear();
            for (int k = 0; k < StrikerPosList.Count; k++)
            {
                StrikerSafeLastPos(k);
            }
            if (StrikerPosFinalList != null && StrikerPosFinalList.Count > 0)
            {
                // The integer Random.Range excludes its maximum, so the index runs from 0 to Count
                // - 1.
                Striker.transform.position = new Vector3(StrikerPosFinalList[UnityEngine.Random.Range(0, StrikerPosFinalList.Count)],
                Striker.transform.position.y,
                Striker.transform.position.z);
            }
            else
            {
                Striker.transform.position = new Vector3(StrikerPosList[UnityEngine.Random.Range(0, StrikerPosList.Count)],
                                    Striker.transform.position.y,
                                    Striker.transform.position.z);
            }
        }

        else if (GameManager.Instance.b_BlackandWhite)
        {

            StrikerPosFinalList.Clear();
            // Gathers random targets: own-colour coins while fewer than 8 are removed, or when the
            // queen is covered, or when QueenPlayerNumber is 0 or 1; the queen is gathered once
            // any token is removed.
            for (int i = 0; i < CoinGroup.transform.childCount; i++)
            {
                if ((((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Black")) && GameManager.Instance.String_Toss == "Head")
                    || ((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_White")) && GameManager.Instance.String_Toss == "Tail"))
                    && (RemovedPlayer2TokenList.Count <= 7 || b_isQueenCovered
                    || GameManager.Instance.QueenPlayerNumber == 1 || GameManager.Instance.QueenPlayerNumber == 0)
                    || ((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Queen"))
                        && RemovedPlayer2TokenList.Count > 0))
                {
                    RandNumList1.Add(CoinGroup.transform.GetChild(i).gameObject);
                }
            }

            // With no eligible coin, any child of CoinGroup becomes the target.
            Selected_Coin = RandNumList1.Count > 0 ? RandNumList1[(UnityEngine.Random.Range(0, (RandNumList1.Count)))].gameObject : CoinGroup.transform.GetChild(UnityEngine.Random.Range(0, CoinGroup.transform.childCount)).gameObject;

            for (int k = 0; k < StrikerPosList.Count; k++)
            {
                StrikerSafeLastPos(k);
            }
            if (StrikerPosFinalList != null && StrikerPosFinalList.Count > 0)
            {
                Vector3 DestinationPoint = new Vector3(StrikerPosFinalList[UnityEngine.Random.Range(0, StrikerPosFinalList.Count)],
                                                Striker.transform.position.y,
                                                Striker.transform.position.z);
                // Aims at the coin centre with no cut angle, from the chosen striker spot.
                float Angle = Mathf.Atan2(Selected_Coin.transform.position.z - DestinationPoint.z, Selected_Coin.transform.position.x - DestinationPoint.x) * Mathf.Rad2Deg;
                Striker.transform.position = DestinationPoint;
                // Unlike the sorted-shot case, x and z rotation are reset to 0.
                Striker.transform.eulerAngles = new Vector3(0, Angle, 0);

            }
            else
            {
                // No free spot was found, so any listed X is used even if it overlaps something.
                Vector3 DestinationPoint = new Vector3(StrikerPosList[UnityEngine.Random.Range(0, StrikerPosList.Count)],
                                    Striker.transform.position.y,
                                    Striker.transform.position.z);
                float Angle = Mathf.Atan2(Selected_Coin.transform.position.z - DestinationPoint.z, Selected_Coin.transform.position.x - DestinationPoint.x) * Mathf.Rad2Deg;
                Striker.transform.position = DestinationPoint;
                Striker.transform.eulerAngles = new Vector3(0, Angle, 0);
            }

            // RandNumList1 is only appended to above, so it is emptied here to keep the next call
            // from drawing stale coins.
            RandNumList1.Clear();
        }

        // Runs in every case, including when no branch moved the striker; Invoke calls
        // ComputerForce by name on this component after one second.
        Invoke("ComputerForce", 1);
    }
}
