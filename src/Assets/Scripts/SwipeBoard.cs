/*
 * Runs a horizontal board picker driven by pointer drags. A strip of board slots, spaced 400 local
 * units apart, slides left or right; the title shows the centered slot's name, and PlayerPrefs
 * stores its index under "BoardNo". Purchase flags for each slot live in a list of
 * LocalInventoryData. Awake loads that list from a JSON string in PlayerPrefs, or seeds the string
 * from it, and SaveLocalInventory writes it back. on_star and on_end feed on_swipe, which calls
 * on_left_slider or on_right_slider; both keep the private offset and BoardNo in step, then call
 * UpdateInventoryData, which reads BoardNo to choose the Select, Use or Lock widget. The sliders
 * step from offset, not from BoardNo, so the strip matches a saved board only after
 * BoardSelectionStart has set offset.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class SwipeBoard : MonoBehaviour
{
    /// <summary>
    /// Awake overwrites this, so Instance returns the SwipeBoard that woke most recently.
    /// </summary>
    private static SwipeBoard _instance = null;
    public static SwipeBoard Instance
    {
        get
        {

            // With no SwipeBoard awake yet, a bare one is built on a new GameObject; AddComponent
            // runs its Awake at once, but its inspector references such as Board_Object, the arrow
            // tints and the Select, Use and Lock widgets are not assigned on that object.
            if (_instance == null)
            {
                _instance = new GameObject("SwipeBoard").AddComponent<SwipeBoard>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Parent whose children 0 to 9 are the board slots in order; its local x is set to offset, so
    /// slot n sits centered when x is -400 × n, e.g. slot 3 at -1200.
    /// </summary>
    public GameObject Board_Object;
    public GameObject All_Board_purchase;
    public GameObject confirmation_Panel;
    /// <summary>
    /// Title text; each slot's display name is written as a literal in BoardSelectionStart and the
    /// two sliders rather than read from Item, so a renamed board must be changed in all three
    /// places.
    /// </summary>
    public UnityEngine.UI.Text txt_BoardName;
    /// <summary>
    /// True while the last slot (child 9, "All Boards") is still for sale. It lets a left swipe
    /// reach offset -3600 and lets BoardSelectionStart accept BoardNo 9; while false, slot 8 is the
    /// far end of travel.
    /// </summary>
    public bool Board_purchase;
    /// <summary>
    /// Two arrow tints: index 1 goes on the arrow pointing where the strip can move no further,
    /// index 0 on every other arrow, so the list needs at least two entries.
    /// </summary>
    public List<Color> DisableColorList = new List<Color>();

    /// <summary>
    /// Screen x of the pointer, in pixels, at the start of a drag; on_end subtracts it from end.
    /// </summary>
    public float start;
    public float end;

    public Vector3 MousePos;

    /// <summary>
    /// JsonUtility serializes only classes marked [Serializable], so both nested types carry the
    /// attribute to survive the round trip through PlayerPrefs.
    /// </summary>
    [System.Serializable]
    // for storing darta localy from purchase
    public class LocalInventoryData
    {
        /// <summary>
        /// Price written into Coin when the board is locked.
        /// </summary>
        public int coinCost;
        /// <summary>
        /// isPurchased and isActive together decide which of Select, Use or Lock
        /// UpdateInventoryData shows for this board.
        /// </summary>
        public bool isPurchased;
        public bool isActive;
    }
    /// <summary>
    /// JsonUtility cannot take a bare List as the root object, so the list is wrapped in this class
    /// for both writing and reading.
    /// </summary>
    [System.Serializable]
    public class LocalInventoryMain
    {
        public List<LocalInventoryData> alldata;
        /// <summary>
        /// Starts with an empty list so a freshly built wrapper never holds null; Awake and
        /// SaveLocalInventory then assign Item itself to alldata.
        /// </summary>
        public LocalInventoryMain()
        {
            alldata = new List<LocalInventoryData>();
        }
    }
    // General
    private string stringLocalInventoryPrefas = "LOCAL_INVENTORY_DATA";
    /// <summary>
    /// UpdateInventoryData turns on exactly one of Select, Use and Lock for the centered board and
    /// turns the other two off.
    /// </summary>
    public GameObject Select;
    public GameObject Use;
    public GameObject Lock;
    /// <summary>
    /// Written only in the Lock case, so in other cases it keeps the last cost shown.
    /// </summary>
    public Text Coin;
    public Text txt_purchase_msg;
    /// <summary>
    /// Indexed by board number, the same index as BoardNo and as Board_Object's children. Once
    /// saved data exists, Awake replaces this inspector list with the stored one, so later
    /// inspector edits to costs or flags no longer take effect.
    /// </summary>
    public List<LocalInventoryData> Item;
    /// <summary>
    /// Local distance between neighbouring slots; offsets run 0, -400, …, -3600 for slots 0 to 9.
    /// </summary>
    int step = 400;

    /// <summary>
    /// Current target x of Board_Object, kept a multiple of 400; its slot index is -offset / 400,
    /// e.g. -2000 gives slot 5.
    /// </summary>
    int offset;

    /// <summary>
    /// Refreshes the widgets for the saved BoardNo, then sets Board_purchase from slot 9's saved
    /// flag. It runs after UpdateInventoryData, so the value written here wins over whatever that
    /// call set. Item needs at least ten entries for the index.
    /// </summary>
    private void OnEnable()
    {
        UpdateInventoryData();
        if (Item[9].isPurchased)
        {
            Board_purchase = false;
            // An owned slot 9 is hidden, so the strip visibly ends at slot 8.
            Board_Object.transform.GetChild(9).gameObject.SetActive(false);
        }
        else
        {
            Board_purchase = true;
        }
    }

    /// <summary>
    /// Loads the saved inventory, or seeds storage from the inspector list on first run. It also
    /// claims the static instance.
    /// </summary>
    private void Awake()
    {
        _instance = this;
        // A stored non-empty string means an inventory was saved earlier.
        if (PlayerPrefs.GetString(stringLocalInventoryPrefas) != string.Empty)
        {
            LocalInventoryMain invControl = JsonUtility.FromJson<LocalInventoryMain>(PlayerPrefs.GetString(stringLocalInventoryPrefas));
            // Item now refers to the deserialized list, so its length and every flag come from
            // storage, not from the inspector.
            Item = invControl.alldata;
        }
        else
        {
            // With nothing stored, the inspector's Item list becomes the starting inventory and is
            // saved at once, so later launches read it back.
            string inventoryList = JsonUtility.ToJson(new LocalInventoryMain
            {
                alldata = Item,
            });
            PlayerPrefs.SetString(stringLocalInventoryPrefas, inventoryList);
        }
    }
    /// <summary>
    /// Saves the current Item list as JSON, so flags that callers changed on its entries are what
    /// get stored. It then refreshes the widgets so a purchase or activation shows immediately.
    /// PlayerPrefs.SetString updates Unity's in-memory store, which reaches disk on
    /// PlayerPrefs.Save or a normal quit.
    /// </summary>
    internal void SaveLocalInventory()
    {
        LocalInventoryMain invControl = new LocalInventoryMain();
        invControl.alldata = Item;
        PlayerPrefs.SetString(stringLocalInventoryPrefas, JsonUtility.ToJson(invControl));
        UpdateInventoryData();
    }
    /// <summary>
    /// Pointer-down handler; it must run for the same drag before on_end reads start.
    /// </summary>
    public void on_star()
    {
        start = Input.mousePosition.x;
    }


    /// <summary>
    /// Pointer-up handler: the signed horizontal travel goes to on_swipe, e.g. start 600 and end
    /// 520 gives -80, a leftward drag.
    /// </summary>
    public void on_end()
    {
        end = Input.mousePosition.x;

        var dist = end - start;
        on_swipe(dist);
    }

    /// <summary>
    /// Travel beyond 25 pixels either way moves one slot: negative (leftward) goes to the next
    /// board, positive to the previous. Anything from -25 to 25 counts as a tap and only refreshes
    /// the widgets. Both sliders end with their own UpdateInventoryData call, so after a move the
    /// refresh here runs a second time.
    /// </summary>
    public void on_swipe(float dist)
    {
        if (dist < -25)
        {
            on_left_slider();
        }

        else if (dist > 25)
        {
            on_right_slider();
        }

        UpdateInventoryData();
    }
    /// <summary>
    /// Snaps the strip, without tweening, to the board saved under BoardNo: it sets the title,
    /// offset and local x, and scales that slot to full size. Arrow tints are written only for
    /// slots 0, 8 and 9, the ones that can be an end of travel; for slots 1 to 7 they keep their
    /// current tint. BoardNo 9 is taken only while Board_purchase is true; in that case, and for
    /// values outside 0 to 9, nothing changes and offset keeps its value.
    /// </summary>
    public void BoardSelectionStart()
    {
        // At slot 0 a right swipe can go no further, so the right arrow takes tint index 1.
        if (PlayerPrefs.GetInt("BoardNo") == 0)
        {
            txt_BoardName.text = "Junior Star";
            offset = 0;
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                // Outside IntroScene the arrows are images three levels under GameController's
                // popup: the path through child 3 takes the right arrow's tint and the path
                // through child 2 the left arrow's, in every branch.
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[1];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }

            // Only the chosen slot is scaled to 1; other slots keep whatever scale they already
            // have.
            Board_Object.transform.localPosition = (new Vector3(0, 0, 0));
            Board_Object.transform.GetChild(0).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));

        }
        else if (PlayerPrefs.GetInt("BoardNo") == 1)
        {
            txt_BoardName.text = "Classic Star";
            // Slot 1 sits one step in: 1 × -400.
            offset = -400;
            Board_Object.transform.localPosition = (new Vector3(-400, 0, 0));
            Board_Object.transform.GetChild(1).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 2)
        {
            txt_BoardName.text = "Deluxe Galaxy Royal";
            offset = -800;
            Board_Object.transform.localPosition = (new Vector3(-800, 0, 0));
            Board_Object.transform.GetChild(2).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));

        }
        else if (PlayerPrefs.GetInt("BoardNo") == 3)
        {
            txt_BoardName.text = "Walnut Royal";
            offset = -1200;
            Board_Object.transform.localPosition = (new Vector3(-1200, 0, 0));
            Board_Object.transform.GetChild(3).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));

        }
        else if (PlayerPrefs.GetInt("BoardNo") == 4)
        {
            txt_BoardName.text = "Classic Red Ash";
            offset = -1600;
            Board_Object.transform.localPosition = (new Vector3(-1600, 0, 0));
            Board_Object.transform.GetChild(4).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 5)
        {
            txt_BoardName.text = "Geo Matrix";
            offset = -2000;
            Board_Object.transform.localPosition = (new Vector3(-2000, 0, 0));
            Board_Object.transform.GetChild(5).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 6)
        {
            txt_BoardName.text = "Funky Star";
            offset = -2400;
            Board_Object.transform.localPosition = (new Vector3(-2400, 0, 0)); 
            Board_Object.transform.GetChild(6).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 7)
        {
            txt_BoardName.text = "Classic Army Stud";
            offset = -2800;
            Board_Object.transform.localPosition = (new Vector3(-2800, 0, 0));
            Board_Object.transform.GetChild(7).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 8)
        {
            txt_BoardName.text = "The Blue Dragon";
            offset = -3200;
            Board_Object.transform.localPosition = (new Vector3(-3200, 0, 0));
            Board_Object.transform.GetChild(8).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
            // Slot 8 is the far end only once slot 9 can no longer be bought; while it can, both
            // arrows keep tint index 0.
            if (Board_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                }
            }
            else
            {
                // Slot 9 is not reachable, so the left arrow takes tint index 1.
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[1];
                }
            }
        }
        else if (PlayerPrefs.GetInt("BoardNo") == 9 && Board_purchase)
        {
            // Reached only with BoardNo 9 and Board_purchase true; slot 9 is then the far end, so
            // the left arrow takes tint index 1.
            txt_BoardName.text = "All Boards";
            offset = -3600;
            Board_Object.transform.localPosition = (new Vector3(-3600, 0, 0));
            Board_Object.transform.GetChild(9).gameObject.transform.localScale = (new Vector3(1.0f, 1.0f, 1.0f));
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[1];
            }
        }
    }
    /// <summary>
    /// Moves one slot toward higher board numbers by lowering offset 400, e.g. -800 to -1200 moves
    /// from slot 2 to slot 3. Each branch below sets the title, shrinks the previous slot to 0.75
    /// and grows the new one to 1 over 0.2 s, re-tints the arrows and stores the new index in
    /// BoardNo, in time for the UpdateInventoryData call at the end to read it.
    /// </summary>
    public void on_left_slider()
    {
        // The floor is -3600 while slot 9 is for sale and -3200 after. At the floor offset is left
        // unchanged, so the tween and the matching branch run again and re-apply the same slot.
        if (Board_purchase)
        {
            if (offset != -3600)
            {
                offset = offset - step;
            }
        }
        else
        {
            if (offset != -3200)
            {
                offset = offset - step;
            }
        }

        // The strip tweens over 0.5 s; false leaves DOTween's snapping to whole units off.
        Board_Object.transform.DOLocalMove(new Vector3(offset, 0, 0), .5f, false);

        // Slot 1 is reached from slot 0, so child 0 shrinks; neither arrow is at an end here.
        if (offset == -400)
        {
            txt_BoardName.text = "Classic Star";
            Board_Object.transform.GetChild(0).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(1).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            // BoardNo is written inside each branch, so it changes only when offset matches a
            // known slot.
            PlayerPrefs.SetInt("BoardNo", 1);
        }
        else if (offset == -800)
        {
            // Slot 2 (-800 / -400), entered from slot 1.
            txt_BoardName.text = "Deluxe Galaxy Royal";
            Board_Object.transform.GetChild(1).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(2).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 2);
        }
        else if (offset == -1200)
        {
            // Slot 3, entered from slot 2; the middle slots all give both arrows tint index 0.
            txt_BoardName.text = "Walnut Royal";
            Board_Object.transform.GetChild(2).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(3).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 3);
        }
        else if (offset == -1600)
        {
            // Slot 4 (-1600 / -400), entered from slot 3.
            txt_BoardName.text = "Classic Red Ash";
            Board_Object.transform.GetChild(3).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(4).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 4);
        }
        else if (offset == -2000)
        {
            // Slot 5, entered from slot 4.
            txt_BoardName.text = "Geo Matrix";
            Board_Object.transform.GetChild(4).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(5).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 5);
        }

        else if (offset == -2400)
        {
            // Slot 6 (-2400 / -400), entered from slot 5.
            txt_BoardName.text = "Funky Star";
            Board_Object.transform.GetChild(5).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(6).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 6);
        }
        else if (offset == -2800)
        {
            // Slot 7, entered from slot 6.
            txt_BoardName.text = "Classic Army Stud";
            Board_Object.transform.GetChild(6).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(7).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 7);
        }
        else if (offset == -3200)
        {

            // Slot 8 is the left end only when slot 9 is not for sale; with Board_purchase true, a
            // further left swipe reaches -3600.
            txt_BoardName.text = "The Blue Dragon";
            Board_Object.transform.GetChild(7).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(8).gameObject.transform.DOScale(1, .2f);
            if (Board_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                }
            }
            else
            {
                // Here the floor check above held offset at -3200, so this slot is the last one
                // and the left arrow takes tint index 1.
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[1];
                }
            }
            PlayerPrefs.SetInt("BoardNo", 8);
        }
        else if (offset == -3600)
        {
            // Slot 9 is reached only while Board_purchase is true, since otherwise the floor check
            // stops at -3200.
            txt_BoardName.text = "All Boards";
            Board_Object.transform.GetChild(8).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(9).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[1];
            }
            PlayerPrefs.SetInt("BoardNo", 9);
        }
        // Reads the BoardNo just stored to choose the Select, Use or Lock widget.
        UpdateInventoryData();
    }

    /// <summary>
    /// Steps back one slot by raising offset 400, e.g. -1200 to -800 moves from slot 3 to slot 2,
    /// and stops at 0. At 0, offset stays put and the offset == 0 branch runs again. Each branch
    /// mirrors on_left_slider: the slot to the right shrinks to 0.75, the new one grows to 1, and
    /// BoardNo takes the new index.
    /// </summary>
    public void on_right_slider()
    {
        if (offset != 0)
        {
            offset = offset + step;
        }
        // The strip tweens over 1 s here, against 0.5 s for a left swipe.
        Board_Object.transform.DOLocalMove(new Vector3(offset, 0, 0), 1, false);

        // Back from slot 9 to slot 8; the left arrow takes the end tint only when slot 9 can no
        // longer be bought.
        if (offset == -3200)
        {
            txt_BoardName.text = "The Blue Dragon";
            Board_Object.transform.GetChild(9).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(8).gameObject.transform.DOScale(1, .2f);
            PlayerPrefs.SetInt("BoardNo", 8);
            if (Board_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[0];
                }
            }
            else
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }
                else
                {
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                        GetComponent<Image>().color = DisableColorList[1];
                }
            }

        }
        else if (offset == -2800)
        {
            // Slot 7, entered from slot 8, so child 8 shrinks.
            txt_BoardName.text = "Classic Army Stud";
            Board_Object.transform.GetChild(8).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(7).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 7);
        }
        else if (offset == -2400)
        {
            // Slot 6 (-2400 / -400), entered from slot 7.
            txt_BoardName.text = "Funky Star";
            Board_Object.transform.GetChild(7).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(6).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 6);
        }
        else if (offset == -2000)
        {
            // Slot 5, entered from slot 6.
            txt_BoardName.text = "Geo Matrix";
            Board_Object.transform.GetChild(6).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(5).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 5);
        }
        else if (offset == -1600)
        {
            // Slot 4, entered from slot 5.
            txt_BoardName.text = "Classic Red Ash";
            Board_Object.transform.GetChild(5).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(4).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 4);
        }
        else if (offset == -1200)
        {
            // Slot 3 (-1200 / -400), entered from slot 4.
            txt_BoardName.text = "Walnut Royal";
            Board_Object.transform.GetChild(4).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(3).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 3);
        }

        else if (offset == -800)
        {
            // Slot 2, entered from slot 3.
            txt_BoardName.text = "Deluxe Galaxy Royal";
            Board_Object.transform.GetChild(3).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(2).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 2);
        }
        else if (offset == -400)
        {
            // Slot 1, entered from slot 2; both arrows keep tint index 0.
            txt_BoardName.text = "Classic Star";
            Board_Object.transform.GetChild(2).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(1).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 1);
        }
        else if (offset == 0)
        {
            // Slot 0 is the right end, so the right arrow takes tint index 1 and child 1 shrinks.
            txt_BoardName.text = "Junior Star";
            Board_Object.transform.GetChild(1).gameObject.transform.DOScale(.75f, .2f);
            Board_Object.transform.GetChild(0).gameObject.transform.DOScale(1, .2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_BoardSelectionPanel_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                IntroScript.Instance.img_BoardSelectionPanel_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }
            else
            {
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[1];
                GameController.Instance.BoardSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetChild(0).gameObject.transform.
                    GetComponent<Image>().color = DisableColorList[0];
            }
            PlayerPrefs.SetInt("BoardNo", 0);
        }
        // Reads the BoardNo just stored to choose the Select, Use or Lock widget.
        UpdateInventoryData();
    }

    /// <summary>
    /// Shows one of Select, Use or Lock for the slot stored in BoardNo, then checks whether every
    /// board but the last is bought. BoardNo must be a valid index into Item; a missing key reads
    /// as 0, which selects the first board.
    /// </summary>
    public void UpdateInventoryData()
    {
        var No = PlayerPrefs.GetInt("BoardNo");
        // Bought and active: Select is shown and the board is recorded as BoardSelectedNo.
        if (Item[No].isPurchased && Item[No].isActive)
        {
            PlayerPrefs.SetInt("BoardSelectedNo", No);
            Select.SetActive(true);
            Use.SetActive(false);
            Lock.SetActive(false);
        }
        else if (Item[No].isPurchased && !Item[No].isActive)
        {
            // Bought but not active also records BoardSelectedNo, with Use shown instead.
            PlayerPrefs.SetInt("BoardSelectedNo", No);
            Select.SetActive(false);
            Use.SetActive(true);
            Lock.SetActive(false);
        }
        else if (!Item[No].isPurchased && !Item[No].isActive)
        {
            // Neither bought nor active: Lock is shown with the entry's price, and BoardSelectedNo
            // keeps its previous value.
            Select.SetActive(false);
            Use.SetActive(false);
            Lock.SetActive(true);
            Coin.text = Item[No].coinCost.ToString();
        }
        else
        {
            // The remaining case, active but not bought, shows Select without touching
            // BoardSelectedNo.
            Select.SetActive(true);
            Use.SetActive(false);
            Lock.SetActive(false);
        }
        // status stays true only if every entry except the last is purchased; the loop stops at
        // the first unbought one. With ten entries it checks indices 0 to 8, and with a single
        // entry it runs zero times, leaving status true.
        bool status = true;
        for (int i = 0; i < (Item.Count - 1); i++)
        {
            if (!Item[i].isPurchased)
            {
                status = false;
                break;
            }
        }
        // Child 9 is hidden once all the other boards are owned and shown otherwise, re-evaluated
        // on every refresh.
        Board_Object.transform.GetChild(9).gameObject.SetActive(status ? false : true);
        // This method only ever clears Board_purchase; OnEnable is where it becomes true.
        if (status)
        {
            Board_purchase = false;
        }
    }
}
