/*
 * Turns a human player's drag input into the striker's aim and draws the aim guides from a sphere
 * cast. It also fires the striker when power input ends, and finds a free spot near the board
 * centre to put a token back. Arrow_Angle does nothing while Power_On is true. SetPowerOn sets
 * Power_On, and SetPowerOff clears it, either after launching the striker or after only zeroing
 * the slider. Aim state lives in shared fields: ArrowInitialAngle accumulates yaw steps, and
 * LastXDifference and LastYDifference detect new input. ArcPointsCalculations reads
 * SelectedCentreToCoinDist after calling PositionNearToBoardCentre on every coin, and empties the
 * list when it ends.
 */
using UnityEngine;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Updates the striker's yaw from drag input and redraws the aim guides. It does nothing unless
    /// a human is aiming (player 0 against the computer, or local mode), power is not on and Aimer1
    /// is shown.
    /// </summary>
    public void Arrow_Angle()
    {

        if ((PlayerTurn == 0 && GameManager.Instance.b_VsComputer)
            || GameManager.Instance.b_LocalMode)
        {
            if(!Power_On && Aimer1.activeSelf)
            {
                if (Aimer2 != null)
                {
                    Aimer2.SetActive(true);
                }

                // While the direction handle is dragged, aiming goes through
                // Striker_DirectionScript and the difference-based rotation below is skipped; the
                // sphere cast and guides still update.
                if (Striker_DirectionDrag)
                {
                    Striker_DirectionScript.Instance.StrikerDirectionValues();
                }

                if (Striker_DirectionDrag == false)
                {
                    // Only a changed XDifference rotates the striker, so repeated calls with the
                    // same input don't keep adding to the angle. Example: ArrowInitialAngle 10,
                    // yaw 30, XDifference 36 gives 10 + 36/18 = 12.
                    if (XDifference != LastXDifference)
                    {
                        if (Striker.transform.position.z < 0)
                        {
                            // Yaw in [0,89) or (271,360] adds XDifference/18, and yaw between 89
                            // and 269 subtracts it. Yaw of 89 or from 269 to 271 matches neither
                            // block, so Striker_Angle keeps its previous value.
                            if ((Striker.transform.eulerAngles.y > 271f && Striker.transform.eulerAngles.y <= 360f)
                                || (Striker.transform.eulerAngles.y <= 0f || (Striker.transform.eulerAngles.y >= 0f && Striker.transform.eulerAngles.y < 89f))
                                )
                            {
                                // Both signs of ArrowDirectionHorizontal do the same thing; a
                                // value of zero skips the assignment.
                                if (ArrowDirectionHorizontal > 0)
                                {
                                    Striker_Angle = ArrowInitialAngle + (XDifference) / 18;
                                }
                                else if (ArrowDirectionHorizontal < 0)
                                {
                                    Striker_Angle = ArrowInitialAngle + (XDifference) / 18;
                                }
                            }
                            if (Striker.transform.eulerAngles.y > 89f)
                            {
                                if (Striker.transform.eulerAngles.y < 269f)
                                {
                                    if (ArrowDirectionHorizontal > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (XDifference) / 18;
                                    }
                                    else if (ArrowDirectionHorizontal < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (XDifference) / 18;
                                    }
                                }
                            }
                        }
                        else if (Striker.transform.position.z > 0)
                        {
                            // On the positive-z side the signs are the same, but the subtracting
                            // range starts above 91. A striker at exactly z 0 takes neither
                            // branch, yet the yaw write that follows still applies the current
                            // Striker_Angle.
                            if (Striker.transform.eulerAngles.y > 91f)
                            {
                                if (Striker.transform.eulerAngles.y < 269f)
                                {
                                    if (ArrowDirectionHorizontal > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (XDifference) / 18;
                                    }
                                    else if (ArrowDirectionHorizontal < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (XDifference) / 18;
                                    }
                                }
                            }
                            if ((Striker.transform.eulerAngles.y > 271f && Striker.transform.eulerAngles.y <= 360f)
                                    || (Striker.transform.eulerAngles.y <= 0f || (Striker.transform.eulerAngles.y >= 0f && Striker.transform.eulerAngles.y < 89f))
                                )
                            {
                                if (ArrowDirectionHorizontal > 0)
                                {
                                    Striker_Angle = ArrowInitialAngle + (XDifference) / 18;
                                }
                                else if (ArrowDirectionHorizontal < 0)
                                {
                                    Striker_Angle = ArrowInitialAngle + (XDifference) / 18;
                                }
                            }
                        }
                        // Only yaw changes; the x and z rotation are kept. Storing the result in
                        // ArrowInitialAngle makes the next step build on it.
                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, Striker_Angle, Striker.transform.eulerAngles.z);
                        LastXDifference = XDifference;
                        ArrowInitialAngle = Striker_Angle;
                    }
                    // Runs after the horizontal step, so both can apply in one call, and this one
                    // starts from the angle just set. Yaw in (1,179) subtracts YDifference/18 and
                    // yaw in (181,359) adds it, on both halves of the board. Example:
                    // ArrowInitialAngle 45, yaw 40, YDifference 18 gives 44.
                    if (YDifference != LastYDifference)
                    {
                        if (Striker.transform.position.z < 0)
                        {
                            if (Striker.transform.eulerAngles.y > 1f)
                            {
                                if (Striker.transform.eulerAngles.y < 179f)
                                {
                                    if (ArrowDirectionVertical > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (YDifference) / 18;
                                    }
                                    else if (ArrowDirectionVertical < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (YDifference) / 18;
                                    }
                                }
                            }
                            if (Striker.transform.eulerAngles.y > 181f)
                            {
                                if (Striker.transform.eulerAngles.y < 359f)
                                {
                                    if (ArrowDirectionVertical > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle + (YDifference) / 18;
                                    }
                                    else if (ArrowDirectionVertical < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle + (YDifference) / 18;
                                    }
                                }
                            }
                        }
                        else if (Striker.transform.position.z > 0)
                        {
                            if (Striker.transform.eulerAngles.y > 1f)
                            {
                                if (Striker.transform.eulerAngles.y < 179f)
                                {
                                    if (ArrowDirectionVertical > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (YDifference) / 18;
                                    }
                                    else if (ArrowDirectionVertical < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle - (YDifference) / 18;
                                    }
                                }
                            }
                            if (Striker.transform.eulerAngles.y > 181f)
                            {
                                if (Striker.transform.eulerAngles.y < 359f)
                                {
                                    if (ArrowDirectionVertical > 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle + (YDifference) / 18;
                                    }
                                    else if (ArrowDirectionVertical < 0)
                                    {
                                        Striker_Angle = ArrowInitialAngle + (YDifference) / 18;
                                    }
                                }
                            }
                        }
                        Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, Striker_Angle, Striker.transform.eulerAngles.z);
                        LastYDifference = YDifference;
                        ArrowInitialAngle = Striker_Angle;
                    }
                }


                // -513 has every bit set except bit 9, so the cast ignores layer 9 only. The
                // sphere has the striker's radius and travels along the striker's forward axis
                // with no length limit; if nothing is hit, the guides keep their last size.
                int layerMask = -513;
                if (Physics.SphereCast(Striker.transform.position, (Striker_Diameter / 2), Striker.transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity, layerMask))
                {
                    // Dis is measured from the striker centre to the contact point.
                    float Dis = Vector3.Distance(hit.point, Striker.transform.position);
                    Vector3 CoinPos = hit.collider.gameObject.transform.position;
                    Vector3 HitPointPos = hit.point;
                    Vector3 P1 = Vector3.zero;
                    if (CoinPos.x - HitPointPos.x > 0)
                    {
                        P1 = new Vector3(CoinPos.x, CoinPos.y, HitPointPos.z);
                    }
                    else
                    {
                        P1 = new Vector3(HitPointPos.x, CoinPos.y, CoinPos.z);
                    }
                    float R = Coin_Diameter / 2;
                    float Base = Vector3.Distance(CoinPos, P1);
                    float Angle = Mathf.Asin(Base / R);
                    float Angle1 = Mathf.Atan2(hit.collider.gameObject.transform.position.z - hit.point.z, hit.collider.gameObject.transform.position.x - hit.point.x) * Mathf.Rad2Deg;
                    // On either side of the coin, Striker_Direction ends up at Aimer1's local x
                    // and y, at Dis minus the striker radius along local z.
                    if (CoinPos.x - HitPointPos.x > 0)
                    {
                        float x1 = 0f;
                        float y1 = 0f;
                        if (Angle1 > 0f)
                        {
                            x1 = hit.point.x + ((Striker_Diameter / 2) * Mathf.Cos(((Angle * Mathf.Rad2Deg) + 180f) * Mathf.Deg2Rad));
                            y1 = hit.point.z + ((Striker_Diameter / 2) * Mathf.Sin(((Angle * Mathf.Rad2Deg) + 180f) * Mathf.Deg2Rad));
                        }
                        else
                        {
                            x1 = hit.point.x + ((Striker_Diameter / 2) * Mathf.Cos((180f - (Angle * Mathf.Rad2Deg)) * Mathf.Deg2Rad));
                            y1 = hit.point.z + ((Striker_Diameter / 2) * Mathf.Sin((180f - (Angle * Mathf.Rad2Deg)) * Mathf.Deg2Rad));
                        }
                        if (!float.IsNaN(x1))
                        {
                            Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Dis - Striker_Diameter / 2));
                        }
                        else
                        {
                            Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Dis - Striker_Diameter / 2));
                        }
                    }
                    else
                    {
                        float x1 = 0f;
                        float y1 = 0f;
                        if (Angle1 > -90f)
                        {
                            x1 = hit.point.x + ((Striker_Diameter / 2) * Mathf.Cos(((Angle * Mathf.Rad2Deg) - 90f) * Mathf.Deg2Rad));
                            y1 = hit.point.z + ((Striker_Diameter / 2) * Mathf.Sin(((Angle * Mathf.Rad2Deg) - 90f) * Mathf.Deg2Rad));
                        }
                        else
                        {
                            x1 = hit.point.x + ((Striker_Diameter / 2) * Mathf.Cos((90f - (Angle * Mathf.Rad2Deg)) * Mathf.Deg2Rad));
                            y1 = hit.point.z + ((Striker_Diameter / 2) * Mathf.Sin((90f - (Angle * Mathf.Rad2Deg)) * Mathf.Deg2Rad));
                        }
                        if (!float.IsNaN(x1))
                        {
                            Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Dis - Striker_Diameter / 2));
                        }
                        else
                        {
                            Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Dis - Striker_Diameter / 2));
                        }
                    }
                    // Aimer1 is stretched in y to the marker distance minus the striker radius and
                    // centred at half that in z. Example: DisDir 5 and radius 0.5 give scale 4.5
                    // and z 2.25.
                    float DisDir = Vector3.Distance(Striker_Direction.transform.position, Striker.transform.position);
                    Aimer1.transform.localScale = new Vector3(Aimer1.transform.localScale.x, DisDir - (Striker_Diameter / 2), Aimer1.transform.localScale.z);
                    Aimer1.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (DisDir - (Striker_Diameter / 2)) / 2);

                    // Only objects whose name contains "Coin_" get the second guide; any other hit
                    // hides it.
                    if (hit.collider.gameObject.name.Contains("Coin_"))
                    {
                        // Angle2 is the heading in degrees on the x–z plane from the contact point
                        // to the coin centre, used as Aimer2's z rotation.
                        float Angle2 = Mathf.Atan2(hit.collider.gameObject.transform.position.z - hit.point.z, hit.collider.gameObject.transform.position.x - hit.point.x) * Mathf.Rad2Deg;
                        if (Aimer2 != null)
                        {
                            Aimer2.transform.eulerAngles = new Vector3(90f, -90f, Angle2);
                            // Aimer2 is parented to the hit coin at its centre and stays attached
                            // until SetPowerOff detaches it.
                            Aimer2.transform.SetParent(hit.collider.gameObject.transform);
                            Aimer2.transform.localPosition = new Vector3(0f, 0f, 0f);
                            Aimer2.SetActive(true);
                            GameObject CollidedCoin = hit.transform.gameObject;
                            int sideMask = 1024;
                            // The ray starts at the coin centre and points along Aimer2's local
                            // negative y. It reaches 1.8 units and, with mask 1024, tests layer 10
                            // only.
                            if (Physics.Raycast(CollidedCoin.transform.position, Aimer2.transform.TransformDirection(new Vector2(0f, -1f)), out SideHit, 1.8f, sideMask))
                            {
                                if (SideHit.transform.gameObject.name.Contains("corner_coll")
                                    || SideHit.transform.gameObject.name.Contains("side_coll")
                                    || SideHit.transform.gameObject.name.Contains("Outer_Board")
                                   )
                                {
                                    // Example: a wall 1.21 units from the coin gives length 0.2. A
                                    // hit on an object with another name leaves the scale
                                    // unchanged, and no hit at all uses the fixed 0.285.
                                    Aimer2.transform.localScale = new Vector3(1f, (Vector3.Distance(CollidedCoin.transform.position, SideHit.point) / 6.05f), 1f);
                                }
                            }
                            else
                            {
                                Aimer2.transform.localScale = new Vector3(1f, 0.285f, 1f);
                            }

                        }
                    }
                    else
                    {
                        if (Aimer2 != null)
                        {
                            Aimer2.SetActive(false);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Clears CheckOuterBoardTouchCondition on every call, but sets Power_On only on a human turn;
    /// that freezes Arrow_Angle.
    /// </summary>
    public void SetPowerOn()
    {
        CheckOuterBoardTouchCondition = false;
        if ((PlayerTurn == 0 && GameManager.Instance.b_VsComputer)
                    || GameManager.Instance.b_LocalMode)
        {
            Power_On = true;
        }
    }
    /// <summary>
    /// Fires only if power is at least 50, it is a human turn, the striker sits at z ±3.84 and
    /// Aimer1 is shown. Every other path zeroes the slider and clears Power_On without a shot.
    /// </summary>
    public void SetPowerOff()
    {
        // Sound is restored only when the stored Sound setting is 1.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            Sound_handler.Instance.GameControllerUnmute_all();
        }
        
        CheckOuterBoardTouchCondition = false;
        if (power >= 50)
        {
            if ((PlayerTurn == 0 && GameManager.Instance.b_VsComputer)
                        || GameManager.Instance.b_LocalMode)
            {
                // Rounding to two decimals before the exact comparison lets small drift still
                // match: -3.8412 becomes round(-384.12)/100 = -3.84.
                float YPos = Mathf.Round(Striker.transform.position.z * 100f) / 100f;
                if (YPos == -3.84f || YPos == 3.84f)
                {
                    if (Aimer1.activeSelf)
                    {
                        Power_On = false;
                        // All guides are hidden and Aimer2 is unparented from the coin before the
                        // shot.
                        Aimer1.SetActive(false);
                        Striker_Direction.SetActive(false);
                        if (Aimer2 != null)
                        {
                            Aimer2.transform.parent = null;
                            Aimer2.SetActive(false);
                        }
                        Vector3 ImpulseForce;
                        if (ForceCount == 0)
                        {
                            ForceCount = 1;
                        }

                        // Using 90 minus yaw turns yaw into the striker's forward direction on the
                        // x–z plane, scaled by power. Yaw 0 gives (0, 0, power), and yaw 90 gives
                        // (power, 0, 0).
                        ImpulseForce = new Vector3(Mathf.Cos(-(Striker.transform.eulerAngles.y - 90) * Mathf.Deg2Rad) * power, 0f, Mathf.Sin(-(Striker.transform.eulerAngles.y - 90) * Mathf.Deg2Rad) * power);
                        if (GameManager.Instance.b_VsComputer || GameManager.Instance.b_LocalMode)
                        {
                            // Records the launch position.
                            StrikerVelocityControl = Striker.transform.position;
                        } 
                        Striker.transform.GetComponent<Rigidbody>().AddForce(ImpulseForce);
                        board_UpperPlane.SetActive(true);
                        Striker_coll = false;
                        // The force vector is already computed, so resetting yaw to 0 doesn't
                        // change the shot. Zeroing ArrowInitialAngle and both differences makes
                        // the next aim start straight ahead; LastXDifference and LastYDifference
                        // are left as they are.
                        Striker.transform.eulerAngles = new Vector3(0f, 0f, 0f);
                        ArrowInitialAngle = Striker.transform.eulerAngles.y;
                        XDifference = 0;
                        YDifference = 0;

                        // The slider is read before the next line zeroes it; swapping the two
                        // would stop SetStrikerToInitial from ever being scheduled. Invoke calls
                        // it by name 3 seconds later.
                        if (SliderController.Instance.MainSlider.value >= 50)
                        {
                            Invoke("SetStrikerToInitial", 3f);
                        }
                        SliderController.Instance.MainSlider.value = 0;
                    }
                    else
                    {
                        SliderController.Instance.MainSlider.value = 0;
                        Power_On = false;
                    }

                }
                else
                {
                    SliderController.Instance.MainSlider.value = 0;
                    Power_On = false;
                }
            }
            else
            {
                SliderController.Instance.MainSlider.value = 0;
                Power_On = false;
            }
        }
        else
        {
            SliderController.Instance.MainSlider.value = 0;
            Power_On = false;
        }
    }
    /// <summary>
    /// Puts one token at the board centre, or at the free spot nearest the centre that touches an
    /// existing coin. The token is picked by the first non-negative index, in the order TokenNo,
    /// Removed1, Removed2; if all are negative, nothing moves.
    /// </summary>
    public void ArcPointsCalculations(int TokenNo, int Removed1, int Removed2)
    {
        // Each child of CoinGroup must carry a Coin component, since the GetComponent result is
        // used directly.
        for (int i = 0; i < CoinGroup.transform.childCount; i++)
        {
            CoinGroup.transform.GetChild(i).GetComponent<Coin>().PositionNearToBoardCentre();
        }
        int layerMask = -513;
        // Tests a coin-sized sphere at the centre, ignoring layer 9; an empty result means a coin
        // fits exactly there.
        Collider[] hitColliders = Physics.OverlapSphere(new Vector3(0f, Coin_YPos, 0f), (Coin_Diameter / 2f), layerMask);
        if (hitColliders.Length <= 0)
        {
            if (TokenNo >= 0)
            {
                TokenList[TokenNo].transform.position = new Vector3(0f, Coin_YPos, 0f);
            }
            else if (Removed1 >= 0)
            {
                RemovedPlayer1TokenList[Removed1].transform.position = new Vector3(0f, Coin_YPos, 0f);
            }
            else if (Removed2 >= 0)
            {
                RemovedPlayer2TokenList[Removed2].transform.position = new Vector3(0f, Coin_YPos, 0f);
            }
        }
        else
        {
            bool Bool_Broken = false;
            // Bubble sort by StructCentreToCoinDist, ascending, so coins nearest the centre are
            // tried first; MySelectedCentreToCoinDist is the swap temporary.
            for (int j = 0; j < SelectedCentreToCoinDist.Count; j++)
            {
                for (int k = 0; k < SelectedCentreToCoinDist.Count - 1; k++)
                {
                    if (SelectedCentreToCoinDist[k].StructCentreToCoinDist > SelectedCentreToCoinDist[k + 1].StructCentreToCoinDist)
                    {
                        MySelectedCentreToCoinDist = SelectedCentreToCoinDist[k + 1];
                        SelectedCentreToCoinDist[k + 1] = SelectedCentreToCoinDist[k];
                        SelectedCentreToCoinDist[k] = MySelectedCentreToCoinDist;
                    }
                }
            }
            for (int j = 0; j < SelectedCentreToCoinDist.Count; j++)
            {
                // Makes 72 candidates, one every 5 degrees, at distance Coin_Diameter from the
                // coin, where a placed coin would just touch it. Example: coin at (1, y, 0),
                // diameter 0.5, angle 270 gives (0.5, Coin_YPos, 0), at 0.5 from the centre.
                for (int i = 0; i < 360; i += 5)
                {
                    Vector3 pos = Vector3.zero;
                    pos.x = SelectedCentreToCoinDist[j].StructCoin.gameObject.transform.position.x + (Coin_Diameter * Mathf.Sin(i * Mathf.Deg2Rad));
                    pos.z = SelectedCentreToCoinDist[j].StructCoin.gameObject.transform.position.z + (Coin_Diameter * Mathf.Cos(i * Mathf.Deg2Rad));
                    pos.y = Coin_YPos;
                    MySelectedArcPoint.Distance = Vector3.Distance(Vector3.zero, pos);
                    MySelectedArcPoint.PositionNearToArcOfCoin = pos;
                    SelectedArcPoint.Add(MySelectedArcPoint);
                }
                // SelectedArcPoint is not cleared in this method, so for later coins it still
                // holds the earlier coins' points, and the sort orders all of them by distance
                // from the centre.
                for (int h = 0; h < SelectedArcPoint.Count; h++)
                {
                    for (int k = 0; k < SelectedArcPoint.Count - 1; k++)
                    {
                        if (SelectedArcPoint[k].Distance > SelectedArcPoint[k + 1].Distance)
                        {
                            MySelectedArcPoint = SelectedArcPoint[k + 1];
                            SelectedArcPoint[k + 1] = SelectedArcPoint[k];
                            SelectedArcPoint[k] = MySelectedArcPoint;
                        }
                    }
                }
                for (int n = 0; n < SelectedArcPoint.Count; n++)
                {
                    int arcLayerMask = -513;
                    // The free-space test runs at height StrikerPos, while the stored point keeps
                    // Coin_YPos as its y.
                    Collider[] hitColliders1 = Physics.OverlapSphere(new Vector3(SelectedArcPoint[n].PositionNearToArcOfCoin.x, StrikerPos, SelectedArcPoint[n].PositionNearToArcOfCoin.z), (Coin_Diameter / 2f), arcLayerMask);
                    if (hitColliders1.Length <= 0)
                    {
                        // The first free point in sorted order wins, and Bool_Broken carries the
                        // break out of the coin loop. If no point is free, the token isn't moved.
                        if (TokenNo >= 0)
                        {
                            TokenList[TokenNo].transform.position = SelectedArcPoint[n].PositionNearToArcOfCoin;
                            Bool_Broken = true;
                            break;
                        }
                        else if (Removed1 >= 0)
                        {
                            RemovedPlayer1TokenList[Removed1].transform.position = SelectedArcPoint[n].PositionNearToArcOfCoin;
                            Bool_Broken = true;
                            break;
                        }
                        else if (Removed2 >= 0)
                        {
                            RemovedPlayer2TokenList[Removed2].transform.position = SelectedArcPoint[n].PositionNearToArcOfCoin;
                            Bool_Broken = true;
                            break;
                        }
                    }
                }
                if (Bool_Broken)
                {
                    break;
                }
            }
        }
        // Runs on every path, so the next call starts with an empty list.
        SelectedCentreToCoinDist.Clear();
    }
}
