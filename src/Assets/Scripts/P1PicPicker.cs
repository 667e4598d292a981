/*
 * Runs a horizontal picture strip that moves one 475-unit page at a time, driven by pointer swipes
 * or by the left and right slider buttons. on_star and on_end measure the pointer's horizontal
 * travel and pass it to on_swipe. on_swipe and the two slider methods each start a half-second
 * DOTween move and hand control to SwipeTime when it finishes. b_Swipe blocks new swipe input
 * while a move runs, and SwipeTime snaps the strip back onto an exact page position.
 * StrikerSelectionStart places the strip on the stored striker choice.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class P1PicPicker : MonoBehaviour
{
    public GameObject Pic_Object;
    public float start;
    public float end;
    private static P1PicPicker _instance = null;

    public Vector3 MousePos;
    /// <summary>
    /// Returns the instance that registered itself in Awake. If none exists yet, it builds a new
    /// GameObject with this component, and that object's Pic_Object is unassigned.
    /// </summary>
    public static P1PicPicker Instance
    {

        get
        {

            if (_instance == null)
            {
                _instance = new GameObject("P1PicPicker").AddComponent<P1PicPicker>();
            }
            return _instance;

        }
    }
    /// <summary>
    /// Swipe gate. It is false while a page move is running and set back to true in SwipeTime.
    /// on_star and on_end check it, but the slider methods do not.
    /// </summary>
    private bool b_Swipe;
    void Awake()
    {

        _instance = this;
        b_Swipe = true;
    }
    public void on_star()
    {
        if (b_Swipe)
        {
            start = Input.mousePosition.x;
        }
    }
    public void on_end()
    {
        if (b_Swipe)
        {
            // Example: a press at x=600 and a release at x=500 give a distance of -100. on_swipe
            // then moves to the next page to the left.
            end = Input.mousePosition.x;
            float dist = end - start;
            on_swipe(dist);
        }
    }
    public void on_swipe(float dist)
    {
        if (dist < -25)
        {
            // This passes only when the strip sits on a page boundary (0, -475, -950, …), which
            // stops a second move from starting mid-tween. C#'s % keeps the sign, so -950 % 475 is
            // 0 while -500 % 475 is -25.
            if (Mathf.Round(Pic_Object.transform.localPosition.x) % 475 == 0)
            {
                // The most negative start allowed is -2375, whose move ends at -2850. Pages
                // therefore run from 0 to -2850, which is seven stops.
                if (Pic_Object.transform.localPosition.x > -2849)
                {
                    
                        b_Swipe = false;
                        Pic_Object.transform.DOLocalMove(new Vector3(Pic_Object.transform.localPosition.x - 475.0f, 0, 0), 0.5f).OnComplete(SwipeTime);
                    
                }
            }
        }
        if (dist > 25)
        {
            if (Mathf.Round(Pic_Object.transform.localPosition.x) % 475 == 0)
            {

                // This allows a move back toward 0 only when the strip is left of the first page.
                // At x=0 a right swipe does nothing.
                if (Pic_Object.transform.localPosition.x < -1)
                {
                    
                        b_Swipe = false;
                        Pic_Object.transform.DOLocalMove(new Vector3(Pic_Object.transform.localPosition.x + 475.0f, 0, 0), 0.5f).OnComplete(SwipeTime);
                    
                }
            }
        }
    }
    /// <summary>
    /// Reads the stored striker index, moves the strip so that page n (x = -n*475) is in view, and
    /// scales child n to full size. Only indices 0 to 4 are handled, and any other value leaves the
    /// strip unchanged.
    /// </summary>
    public void StrikerSelectionStart()
    {
        if (PlayerPrefs.GetInt("StrikerSelectedNo") == 0)
        {
            this.Pic_Object.transform.localPosition = new Vector3(0 * 475, 0, 0);
            this.Pic_Object.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerSelectedNo") == 1)
        {
            this.Pic_Object.transform.localPosition = new Vector3(-1 * 475, 0, 0);
            this.Pic_Object.transform.GetChild(1).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerSelectedNo") == 2)
        {
            this.Pic_Object.transform.localPosition = new Vector3(-2 * 475, 0, 0);
            this.Pic_Object.transform.GetChild(2).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerSelectedNo") == 3)
        {
            this.Pic_Object.transform.localPosition = new Vector3(-3 * 475, 0, 0);
            this.Pic_Object.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerSelectedNo") == 4)
        {
            this.Pic_Object.transform.localPosition = new Vector3(-4 * 475, 0, 0);
            this.Pic_Object.transform.GetChild(4).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }


    }
    /// <summary>
    /// Steps one page back toward x=0, under the same boundary and first-page checks as a right
    /// swipe.
    /// </summary>
    public void on_left_slider()
    {
        if (Mathf.Round(Pic_Object.transform.localPosition.x) % 475 == 0)
        {

            if (Pic_Object.transform.localPosition.x < -1)
            {
             
                    this.b_Swipe = false;
                    Pic_Object.transform.DOLocalMove(new Vector3(Pic_Object.transform.localPosition.x + 475.0f, 0, 0), 0.5f).OnComplete(SwipeTime);
               
            }
        }
    }
    /// <summary>
    /// Steps one page further left, under the same limit of -2849 as a left swipe.
    /// </summary>
    public void on_right_slider()
    {
        if (Mathf.Round(Pic_Object.transform.localPosition.x) % 475 == 0)
        {
            if (Pic_Object.transform.localPosition.x > -2849)
            {
                
                    b_Swipe = false;
                    Pic_Object.transform.DOLocalMove(new Vector3(Pic_Object.transform.localPosition.x - 475.0f, 0, 0), 0.5f).OnComplete(SwipeTime);
                
            }
        }
    }
    private void SwipeTime()
    {
        // Rounds x to remove tween drift so that the next modulo-475 check matches exactly.
        // Assigning a Vector2 sets z to 0.
        Pic_Object.transform.localPosition = new Vector2((Mathf.Round(Pic_Object.transform.localPosition.x)), Pic_Object.transform.localPosition.y);
        b_Swipe = true;
    }
}
