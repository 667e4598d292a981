/*
 * Runs a horizontal coin picker: a container is tweened with DOTween between five slots at local x
 * = 0, -400, -800, -1200 and -1600, and the slot index 0 to 4 is saved to PlayerPrefs under
 * "CoinNo". A press/release pair (on_star, then on_end) measures horizontal pointer travel and
 * passes it to on_swipe, while on_left_slider and on_right_slider step one slot with no distance
 * check. CoinSelectionStart restores the saved slot by snapping the container into place. Every
 * step reads the container's current local x, so that position is the only record of the current
 * slot that all entry points share.
 */
using DG.Tweening;
using UnityEngine;

public class SwipeCoin : MonoBehaviour
{
    /// <summary>
    /// Backing field for Instance; Awake overwrites it with the scene component.
    /// </summary>
    static SwipeCoin _instance = null;


    public static SwipeCoin Instance
    {

        // If nothing has set the instance yet, a new GameObject carrying this component is
        // created; a scene SwipeCoin that wakes later replaces it.
        get
        {
            if (null == _instance)
            {
                _instance = new GameObject("SwipeCoin").AddComponent<SwipeCoin>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Container moved along x; its children 0 to 4 are the coins, and the centred one is scaled to
    /// 1 while the one it replaces goes to 0.75.
    /// </summary>
    public GameObject Coin_Object;


    /// <summary>
    /// The last SwipeCoin to wake becomes the instance.
    /// </summary>
    private void Awake()
    {
        _instance = this;
    }
    /// <summary>
    /// Screen-space pixel x values from Input.mousePosition: start is written by on_star and end by
    /// on_end.
    /// </summary>
    public float start, end;
    public Vector3 MousePos;

    /// <summary>
    /// Must run before on_end; otherwise on_end measures from whatever start value was left over.
    /// </summary>
    public void on_star()
    {
        start = Input.mousePosition.x;
    }

    public void on_end()
    {
        end = Input.mousePosition.x;

        // Example: a press at x=300 and release at 250 gives -50, a left swipe; a release at 310
        // gives 10, inside the ±25 dead zone, so nothing moves.
        float dist = end - start;
        on_swipe(dist);
    }

    public void on_swipe(float dist)
    {
        // Moving the pointer left shifts the container 400 units left, revealing the next higher
        // coin index.
        if (dist < -25)
        {
            // Each slot matches within ±50 of its rest position. The windows never overlap, so at
            // most one branch runs. A position between windows, such as -200 partway through a
            // tween, matches none, so a swipe during most of an animation is ignored.
            if (Coin_Object.transform.localPosition.x >= -50)
            {
                if (Coin_Object.transform.localPosition.x <= 50)
                {
                    // A 0.5 second tween with snapping off. The old coin shrinks and the new one
                    // grows over the same duration.
                    Coin_Object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(0).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(1.000f, 0.500f);
                    // The index is saved as soon as the tween starts, not when it finishes.
                    PlayerPrefs.SetInt("CoinNo", 1);
                    return;
                }
            }
            if (Coin_Object.transform.localPosition.x <= -350)
            {
                if (Coin_Object.transform.localPosition.x >= -450)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 2);
                    return;
                }
            }
            if (Coin_Object.transform.localPosition.x <= -750)
            {
                if (Coin_Object.transform.localPosition.x >= -850)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 3);
                    return;
                }
            }
            // This is the last left step. At -1600 no left branch matches, so slot 4 is the end of
            // the row.
            if (Coin_Object.transform.localPosition.x <= -1150)
            {

                if (Coin_Object.transform.localPosition.x >= -1250)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-1600, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(4).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 4);
                    return;
                }
            }
        }
        // A distance above 25 moves back toward slot 0. Distances from -25 to 25 fall through both
        // branches and do nothing.
        if (dist > 25)
        {
            // Right steps are checked from the far end: slot 4 to 3, 3 to 2, 2 to 1, then 1 to 0.
            // At x=0 none match, so slot 0 is the other end.
            if (Coin_Object.transform.localPosition.x <= -1550)
            {
                if (Coin_Object.transform.localPosition.x >= -1650)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(4).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 3);
                    return;
                }
            }

            if (Coin_Object.transform.localPosition.x <= -1150)
            {
                if (Coin_Object.transform.localPosition.x >= -1250)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 2);
                    return;
                }
            }
            if (Coin_Object.transform.localPosition.x <= -750)
            {
                if (Coin_Object.transform.localPosition.x >= -850)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 1);
                    return;
                }
            }
            if (Coin_Object.transform.localPosition.x <= -350)
            {
                if (Coin_Object.transform.localPosition.x >= -450)
                {
                    Coin_Object.transform.DOLocalMove(new Vector3(0, 0, 0), 0.500f, false);
                    Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(0.750f, 0.500f);
                    Coin_Object.transform.GetChild(0).gameObject.transform.DOScale(1.000f, 0.500f);
                    PlayerPrefs.SetInt("CoinNo", 0);
                    return;
                }
            }
        }

    }

    /// <summary>
    /// Snaps instantly without a tween. GetInt returns 0 when the key is missing, so a first run
    /// shows slot 0. Only the selected child's scale is set; the others keep their existing scale.
    /// A stored value outside 0 to 4 leaves the container where it is.
    /// </summary>
    public void CoinSelectionStart()
    {
        // The key is read again in each branch; the branches are exclusive, so at most one
        // position is applied.
        if(PlayerPrefs.GetInt("CoinNo") == 0)
        {
            Coin_Object.transform.localPosition = new Vector3(0, 0, 0);
            Coin_Object.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1,1,1);
        }
        else if(PlayerPrefs.GetInt("CoinNo") == 1)
        {
            Coin_Object.transform.localPosition = new Vector3(-400, 0, 0);
            Coin_Object.transform.GetChild(1).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("CoinNo") == 2)
        {
            Coin_Object.transform.localPosition = new Vector3(-800, 0, 0);
            Coin_Object.transform.GetChild(2).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("CoinNo") == 3)
        {
            Coin_Object.transform.localPosition = new Vector3(-1200, 0, 0);
            Coin_Object.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("CoinNo") == 4)
        {
            Coin_Object.transform.localPosition = new Vector3(-1600, 0, 0);
            Coin_Object.transform.GetChild(4).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }

    }

    /// <summary>
    /// Same stepping as the left-swipe branch, with no distance threshold. Example: at x=-400 the
    /// container tweens to -800, child 1 shrinks, child 2 grows, and 2 is saved.
    /// </summary>
    public void on_left_slider()
    {
        if (Coin_Object.transform.localPosition.x >= -50)
        {
            if (Coin_Object.transform.localPosition.x <= 50)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(0).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 1);
                return;
            }
        }
        if (Coin_Object.transform.localPosition.x <= -350)
        {
            if (Coin_Object.transform.localPosition.x >= -450)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 2);
                return;
            }
        }
        if (Coin_Object.transform.localPosition.x <= -750)
        {
            if (Coin_Object.transform.localPosition.x >= -850)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 3);
                return;
            }
        }
        // At -1600 nothing matches, so pressing again at the last coin does nothing.
        if (Coin_Object.transform.localPosition.x <= -1150)
        {

            if (Coin_Object.transform.localPosition.x >= -1250)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-1600, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(4).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 4);
                return;
            }
        }
    }

    /// <summary>
    /// Mirror of the right-swipe branch. Each press moves one slot toward x=0 and saves the lower
    /// index.
    /// </summary>
    public void on_right_slider()
    {
        // From slot 4 at -1600 the container returns to -1200 and index 3 is saved.
        if (Coin_Object.transform.localPosition.x <= -1550)
        {
            if (Coin_Object.transform.localPosition.x >= -1650)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(4).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 3);
                return;
            }
        }

        if (Coin_Object.transform.localPosition.x <= -1150)
        {
            if (Coin_Object.transform.localPosition.x >= -1250)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(3).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 2);
                return;
            }
        }
        if (Coin_Object.transform.localPosition.x <= -750)
        {
            if (Coin_Object.transform.localPosition.x >= -850)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(2).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 1);
                return;
            }
        }
        // The final step lands at x=0 with child 0 at full scale. A further press at x=0 matches
        // no window and is ignored.
        if (Coin_Object.transform.localPosition.x <= -350)
        {
            if (Coin_Object.transform.localPosition.x >= -450)
            {
                Coin_Object.transform.DOLocalMove(new Vector3(0, 0, 0), 0.500f, false);
                Coin_Object.transform.GetChild(1).gameObject.transform.DOScale(0.750f, 0.500f);
                Coin_Object.transform.GetChild(0).gameObject.transform.DOScale(1.000f, 0.500f);
                PlayerPrefs.SetInt("CoinNo", 0);
                return;
            }
        }
    }
}
