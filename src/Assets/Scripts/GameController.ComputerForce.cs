/*
 * Plans and launches the computer player's strike, and also holds a few board and menu helpers.
 * ComputerForce picks a random difficulty tier and then takes one of three paths: an aimed shot at
 * the first entry of SelectedCoins1, a freestyle shot at an entry of SelectedCoins2 whose power
 * rises on a second attempt, or a fallback that slides the striker to a free spot and aims
 * straight at a chosen coin. The first two paths store the vector in CompForce and schedule
 * CompStrikerForce by name one second later. The fallback uses StrikerSafeLastPos to filter
 * candidate spots and schedules LastOption instead. OffImage tints selection-panel images from
 * saved preferences, RotateBoardArrow swings the coin group and arrow back and forth, and
 * CoinPositions lays out the starting rings of coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using DG.Tweening;
using System.Linq;
using System.Security.Cryptography;
public partial class GameController : MonoBehaviour
{
   /// <summary>
   /// Only reads SelectedCoins1 and SelectedCoins2, so callers must fill them first. It writes
   /// CornersPosList, StrikerPosFinalList, ForceCount, Selected_Coin, CompForce and the striker's
   /// transform, and each path ends by scheduling a delayed call rather than applying force
   /// directly.
   /// </summary>
   public void ComputerForce()//Computer Striker
    {
        // Integer Random.Range excludes its upper bound. So 0 yields tier 0, 1 or 2, a value of 1
        // yields tier 0 or 1, and 3 forces tier 0. Any other value, such as 2, leaves
        // SelectedLevel as it was. The tier only matters in the freestyle branch, where 1 and 2
        // add random angle offsets.
        if (PreSelectedLevel == 0)
        {
           SelectedLevel = UnityEngine.Random.Range(0, 3);
        }
        else if (PreSelectedLevel == 1)
        {
             SelectedLevel = UnityEngine.Random.Range(0, 2);
        }
        else if (PreSelectedLevel == 3)
        {
             SelectedLevel = 0;
        }

        // Sound is unmuted only when the preference is exactly 1; any other stored value leaves
        // the current sound state alone.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Sound_handler.Instance.GameControllerUnmute_all();
        }

        if (GameManager.Instance.b_Debug)
        {
             Debug.Log("Compuer Force");
        }
        // Snapshot of the striker position before any move. The fallback branch moves the striker
        // and takes this snapshot again at the end.
        StrikerVelocityControl = Striker.transform.position;
        if (SelectedCoins1.Count > 0)//For Normal Coins
        {
            // Only the first entry is ever used, so the order of SelectedCoins1 decides the
            // target.
            Selected_Coin = SelectedCoins1[0].StructCoin;
          

             // Distance in the x-z plane only, ignoring height. For example, a coin at x 3, z 4
             // and a striker at the origin give 5.
             float Dist=Mathf.Sqrt (Mathf.Pow( Selected_Coin.transform.position.x-Striker.transform.position.x,2)+Mathf.Pow( Selected_Coin.transform.position.z-Striker.transform.position.z,2));

            // The per-degree multiplier base is 20 at a difference of 7 or more and 30 below it.
            // So a difference of 6.9 gives 43.8, while 7 gives only 34, and power drops as the
            // threshold is crossed.
            if (SelectedCoins1[0].StructAngleDifference >= 7)
            {
                Vector3 Force = Vector3.zero;

                
                // Direction is StructAngle3 in degrees, measured from +x toward +z. Magnitude is
                // (20 + 2 × difference) × (Dist + CoinToNetDistance). For example, a difference of
                // 10, Dist 5 and CoinToNetDistance 3 give 40 × 8 = 320, and an angle of 90 makes
                // that roughly (0, 0, 320).
                Force = new Vector3(Mathf.Cos((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((20 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)), 0, Mathf.Sin((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((20 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)));

                 // 90 − StructAngle3 turns the math-style angle into Unity yaw, which turns
                 // clockwise from +z. An angle of 0 (along +x) becomes yaw 90, which faces +x, so
                 // the model points along the force.
                 Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((SelectedCoins1[0].StructAngle3 - 90)), Striker.transform.eulerAngles.z);
            CompForce = Force;
           
                // Invoke finds the method by its string name after one second, so renaming
                // CompStrikerForce silently breaks this call. CompForce is assigned just before
                // scheduling.
                Invoke("CompStrikerForce", 1f);
            }
            else 
            {

                // Covers every difference below 7. The two inner checks split at 2, but both use
                // base 30: a difference of 5 gives 40 and a difference of 1 gives 32.
                if (SelectedCoins1[0].StructAngleDifference < 7)
                {
                    if (SelectedCoins1[0].StructAngleDifference > 2)
                    {
                        Vector3 Force = Vector3.zero;

                        

                        Force = new Vector3(Mathf.Cos((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((30 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)), 0, Mathf.Sin((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((30 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)));

                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((SelectedCoins1[0].StructAngle3 - 90)), Striker.transform.eulerAngles.z);

                         CompForce = Force;
                        Invoke("CompStrikerForce", 1f);
                    }
                }

                // Also catches zero and any negative difference, so every value below 7 ends in
                // exactly one of these two blocks.
                if(SelectedCoins1[0].StructAngleDifference <= 2)
                {
                    Vector3 Force = Vector3.zero;

                   

                        Force = new Vector3(Mathf.Cos((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((30 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)), 0, Mathf.Sin((SelectedCoins1[0].StructAngle3) * Mathf.Deg2Rad) * ((30 + 2 * SelectedCoins1[0].StructAngleDifference) * (Dist + CoinToNetDistance)));

                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((SelectedCoins1[0].StructAngle3 - 90)), Striker.transform.eulerAngles.z);

                    CompForce = Force;
                    Invoke("CompStrikerForce", 1f);
                }
            }
        }
        else if (SelectedCoins2.Count > 0 && GameManager.Instance.b_Freestyle)//For Coins of other color for Freystyle Mode
        {
            //for corner above vanish
            for (int i = 0; i < SelectedCoins2.Count; i++)
            {
                // A coin counts as near a corner or edge when x or z lies beyond ±4.965. Its index
                // in SelectedCoins2 goes into CornersPosList, a field that is emptied only when a
                // pick breaks out of the loop below.
                if (SelectedCoins2[i].StructCoin.transform.position.x <= -4.965f || SelectedCoins2[i].StructCoin.transform.position.x >= 4.965f|| SelectedCoins2[i].StructCoin.transform.position.z <= -4.965f|| SelectedCoins2[i].StructCoin.transform.position.z >= 4.965f)
                {
                    CornersPosList.Add(i);
                }
            }

            // Defaults to index 0, so the first entry of SelectedCoins2 is used when no test below
            // picks one.
            int FinalPos = 0;
            if (CornersPosList.Count > 0)
            {
                for (int i = 0; i < CornersPosList.Count; i++)
                {
                    // In black-and-white mode the computer's colour follows the toss: Head targets
                    // black coins, Tail targets white ones, and the queen is always eligible.
                    if (GameManager.Instance.b_BlackandWhite)
                    {
                        if ((SelectedCoins2[CornersPosList[i]].StructCoin.name.Contains("Coin_Black") && GameManager.Instance.String_Toss == "Head") || (SelectedCoins2[CornersPosList[i]].StructCoin.name.Contains("Coin_White") && GameManager.Instance.String_Toss == "Tail") || SelectedCoins2[CornersPosList[i]].StructCoin.name.Contains("CoinQueen"))
                        {
                            FinalPos = CornersPosList[i];
                            CornersPosList.Clear();
                            break;
                        }
                    }

                    // This branch is only entered with b_Freestyle set, so this test always holds.
                    // The loop therefore stops at its first corner index, whatever the colour test
                    // found.
                    if (GameManager.Instance.b_Freestyle)
                    {
                        FinalPos = CornersPosList[i];
                        CornersPosList.Clear();
                        break;
                    }
                }
            }
            else
            {
                // With no coin near the edge, the same choice runs over all of SelectedCoins2. By
                // the same reasoning it settles on index 0.
                for (int i = 0; i < SelectedCoins2.Count; i++)
                {
                    if (GameManager.Instance.b_BlackandWhite)
                    {
                        if ((SelectedCoins2[i].StructCoin.name.Contains("Coin_Black") && GameManager.Instance.String_Toss == "Head") || (SelectedCoins2[i].StructCoin.name.Contains("Coin_White") && GameManager.Instance.String_Toss == "Tail") || SelectedCoins2[i].StructCoin.name.Contains("CoinQueen"))
                        {
                            FinalPos = i;
                            break;
                        }
                    }

                    if (GameManager.Instance.b_Freestyle)
                    {
                        FinalPos = i;
                        break;
                    }
                }
            }

            // The striker's contact point is its rim in the direction StructNetAngle. The coin's
            // contact point is its rim on the opposite side (180 + angle). For example, at angle 0
            // a striker at x 0 with diameter 1 gives x 0.5, and a coin at x 3 with diameter 0.8
            // gives x 2.6.
            float StxFinal = Striker.transform.position.x + (Striker_Diameter / 2) * Mathf.Cos(Mathf.Deg2Rad * SelectedCoins2[FinalPos].StructNetAngle);
            float StyFinal = Striker.transform.position.z + (Striker_Diameter / 2) * Mathf.Sin(Mathf.Deg2Rad * SelectedCoins2[FinalPos].StructNetAngle);

            float CxFinal = SelectedCoins2[FinalPos].StructCoin.transform.position.x + (Coin_Diameter / 2) * Mathf.Cos(Mathf.Deg2Rad * (180 + SelectedCoins2[FinalPos].StructNetAngle));
            float CyFinal = SelectedCoins2[FinalPos].StructCoin.transform.position.z + (Coin_Diameter / 2) * Mathf.Sin(Mathf.Deg2Rad * (180 + SelectedCoins2[FinalPos].StructNetAngle));

            // Atan2 returns degrees in (−180, 180], measured from +x toward +z. The angle is
            // parked in the striker's yaw so the force lines below can read it back. Unity reports
            // eulerAngles in [0, 360), which leaves cos and sin unchanged.
            float AimAngle = Mathf.Atan2(CyFinal - StyFinal, CxFinal - StxFinal) * Mathf.Rad2Deg;
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, AimAngle, Striker.transform.eulerAngles.z);


            float Dist = Mathf.Sqrt(Mathf.Pow(SelectedCoins2[FinalPos].StructCoin.transform.position.x - Striker.transform.position.x, 2) + Mathf.Pow(SelectedCoins2[FinalPos].StructCoin.transform.position.z - Striker.transform.position.z, 2));
            // StructDist is a precomputed extra distance for this entry. It is added to the
            // striker-to-coin distance to scale the power.
            float DistFinal = SelectedCoins2[FinalPos].StructDist;

            Vector3 Force = Vector3.zero;

            // Power is 160 per unit of combined distance, capped at 1700. Dist 4 plus DistFinal 5
            // gives 1440, under the cap. Dist 6 plus 5 gives 1760, so the capped branch is used.
            if ((160 * (Dist + DistFinal)) < 1700)
            {
                // The first attempt sets ForceCount to 1 before shooting, so the next pass through
                // this branch takes the 1.3× stronger path (208 instead of 160, 2210 instead of
                // 1700). This method never sets it back to 0, and any other ForceCount value
                // leaves Force at zero.
                if (ForceCount == 0)
                {                  
                        ForceCount = 1;                                    
                    //Slighly Perfect

                    if (SelectedLevel == 0)
                    {
                        // Force reads the parked yaw before the next line overwrites it with the
                        // Unity-style heading 90 − AimAngle, so these two lines must stay in this
                        // order.
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)));

                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 1)
                    {
                        // Tier 1 draws index 0 or 1 of Angle1Array, and tier 2 below draws index 0
                        // to 3 of Angle2Array. The same offset bends both the force direction and
                        // the displayed heading, so the striker still points where it is pushed.
                        float Angle = Angle1Array[UnityEngine.Random.Range(0, 2)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)));
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 2)
                    {
                        float Angle = Angle2Array[UnityEngine.Random.Range(0, 4)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (160 * (Dist + DistFinal)));
                          

                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }

                   
                }
                else if (ForceCount == 1)
                {                
                    //Strong Force                                      
                    if (SelectedLevel == 0)
                    {
                        // Second-attempt power for short shots: with the combined distance of 9
                        // from the earlier example, this gives 208 × 9 = 1872 instead of 1440.
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * (208 * (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * (208 * (Dist + DistFinal)));

                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 1)
                    {
                        float Angle = Angle1Array[UnityEngine.Random.Range(0, 2)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (208 * (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (208 * (Dist + DistFinal)));
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 2)
                    {
                        float Angle = Angle2Array[UnityEngine.Random.Range(0, 4)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (208* (Dist + DistFinal)), 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * (208 * (Dist + DistFinal)));
                          
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                }
            }
            else
            {
                // Long shots ignore distance and use fixed magnitudes: 1700 on the first attempt
                // and 2210 afterwards.
                if (ForceCount==0)
                {                 
                        ForceCount = 1;
                    //SLightly Less                
                    if (SelectedLevel == 0)
                    {
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * 1700, 0, Mathf.Sin((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * 1700);
                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 1)
                    {
                        float Angle = Angle1Array[UnityEngine.Random.Range(0, 2)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 1700, 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 1700);
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 2)
                    {
                        float Angle = Angle2Array[UnityEngine.Random.Range(0, 4)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 1700, 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) *1700);
                       
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                }
                else if (ForceCount == 1)
                {                    
                    //Strong
                    if (SelectedLevel == 0)
                    {
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * 2210, 0, Mathf.Sin((Striker.transform.eulerAngles.y) * Mathf.Deg2Rad) * 2210);
                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 1)
                    {
                        float Angle = Angle1Array[UnityEngine.Random.Range(0, 2)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 2210, 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 2210);
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                    else if (SelectedLevel == 2)
                    {
                        float Angle = Angle2Array[UnityEngine.Random.Range(0, 4)];
                        Force = new Vector3(Mathf.Cos((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) * 2210, 0, Mathf.Sin((Striker.transform.eulerAngles.y + Angle) * Mathf.Deg2Rad) *2210);
                            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -((AimAngle + Angle - 90)), Striker.transform.eulerAngles.z);
                    }
                }
            }

            // If SelectedLevel is outside 0 to 2, no block above runs, and a zero vector is stored
            // and still scheduled.
            CompForce = Force;
           
             Invoke("CompStrikerForce", 1f);
        }
        else //Final Option For Computer to avoid leaving Coins.E:g:- Striker is going to Queen on top of Coin
        {
            // Fallback when neither target list applies. The list is cleared first because
            // StrikerSafeLastPos only appends to it.
            StrikerPosFinalList.Clear();
            for (int i = 0; i < CoinGroup.transform.childCount; i++)
            {
                if (GameManager.Instance.b_BlackandWhite)
                {
                     // && binds tighter than ||, so a child qualifies in three cases: it is the
                     // computer's colour and fewer than 8 pieces are in RemovedPlayer2TokenList;
                     // it is the queen and that list is not empty; or it is the computer's colour,
                     // the list holds 8 or more, and b_isQueenCovered is set.
                     if ((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Black") && GameManager.Instance.String_Toss == "Head" || (CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_White") && GameManager.Instance.String_Toss == "Tail")) && RemovedPlayer2TokenList.Count < 8 || CoinGroup.transform.GetChild(i).gameObject.name.Contains("CoinQueen") && RemovedPlayer2TokenList.Count > 0 || ((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Black") && GameManager.Instance.String_Toss == "Head" || (CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_White") && GameManager.Instance.String_Toss == "Tail")) && (RemovedPlayer2TokenList.Count >= 8 && b_isQueenCovered)))
                    {
                        // The first matching child in hierarchy order wins. If none matches,
                        // Selected_Coin keeps whatever it held before this call.
                        Selected_Coin = CoinGroup.transform.GetChild(i).gameObject;
                        break;
                    }                   
                } 

                if (GameManager.Instance.b_Freestyle)
                {
                    // In freestyle mode any black or white coin qualifies while more than 2
                    // children remain, or with 2 or fewer once b_QueenFoundInRemovedCoins is set.
                    // A child named with "Coin_Queen" qualifies once RemovedPlayer2TokenList is
                    // not empty.
                    if (((CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Black") || CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_White")) && (CoinGroup.transform.childCount > 2 || (CoinGroup.transform.childCount<= 2 && b_QueenFoundInRemovedCoins))) || (CoinGroup.transform.GetChild(i).gameObject.name.Contains("Coin_Queen") && RemovedPlayer2TokenList.Count > 0))
                    {
                        Selected_Coin = CoinGroup.transform.GetChild(i).gameObject;
                        break;
                    }
                }
            }

            //SaveStrikerPos
            for (int i = 0; i < StrikerPosList.Count; i++)
            {
                // Tests every candidate x in StrikerPosList and keeps the unblocked ones in
                // StrikerPosFinalList.
                StrikerSafeLastPos(i);
            }

            if (StrikerPosFinalList != null && StrikerPosFinalList.Count > 0)
            {
                // Only x changes; y and z stay as they were. A free spot is chosen at random when
                // any exists; otherwise the spot is picked at random from all candidates, blocked
                // or not.
                Striker.transform.position = new Vector3(StrikerPosFinalList[UnityEngine.Random.Range(0, StrikerPosFinalList.Count)], Striker.transform.position.y, Striker.transform.position.z);

                // Aims straight at the coin centre with no rim offset and no conversion to Unity
                // heading. Pitch and roll are reset to 0.
                float AimAngle = Mathf.Atan2(Selected_Coin.transform.position.z - Striker.transform.position.z, Selected_Coin.transform.position.x - Striker.transform.position.x) * Mathf.Rad2Deg;
                Striker.transform.eulerAngles = new Vector3(0, AimAngle, 0);
            }
            else
            {
                Striker.transform.position = new Vector3(StrikerPosList[UnityEngine.Random.Range(0, StrikerPosList.Count)], Striker.transform.position.y, Striker.transform.position.z);

                float AimAngle = Mathf.Atan2(Selected_Coin.transform.position.z - Striker.transform.position.z, Selected_Coin.transform.position.x - Striker.transform.position.x) * Mathf.Rad2Deg;
                Striker.transform.eulerAngles = new Vector3(0, AimAngle, 0);

            }
          

         
            // Taken again because the striker has just been moved; the earlier snapshot no longer
            // matches.
            StrikerVelocityControl = Striker.transform.position;
            // This path hands off to LastOption and never assigns CompForce.
            Invoke("LastOption", 1f);
        }
    }
    /// <summary>
    /// Appends StrikerPosList[j] to StrikerPosFinalList when a striker-sized sphere at that spot
    /// touches no collider. The caller must clear the list beforehand, or spots pile up across
    /// calls.
    /// </summary>
    public void StrikerSafeLastPos(int j)
    {
        // -513 equals ~512 in two's complement, so every physics layer is tested except layer 9.
        int layerMask = -513;
        // The sphere centre uses the candidate x, StrikerPos as y and a fixed z of 3.841. Its
        // radius is half the striker diameter, so any overlap with the striker's footprint counts.
        Collider[] hitColliders = Physics.OverlapSphere(new Vector3(StrikerPosList[j], StrikerPos, 3.841f), Striker_Diameter/2, layerMask);
        // A spot is free only when the overlap array is empty; any hit, even one, rejects it.
        if (hitColliders.Length <= 0)
        {
            
            StrikerPosFinalList.Add(StrikerPosList[j]);
        }
    }
    /// <summary>
    /// Sets two panel images from the saved board and striker numbers. Value 0 gives child 2 colour
    /// entry 0 and child 3 entry 1, value 4 swaps them, and any other value leaves the images
    /// unchanged.
    /// </summary>
    private void OffImage()
    {
        if (PlayerPrefs.GetInt("BoardNo") == 0)
        {
              // The path goes through child 3, then its first child, which assumes the panel
              // hierarchy keeps this exact order. Reordering children in the scene changes which
              // image gets tinted.
              BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[1];
            BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[0];
        }

        if (PlayerPrefs.GetInt("BoardNo") == 4)
        {
            BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[0];
            BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeBoard.Instance.DisableColorList[1];
        }

        // Same rule as the board images, applied to the striker panel with SwipeStriker's colour
        // list.
        if (PlayerPrefs.GetInt("StrikerNo") == 0)
        {
            StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeStriker.Instance.DisableColorList[1];
            StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeStriker.Instance.DisableColorList[0];
        }

        if (PlayerPrefs.GetInt("StrikerNo") == 4)
        {
            StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeStriker.Instance.DisableColorList[0];
            StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = SwipeStriker.Instance.DisableColorList[1];
        }
    }
    /// <summary>
    /// Each call moves the coin group 0.8 degrees of yaw and turns the arrow 0.8 degrees the
    /// opposite way around its own z. PositiveRoatation holds the current direction between calls.
    /// </summary>
    private void RotateBoardArrow()// For Single Player Mode
    {
        if (GameManager.Instance.String_Toss == "Head")
        {
            if (PositiveRoatation == 0)
            {
                // Starting from 0, the yaw passes 90 on the 113th call (90 / 0.8 = 112.5), which
                // flips the direction.
                CoinGroup.transform.localEulerAngles = new Vector3(CoinGroup.transform.eulerAngles.x, CoinGroup.transform.eulerAngles.y + 0.8f, CoinGroup.transform.eulerAngles.z);
                BoardArrow.transform.localEulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, BoardArrow.transform.eulerAngles.y, BoardArrow.transform.eulerAngles.z - 0.8f);

                if (CoinGroup.transform.eulerAngles.y >= 90)
                {
                        PositiveRoatation = 1;
                }
            }
            else if (PositiveRoatation == 1)
            {
                CoinGroup.transform.localEulerAngles = new Vector3(CoinGroup.transform.eulerAngles.x, CoinGroup.transform.eulerAngles.y - 0.8f, CoinGroup.transform.eulerAngles.z);
                BoardArrow.transform.localEulerAngles = new Vector3(BoardArrow.transform.eulerAngles.x, BoardArrow.transform.eulerAngles.y, BoardArrow.transform.eulerAngles.z + 0.8f);

                // Unity reports yaw in [0, 360), so stepping below 0 reads back near 359.2. The ≥
                // 350 test catches that wrap, since the ≤ 0 test alone would rarely fire.
                if (CoinGroup.transform.eulerAngles.y <= 0 || CoinGroup.transform.eulerAngles.y >= 350)
                {
                        // Snapping to exact zero clears any float drift from repeated 0.8-degree
                        // steps before the next outward swing.
                        CoinGroup.transform.eulerAngles = new Vector3(0, 0, 0);
                        BoardArrow.transform.localEulerAngles = new Vector3(90, 0, 0);
                        PositiveRoatation = 0;
                }
            }
        }
        else
        {
            // With a Tail toss the arrow is hidden and the group is not rotated.
            BoardArrow.SetActive(false);
        }
    }
    /// <summary>
    /// Places eighteen coins in two touching rings around the world origin. Only the height is
    /// taken from the queen; its x and z are not used.
    /// </summary>
    private void CoinPositions()
    {
        // Inner ring: six coins at radius one coin diameter, every 60 degrees from 30, alternating
        // white and black. Each touches a queen of the same size at the centre.
        CoinGroup_Coin_White1.transform.position = new Vector3((Mathf.Cos(30 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(30 * Mathf.Deg2Rad) * (Coin_Diameter)));
        CoinGroup_Coin_Black1.transform.position = new Vector3((Mathf.Cos(90 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(90 * Mathf.Deg2Rad) * (Coin_Diameter)));

        CoinGroup_Coin_White2.transform.position = new Vector3((Mathf.Cos(150 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(150 * Mathf.Deg2Rad) * (Coin_Diameter)));
        CoinGroup_Coin_Black2.transform.position = new Vector3((Mathf.Cos(210 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(210 * Mathf.Deg2Rad) * (Coin_Diameter)));

        CoinGroup_Coin_White3.transform.position = new Vector3((Mathf.Cos(270 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(270 * Mathf.Deg2Rad) * (Coin_Diameter)));
        CoinGroup_Coin_Black3.transform.position = new Vector3((Mathf.Cos(330 * Mathf.Deg2Rad) * (Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(330 * Mathf.Deg2Rad) * (Coin_Diameter)));

        // Outer whites sit at radius 2 × diameter on the same angles as the inner ring, each
        // directly outside an inner coin and touching it.
        CoinGroup_Coin_White4.transform.position = new Vector3((Mathf.Cos(30 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(30 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        // Outer blacks sit at radius √(4D² − D²) = √3 × D ≈ 1.732 D on the in-between angles 0, 60
        // and onward. The law of cosines gives distance D to both neighbouring whites and to the
        // nearest inner coins, so all neighbours touch. With D = 1, the 0-degree black lands at x
        // 1.732, z 0.
        CoinGroup_Coin_Black4.transform.position = new Vector3((Mathf.Cos(60 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(60 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));

        CoinGroup_Coin_White5.transform.position = new Vector3((Mathf.Cos(90 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(90 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        CoinGroup_Coin_Black5.transform.position = new Vector3((Mathf.Cos(120 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(120 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));

        CoinGroup_Coin_White6.transform.position = new Vector3((Mathf.Cos(150 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(150 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        CoinGroup_Coin_Black6.transform.position = new Vector3((Mathf.Cos(180 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(180 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));

        CoinGroup_Coin_White7.transform.position = new Vector3((Mathf.Cos(210 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(210 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        CoinGroup_Coin_Black7.transform.position = new Vector3((Mathf.Cos(240 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(240 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));

        CoinGroup_Coin_White8.transform.position = new Vector3((Mathf.Cos(270 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(270 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        CoinGroup_Coin_Black8.transform.position = new Vector3((Mathf.Cos(300 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(300 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));

        CoinGroup_Coin_White9.transform.position = new Vector3((Mathf.Cos(330 * Mathf.Deg2Rad) * (2 * Coin_Diameter)), CoinGroup_Coin_Queen.transform.position.y, (Mathf.Sin(330 * Mathf.Deg2Rad) * (2 * Coin_Diameter)));
        // The ring of blacks closes at 0 degrees, completing six blacks at 60-degree steps between
        // the six outer whites.
        CoinGroup_Coin_Black9.transform.position = new Vector3((Mathf.Cos(0 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter)))), CoinGroup_Coin_Queen.transform.position.y, Mathf.Sin(0 * Mathf.Deg2Rad) * Mathf.Sqrt(((2 * Coin_Diameter) * (2 * Coin_Diameter) - (Coin_Diameter * Coin_Diameter))));
    }
}
