/*
 * Runs a five-item horizontal carousel by sliding the container `_object` along its local x in
 * 400-unit steps: x = 0, -400, -800, -1200 and -1600 stand for items 0 to 4. Input comes from a
 * mouse swipe (on_star, then on_end, then on_swipe) or from the on_left_slider and on_right_slider
 * buttons. Each step reads the container's current x, tweens it one stop over, shrinks the
 * outgoing child to 0.75, grows the incoming one to 1, moves the Outline highlight and saves the
 * new index under PlayerPrefs "CarpetNo". CarpetSelectionStart reads that saved index back and
 * lays out the same state at once, without tweens.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class swipe : MonoBehaviour
{
    /// <summary>
    /// Container whose children 0 to 4 are the items; each of those five needs an Outline
    /// component, since every branch calls GetChild and GetComponent&lt;Outline&gt; on them
    /// directly.
    /// </summary>
    public GameObject _object;
    /// <summary>
    /// Screen-space mouse x in pixels, recorded at press (start) and release (end); only their
    /// difference is used.
    /// </summary>
    public float start,end;
    public Vector3 MousePos;
    /// <summary>
    /// Lazily built singleton: if no instance exists yet, a new GameObject named "swipe" is created
    /// with this component added, so the getter never returns null.
    /// </summary>
    public static swipe Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("swipe").AddComponent<swipe>();
            }
            return _instance;
        }
    }
    private void Awake()
    {
        // Whichever instance wakes last overwrites the static reference, so with several in a
        // scene Instance points at the most recent one.
        _instance = this;
    }
    /// <summary>
    /// Must run before on_end, which subtracts this stored value; without it start keeps its
    /// previous value (0 on first use).
    /// </summary>
    public void on_star()
    {
        start = Input.mousePosition.x;
      
    }

    public void on_end() 
    {
        end = Input.mousePosition.x;
        // Negative when the pointer moved left. Example: pressed at x 600, released at 540, so
        // dist = -60.
        float dist = end - start;
        on_swipe(dist);
    }
    /// <summary>
    /// Decides direction from the sign of dist and the current stop from the container's x. Drags
    /// of 25 pixels or less either way do nothing, so taps are not read as swipes.
    /// </summary>
    public void on_swipe(float dist)
    {
        // A leftward drag advances to the next item, moving the container further negative.
        // Example: dist -60 with the container at -400 matches the second branch, tweens to -800
        // and saves CarpetNo 2.
        if (dist<-25)
        {
            // Each stop is accepted within ±50 of its exact value, so small offsets still match.
            // If a new input comes while the 0.5 s tween is between windows, no branch matches and
            // the input is ignored.
            if (_object.transform.localPosition.x >= -50 && _object.transform.localPosition.x <= 50)
            {
                // DOTween animates the move over 0.5 seconds; the branch checks use the position
                // as it stands at call time, not the tween's target.
                _object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.5f);
                _object.transform.GetChild(0).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.5f);
                // Only the old and new items have their Outline toggled here, so the highlight
                // stays correct only if exactly one item was outlined before; CarpetSelectionStart
                // sets up that state.
                _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
                // The index saved equals the container's target x divided by -400: here -400 gives
                // 1.
                PlayerPrefs.SetInt("CarpetNo", 1);
            }
            else if (_object.transform.localPosition.x <= -350 && _object.transform.localPosition.x >= -450)
            {
                _object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.5f);
                _object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 2);
            }
            else if (_object.transform.localPosition.x <= -750 && _object.transform.localPosition.x >= -850)
            {
                _object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.5f);
                _object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 3);
            }
            else if (_object.transform.localPosition.x <= -1150 && _object.transform.localPosition.x >= -1250)
            {
                // Last forward step. At -1600 no branch in this block matches, so a further
                // leftward swipe leaves item 4 selected.
                _object.transform.DOLocalMove(new Vector3(-1600, 0, 0), 0.5f);
                _object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(4).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 4);
            }
        }

        // A rightward drag goes back one item. The branches are checked from the last stop down,
        // so each window matches only one branch.
        if (dist >25)
        {
            // Container at -1600 (item 4) returns to -1200 and saves index 3.
            if (_object.transform.localPosition.x <= -1550 && _object.transform.localPosition.x >= -1650)
            {
                _object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.5f);
                _object.transform.GetChild(4).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 3);
            }
            else if (_object.transform.localPosition.x <= -1150 && _object.transform.localPosition.x >= -1250)
            {
                _object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.5f);
                _object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 2);
            }
            else if (_object.transform.localPosition.x <= -750 && _object.transform.localPosition.x >= -850)
            {
                _object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.5f);
                _object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 1);
            }
            else if (_object.transform.localPosition.x <= -350 && _object.transform.localPosition.x >= -450)
            {
                // First stop reached. At x 0 no branch in this block matches, so rightward swipes
                // stop at item 0.
                _object.transform.DOLocalMove(new Vector3(0, 0, 0), 0.5f);
                _object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.5f);
                _object.transform.GetChild(0).gameObject.transform.DOScale(1f, 0.5f);
                _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = true;
                _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
                PlayerPrefs.SetInt("CarpetNo", 0);
            }
           
        }
    }
    /// <summary>
    /// Rebuilds the carousel from the saved index without animation, for when the selection screen
    /// opens. Indices other than 0 to 4 match no branch and leave the layout as it is.
    /// </summary>
    public void CarpetSelectionStart()
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been set, so a first run shows item
        // 0.
        if(PlayerPrefs.GetInt("CarpetNo") == 0)
        {
            // Same position rule as the swipes: x = -400 × index, here index 0.
            _object.transform.localPosition = new Vector3(0, 0, 0);
            // Only the selected item's scale is set to 1; the others keep their current scale, so
            // their 0.75 size has to come from the scene or from earlier tweens.
            _object.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1, 1, 1);
            // All five Outline flags are set, the selected one on and the rest off, so the
            // single-highlight state the step methods rely on holds afterwards.
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("CarpetNo") == 1)
        {
            // Index 1 maps to x -400.
            _object.transform.localPosition = new Vector3(-400, 0, 0);
            _object.transform.GetChild(1).gameObject.transform.localScale = new Vector3(1, 1, 1);
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("CarpetNo") == 2)
        {
            // Index 2 maps to x -800.
            _object.transform.localPosition = new Vector3(-800, 0, 0);
            _object.transform.GetChild(2).gameObject.transform.localScale = new Vector3(1, 1, 1);
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("CarpetNo") == 3)
        {
            // Index 3 maps to x -1200.
            _object.transform.localPosition = new Vector3(-1200, 0, 0);
            _object.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1, 1, 1);
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("CarpetNo") == 4)
        {
            // Index 4 maps to x -1600, the last stop the step methods accept.
            _object.transform.localPosition = new Vector3(-1600, 0, 0);
            _object.transform.GetChild(4).gameObject.transform.localScale = new Vector3(1, 1, 1);
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
        }
    }
    /// <summary>
    /// Button version of a leftward swipe: it repeats the dist &lt; -25 block of on_swipe with no
    /// distance check. Any change to the stops, windows or scales has to be made in both places.
    /// </summary>
    public void on_left_slider() {
        // Container at about 0 (item 0) moves to -400 and saves index 1; at -1600 nothing matches
        // and the call does nothing.
        if (_object.transform.localPosition.x >= -50 && _object.transform.localPosition.x <= 50)
        {
            _object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.5f);
            _object.transform.GetChild(0).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 1);
        }
        else if (_object.transform.localPosition.x <= -350 && _object.transform.localPosition.x >= -450)
        {
            _object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.5f);
            _object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 2);
        }
        else if (_object.transform.localPosition.x <= -750 && _object.transform.localPosition.x >= -850)
        {
            _object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.5f);
            _object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 3);
        }
        else if (_object.transform.localPosition.x <= -1150 && _object.transform.localPosition.x >= -1250)
        {
            _object.transform.DOLocalMove(new Vector3(-1600, 0, 0), 0.5f);
            _object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(4).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 4);
        }
    }
    /// <summary>
    /// Button version of a rightward swipe, matching the dist &gt; 25 block of on_swipe step for
    /// step; at x 0 no branch matches.
    /// </summary>
    public void on_right_slider() {
        if (_object.transform.localPosition.x <= -1550 && _object.transform.localPosition.x >= -1650)
        {
            _object.transform.DOLocalMove(new Vector3(-1200, 0, 0), 0.5f);
            _object.transform.GetChild(4).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(4).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 3);
        }
        else if (_object.transform.localPosition.x <= -1150 && _object.transform.localPosition.x >= -1250)
        {
            _object.transform.DOLocalMove(new Vector3(-800, 0, 0), 0.5f);
            _object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(3).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 2);
        }
        else if (_object.transform.localPosition.x <= -750 && _object.transform.localPosition.x >= -850)
        {
            _object.transform.DOLocalMove(new Vector3(-400, 0, 0), 0.5f);
            _object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(2).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 1);
        }
        else if (_object.transform.localPosition.x <= -350 && _object.transform.localPosition.x >= -450)
        {
            // From -400 back to 0: item 1 shrinks to 0.75, item 0 grows to 1 and index 0 is saved.
            _object.transform.DOLocalMove(new Vector3(0, 0, 0), 0.5f);
            _object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.5f);
            _object.transform.GetChild(0).gameObject.transform.DOScale(1f, 0.5f);
            _object.transform.GetChild(0).gameObject.transform.GetComponent<Outline>().enabled = true;
            _object.transform.GetChild(1).gameObject.transform.GetComponent<Outline>().enabled = false;
            PlayerPrefs.SetInt("CarpetNo", 0);
        }
    }
    /// <summary>
    /// Backing field for Instance, set either by Awake or by the getter's lazy creation.
    /// </summary>
    private static swipe _instance = null;
}
