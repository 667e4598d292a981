/*
 * Handles the computer's shot and some turn-dependent HUD layout for GameController, driven by the
 * striker's position and by timed Invoke calls. SetAimersForComp sphere-casts along the striker's
 * forward axis and sizes the aim line (Aimer1), places the contact marker (Striker_Direction) and
 * attaches a second guide (Aimer2) to a struck coin. LastOption builds CompForce from the
 * striker's yaw and schedules CompStrikerForce one second later, which fires the striker, wipes
 * the coin-selection state and schedules SetStrikerToInitial three seconds after that.
 * ScorePatchBlinking and SliderPos read the striker's z, rounded to one decimal, and act only at
 * ±3.8, leaving the UI unchanged anywhere else.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;
using System;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Static, so a single value is shared by every GameController instance.
    /// </summary>
    static GameController _instance = null;

    private void ScorePatchBlinking()
    {
        // Rounding to one decimal lets a striker resting at, say, -3.7996 match -3.8 exactly; a
        // striker between the two baselines matches neither branch and leaves both borders as they
        // were.
        Strikerz = Mathf.Round(Striker.transform.localPosition.z * 10f) / 10f;
        if (Strikerz == -3.8f)
        {
            Patch1_Border.transform.gameObject.SetActive(true);
            // Both scene names get the same result, and in any other scene Patch2_Border is left
            // untouched while Patch1_Border is still shown.
            if (SceneManager.GetActiveScene().name == "LocalModeScene")
            {
                Patch2_Border.transform.gameObject.SetActive(false);
            }
            else if (SceneManager.GetActiveScene().name == "GameScene")
            {
                Patch2_Border.transform.gameObject.SetActive(false);
            }
        }
        else if (Strikerz == 3.8f)
        {
            Patch2_Border.transform.gameObject.SetActive(true);
            if (SceneManager.GetActiveScene().name == "LocalModeScene")
            {
                Patch1_Border.transform.gameObject.SetActive(false);
            }
            else if (SceneManager.GetActiveScene().name == "GameScene")
            {
                Patch1_Border.transform.gameObject.SetActive(false);
            }
        }
    }

    private void SliderPos()
    {
        // Applies only in local mode with the Orientation preference set to 1; otherwise the HUD
        // keeps whatever layout it already had.
        if (GameManager.Instance.b_LocalMode && PlayerPrefs.GetInt("Orientation") == 1)
        {

            // Unlike ScorePatchBlinking, this reads the world z rather than the local z, so the
            // two methods agree only while the striker's parent does not move it along z.
            Strikerz = Mathf.Round(Striker.transform.position.z * 10f) / 10f;
            if (Strikerz == 3.8f)
            {
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0.5f);
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0.5f);
                SliderController.Instance.MainSlider.transform.eulerAngles = new Vector3(0, 0, 90);
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(-55, 60, 0);


                // Turning both patches 180° keeps them readable from the far side of the device.
                Patch2.transform.eulerAngles = new Vector3(0, 0, 180);
                Patch1.transform.eulerAngles = new Vector3(0, 0, 180);

                btn_setting.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
                btn_setting.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);


                Patch1.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0);
                Patch1.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0);

                Patch2.transform.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
                Patch2.transform.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);

                Patch2.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-70, 40);
                Patch1.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(70, 40);

                btn_setting.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(30f, -30f);

            }
            else if (Strikerz == -3.8f)
            {
                // Mirror image of the 3.8 branch: slider on the left edge, patches along the top
                // corners, settings button at the bottom right.
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 0.5f);
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 0.5f);
                SliderController.Instance.MainSlider.transform.eulerAngles = new Vector3(0, 0, -90);
                SliderController.Instance.MainSlider.transform.GetComponent<RectTransform>().anchoredPosition = new Vector3(55, -60, 0);


                Patch2.transform.eulerAngles = new Vector3(0, 0, 0);
                Patch1.transform.eulerAngles = new Vector3(0, 0, 0);
                Patch1.transform.GetComponent<RectTransform>().anchorMin = new Vector2(0, 1);
                Patch1.transform.GetComponent<RectTransform>().anchorMax = new Vector2(0, 1);

                Patch2.transform.GetComponent<RectTransform>().anchorMin = new Vector2(1, 1);
                Patch2.transform.GetComponent<RectTransform>().anchorMax = new Vector2(1, 1);

                btn_setting.transform.GetComponent<RectTransform>().anchorMin = new Vector2(1, 0);
                btn_setting.transform.GetComponent<RectTransform>().anchorMax = new Vector2(1, 0);


                Patch2.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-70, -40);
                Patch1.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(70, -40);

                btn_setting.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(-30f, 30f);
            }

        }
    }



    private void TimePassInvoke()
    {
        CheckOuterBoardTouchCondition = false;
    }

    /// <summary>
    /// Runs through Invoke by its string name, so renaming it breaks LastOption's scheduled call
    /// without a compile error.
    /// </summary>
    void CompStrikerForce()
    {

        board_UpperPlane.SetActive(true);
        Aimer1.SetActive(false);
        Striker_Direction.SetActive(false);
        Aimer2.SetActive(false);
        // SelectedCoins1 must be read before it is cleared below; when it is empty, the striker
        // keeps the yaw LastOption gave it.
        if (SelectedCoins1.Count > 0)
        {
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, SelectedCoins1[0].StructAngle3, Striker.transform.eulerAngles.z);
        }
        // AddForce with a plain Vector3 acts in world space, so the yaw set just above does not
        // change where CompForce pushes.
        Striker.transform.GetComponent<Rigidbody>().AddForce(CompForce);
        SelectedCoins2.Clear();
        SelectedCoins1.Clear();
        SelectedCoins.Clear();
        // The large distance and the cleared lists reset the selection state so the next turn
        // starts fresh.
        CoinToNetDistance = 1000f;
        StopRotation = true;
        Striker_coll = false;
        // Captured after the yaw change so the arrow starts from the angle the striker was
        // actually fired at.
        ArrowInitialAngle = Striker.transform.eulerAngles.y;
        XDifference = 0f;
        YDifference = 0f;
        Selected_Coin = null;
        Invoke("SetStrikerToInitial", 3f);
    }

    void SetAimersForComp()
    {
        Aimer1.SetActive(true);
        Striker_Direction.SetActive(true);
        // The mask hits every layer except layer 9, so objects on that layer never stop the aim
        // line.
        int mask = ~(1 << 9);
        // The cast sphere has the striker's radius, so the hit point is where the striker's edge
        // would first touch something, and the result is kept in the shared hit field.
        if (Physics.SphereCast(Striker.transform.position, Striker_Diameter / 2, Striker.transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity, mask))
        {
            float Distance = Vector3.Distance(hit.point, Striker.transform.position);
            Debug.Log("Hit Point  : " + hit.collider.name);
            if (!hit.collider.name.Contains("Coin"))
            {

                // Pulling back by the striker's radius puts the marker at the striker's centre at
                // impact; with Distance 5 and diameter 1 the marker sits at local z 4.5, and the
                // aim line below is 4.5 long and centred at 2.25.
                Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, Distance - Striker_Diameter / 2);
                Aimer1.transform.localScale = new Vector3(Aimer1.transform.localScale.x, Distance - Striker_Diameter / 2, Aimer1.transform.localScale.z);
                Aimer1.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Distance - Striker_Diameter / 2) / 2);
            }
            else
            {
                Vector3 CoinCentre = hit.collider.transform.position;

                Vector3 CoinHitPos = hit.point;

                Vector3 v4 = Vector3.zero;

                // v4 shares the coin's x and the hit's z when the coin centre lies at greater x,
                // otherwise the hit's x and the coin's z, so AD is just the z or x offset between
                // hit point and centre.
                if (CoinCentre.x - CoinHitPos.x > 0)
                {
                    v4 = new Vector3(CoinCentre.x, CoinCentre.y, CoinHitPos.z);

                }
                else
                {
                    v4 = new Vector3(CoinHitPos.x, CoinCentre.y, CoinCentre.z);

                }

                float Radius = Coin_Diameter / 2;
                float AD = Vector3.Distance(CoinCentre, v4);
                // AD/Radius above 1 makes Asin return NaN, which the IsNaN checks below catch by
                // falling back to a straight placement; for AD 0.25 and coin radius 0.5 the result
                // is 30° (in radians here).
                float AngleOfStrikerEdge = Mathf.Asin(AD / Radius);

                float Angle = Mathf.Atan2(hit.collider.transform.position.z - hit.point.z, hit.collider.transform.position.x - hit.point.x) * Mathf.Rad2Deg;

                if (CoinCentre.x - CoinHitPos.x > 0)
                {
                    float DirectionX = 0;
                    float DirectionZ = 0;
                    if (Angle > 0)
                    {
                        // Example: an edge angle of 30° with positive Angle gives 210°, so the
                        // marker sits one striker radius from the hit point in the direction
                        // (-0.866, -0.5).
                        DirectionX = hit.point.x + (Striker_Diameter / 2) * Mathf.Cos((AngleOfStrikerEdge * Mathf.Rad2Deg + 180) * Mathf.Deg2Rad);
                        DirectionZ = hit.point.z + (Striker_Diameter / 2) * Mathf.Sin((AngleOfStrikerEdge * Mathf.Rad2Deg + 180) * Mathf.Deg2Rad);
                    }
                    else
                    {
                        DirectionX = hit.point.x + (Striker_Diameter / 2) * Mathf.Cos((180f - AngleOfStrikerEdge * Mathf.Rad2Deg) * Mathf.Deg2Rad);
                        DirectionZ = hit.point.z + (Striker_Diameter / 2) * Mathf.Sin((180f - AngleOfStrikerEdge * Mathf.Rad2Deg) * Mathf.Deg2Rad);
                    }

                    if (!float.IsNaN(DirectionX))
                        Striker_Direction.transform.position = new Vector3(DirectionX, Aimer1.transform.position.y, DirectionZ);
                    else
                        Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, Distance - Striker_Diameter / 2);
                }
                else
                {
                    // Same construction for a coin whose centre is not at greater x, using ±90°
                    // offsets around the edge angle and splitting on Angle at -90°.
                    float DirectionX = 0;
                    float DirectionZ = 0;
                    if (Angle > -90f)
                    {
                        DirectionX = hit.point.x + (Striker_Diameter / 2) * Mathf.Cos((AngleOfStrikerEdge * Mathf.Rad2Deg - 90f) * Mathf.Deg2Rad);
                        DirectionZ = hit.point.z + (Striker_Diameter / 2) * Mathf.Sin((AngleOfStrikerEdge * Mathf.Rad2Deg - 90) * Mathf.Deg2Rad);
                    }
                    else
                    {
                        DirectionX = hit.point.x + (Striker_Diameter / 2) * Mathf.Cos((90f - AngleOfStrikerEdge * Mathf.Rad2Deg) * Mathf.Deg2Rad);
                        DirectionZ = hit.point.z + (Striker_Diameter / 2) * Mathf.Sin((90f - AngleOfStrikerEdge * Mathf.Rad2Deg) * Mathf.Deg2Rad);
                    }
                    if (!float.IsNaN(DirectionX))
                        Striker_Direction.transform.position = new Vector3(DirectionX, Aimer1.transform.position.y, DirectionZ);
                    else
                        Striker_Direction.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, Distance - Striker_Diameter / 2);
                }


                // The aim line is resized from the marker's final position so that it ends at the
                // marker in both the NaN and the normal case.
                float Distance1 = Vector3.Distance(Striker_Direction.transform.position, Striker.transform.position);

                Aimer1.transform.localScale = new Vector3(Aimer1.transform.localScale.x, Distance1 - Striker_Diameter / 2, Aimer1.transform.localScale.z);
                Aimer1.transform.localPosition = new Vector3(Aimer1.transform.localPosition.x, Aimer1.transform.localPosition.y, (Distance1 - Striker_Diameter / 2) / 2);
            }

            // This test is stricter than the earlier "Coin" check, so an object whose name
            // contains "Coin" but not "Coin_" gets the coin marker maths and still has Aimer2
            // hidden.
            if (hit.collider.gameObject.name.Contains("Coin_"))
            {
                float NewAngle = Mathf.Atan2(hit.collider.transform.position.z - hit.point.z, hit.collider.transform.position.x - hit.point.x) * Mathf.Rad2Deg;
                if (Aimer2 != null)
                {
                    // Aimer2 is parented first so that its local offsets below are taken in the
                    // coin's frame.
                    Aimer2.transform.SetParent(hit.collider.transform);
                    Aimer2.transform.localPosition = Vector2.zero;
                    Striker_Direction.transform.eulerAngles = new Vector3(Striker_Direction.transform.eulerAngles.x, NewAngle, Striker_Direction.transform.eulerAngles.z);
                }
                // The coin is turned to -NewAngle before Aimer2's local x offset of 0.88 is
                // applied, so that offset follows the coin's new yaw.
                hit.collider.transform.eulerAngles =
                new Vector3(0, -NewAngle, 0);
                if (Aimer2 != null)
                {
                    Aimer2.transform.eulerAngles = new Vector3(90, -90, NewAngle);
                    Aimer2.transform.localPosition = new Vector3(0.88f, Aimer2.transform.localPosition.y, Aimer2.transform.localPosition.z);
                    Aimer2.SetActive(true);
                }

            }
            else
            {
                if (Aimer2 != null)
                    Aimer2.SetActive(false);
            }
        }

    }

    /// <summary>
    /// Candidate point near a coin's edge together with its distance.
    /// </summary>
    public struct ArcPointStruct
    {
        public float Distance;
        public Vector3 PositionNearToArcOfCoin;
    }

    public struct CentreToCoinPosStruct
    {
        public GameObject StructCoin;
        public float StructCentreToCoinDist;
    }

    /// <summary>
    /// Candidate coin with its distance and the angle, index and point of the net it is paired
    /// with.
    /// </summary>
    public struct SelectCoinStruct
    {
        public GameObject StructCoin;
        public float StructDist;
        public float StructNetAngle;
        public int StructNetNo;
        public Vector3 StructNetPoint;
    }

    /// <summary>
    /// Extended candidate; CompStrikerForce uses StructAngle3 of the first SelectedCoins1 entry as
    /// the striker's firing yaw.
    /// </summary>
    public struct SelectCoinStruct1
    {
        public GameObject StructCoin;
        public float StructDist;
        public float StructNetAngle;
        public int StructNetNo;

        public float StructAngle3;
        public float StructStrikerPosition;
        public float StructAngleDifference;

    }

    void LastOption()
    {
        // The first call sets ForceCount to 1 and uses magnitude 2000; later calls with ForceCount
        // 1 use 2600, and any other value leaves CompForce as it was but still schedules the shot.
        if (ForceCount == 0)
        {
            ForceCount = 1;
            // The yaw is used as a maths angle from +x: yaw 30 gives force (1732, 0, 1000).
            Vector3 CFforce = new Vector3(Mathf.Cos(Striker.transform.eulerAngles.y * Mathf.Deg2Rad) * 2000, 0f, Mathf.Sin(Striker.transform.eulerAngles.y * Mathf.Deg2Rad) * 2000);
            // Setting yaw to 90 minus the old yaw turns the striker to match the force; 30 becomes
            // 60, whose Unity forward (0.866, 0, 0.5) points the same way as (1732, 0, 1000).
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -(Striker.transform.eulerAngles.y - 90), Striker.transform.eulerAngles.z);
            CompForce = CFforce;
        }
        else if (ForceCount == 1)
        {
            Vector3 CFforce = new Vector3(Mathf.Cos(Striker.transform.eulerAngles.y * Mathf.Deg2Rad) * 2600, 0f, Mathf.Sin(Striker.transform.eulerAngles.y * Mathf.Deg2Rad) * 2600);
            Striker.transform.eulerAngles = new Vector3(Striker.transform.eulerAngles.x, -(Striker.transform.eulerAngles.y - 90), Striker.transform.eulerAngles.z);
            CompForce = CFforce;
        }

        // The one-second delay leaves the rotated striker visible before CompStrikerForce applies
        // CompForce.
        Invoke("CompStrikerForce", 1f);
    }
}
