/*
 * Drives a horizontal striker-selection carousel. A pair of mouse x positions, taken at press and
 * release, becomes a swipe; the swipe moves a pixel offset by 400 per striker and tweens the
 * Striker_Object row to it with DOTween, writing the chosen index to PlayerPrefs under
 * "StrikerNo". Ownership state for each striker lives in the serialized Item list, which Awake
 * loads from a JSON PlayerPrefs entry (or seeds it) and SaveLocalInventory writes back. After each
 * move, UpdateInventoryData shows one of Select, Use or Lock for the current striker and records a
 * usable pick under "StrikerSelectedNo". Arrow tints go to IntroScript in the scene named
 * "IntroScene" and to GameController everywhere else.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Selection carousel whose children of Striker_Object are laid out 400 units apart, so child n
/// sits at local x = -400 * n once the row is shifted by offset.
/// </summary>
public class SwipeStriker : MonoBehaviour
{
    /// <summary>
    /// Striker_Object is the row that is moved and whose children are scaled; child 9 is the slot
    /// hidden once the earlier strikers are all owned.
    /// </summary>
    public GameObject Striker_Object,All_Striker_purchase,confirmation_Panel;
    public Text txt_strikerName;
    /// <summary>
    /// When true, a left swipe may reach offset -3600 (slot 9); when false, left movement stops at
    /// -3200 (slot 8). OnEnable and UpdateInventoryData set it, and UpdateInventoryData only ever
    /// clears it.
    /// </summary>
    public bool Striker_purchase = false;
    /// <summary>
    /// Mouse x at press and at release, in screen pixels; their difference is the swipe distance
    /// handed to on_swipe.
    /// </summary>
    public float start, end;
    public Vector3 MousePos;

    /// <summary>
    /// Set by Awake to the scene instance; the Instance getter only builds a new object when this
    /// is still null.
    /// </summary>
    private static SwipeStriker _instance = null;

    /// <summary>
    /// Exactly one of these three is switched on by UpdateInventoryData, according to the current
    /// striker's isActive and isPurchased flags.
    /// </summary>
    public GameObject Select,Use, Lock;
    public Text Coin;
    public Text txt_purchase_msg;

    /// <summary>
    /// One entry per carousel slot, indexed by the "StrikerNo" value. UpdateInventoryData reads
    /// Item[StrikerNo] and OnEnable reads Item[9], so the list needs at least ten entries, and
    /// StrikerNo must be below Count.
    /// </summary>
    public List<LocalInventoryData> Item;
    /// <summary>
    /// Per-striker record that JsonUtility can serialize because of the Serializable attribute; the
    /// whole list is stored inside LocalInventoryMain.
    /// </summary>
    [System.Serializable]
    public class LocalInventoryData
    {
        /// <summary>
        /// Price shown in the Coin text when the striker is locked.
        /// </summary>
        public int coinCost;
        /// <summary>
        /// Checked by UpdateInventoryData for the Use and Lock states and by the all-owned scan
        /// that hides slot 9.
        /// </summary>
        public bool isPurchased;
        /// <summary>
        /// An active striker shows Select, even when isPurchased is false.
        /// </summary>
        public bool isActive;
    }

    /// <summary>
    /// Wrapper that exists because JsonUtility serializes an object's fields, not a bare List, so
    /// the list is carried in the alldata field.
    /// </summary>
    [System.Serializable]
    public class LocalInventoryMain
    {
        /// <summary>
        /// Created empty by the constructor; Awake and SaveLocalInventory replace it with the Item
        /// list itself before serializing.
        /// </summary>
        public List<LocalInventoryData> alldata;
        public LocalInventoryMain()
        {
            alldata = new List<LocalInventoryData>();
        }
    }

    /// <summary>
    /// Two tints are used: index 1 goes on an arrow whose direction cannot move any further (for
    /// example the right arrow at offset 0), index 0 on an arrow that can still move.
    /// </summary>
    public List<Color> DisableColorList = new List<Color>();

    /// <summary>
    /// PlayerPrefs key that holds the JSON form of LocalInventoryMain.
    /// </summary>
    string stringLocalInventoryPrefas = "LOCAL_INVENTORY_DATA_STRIKER";

    /// <summary>
    /// Current carousel x position, always a multiple of step between -3600 and 0; slot index =
    /// -offset / 400, so -1200 means slot 3.
    /// </summary>
    int offset = 0;
    /// <summary>
    /// Distance between neighbouring strikers in the row; every slider move changes offset by this
    /// amount or leaves it unchanged.
    /// </summary>
    int step = 400;

    /// <summary>
    /// Unity calls Awake before OnEnable on the same component, so Item has already been replaced
    /// by saved data when this refresh indexes it.
    /// </summary>
    private void OnEnable()
    {
        
        UpdateInventoryData();
        // This assignment runs after UpdateInventoryData, so at enable time the purchase state of
        // slot 9 alone decides Striker_purchase, overriding the scan inside that refresh.
        if (Item[9].isPurchased)
        {
            Striker_purchase = false;
            Striker_Object.transform.GetChild(9).gameObject.SetActive(false);
        }
        else
        {
            Striker_purchase = true;
        }
    }

    /// <summary>
    /// Registers this instance for the Instance getter and loads the inventory, or seeds the store
    /// with the Inspector values the first time.
    /// </summary>
    private void Awake()
    {
        _instance = this;

        // PlayerPrefs.GetString returns an empty string for a key that was never set, so this
        // branch means a save already exists.
        if (PlayerPrefs.GetString(stringLocalInventoryPrefas) != string.Empty)
        {
            LocalInventoryMain savedata = JsonUtility.FromJson<LocalInventoryMain>(PlayerPrefs.GetString(stringLocalInventoryPrefas));
            // Saved data replaces the Inspector list completely; the list length and values then
            // come from the JSON, not from the scene.
            Item = savedata.alldata;
        }
        else
        {
            // First run: the Inspector-configured list is written out unchanged so later loads
            // start from the same values.
            LocalInventoryMain data = new LocalInventoryMain();
            data.alldata = Item;
            string jsonItem_Prefas = JsonUtility.ToJson(data);
            PlayerPrefs.SetString(stringLocalInventoryPrefas, jsonItem_Prefas);
        }

    }
    /// <summary>
    /// Persists the current Item flags, then refreshes the Select/Use/Lock display. Callers that
    /// change a striker's isPurchased or isActive flag must call this for the change to persist and
    /// show.
    /// </summary>
    internal void SaveLocalInventory()
    {
        LocalInventoryMain mData = new LocalInventoryMain();
        mData.alldata = Item;

        // Overwrites the whole JSON entry; no merge with earlier saved data takes place.
        PlayerPrefs.SetString(stringLocalInventoryPrefas, JsonUtility.ToJson(mData));

        UpdateInventoryData();
    }

    /// <summary>
    /// Returns the instance registered in Awake; if none exists it creates a new GameObject named
    /// "SwipeStriker" carrying a fresh component.
    /// </summary>
    public static SwipeStriker Instance
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent runs Awake on the new component, which also assigns _instance,
                // before this assignment stores the same reference.
                _instance = new GameObject("SwipeStriker").AddComponent<SwipeStriker>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// Press handler: stores the pointer's x position so on_end can measure the drag.
    /// </summary>
    public void on_star()
    {
        start = Input.mousePosition.x;
    }
    /// <summary>
    /// Release handler; on_star must have run first for the difference to be a real drag.
    /// </summary>
    public void on_end()
    {
        end = Input.mousePosition.x;
        // Negative when the pointer moved left. For example, a press at 300 and a release at 250
        // gives -50.
        float dist = end - start;
        on_swipe(dist);
    }
    /// <summary>
    /// Turns a horizontal drag distance into at most one step of the carousel, then refreshes the
    /// inventory buttons.
    /// </summary>
    public void on_swipe(float dist)
    {
        // Drags within 25 pixels either way (from -25 to 25) move nothing. With dist -50, the code
        // calls on_left_slider, which moves toward higher slot indices.
        if (dist < -25f)
        {
            on_left_slider();
        }
        else if (dist > 25f)
        {
            on_right_slider();
        }
        
        // Runs after every swipe, small or not. When a slider method ran, this repeats the refresh
        // that method already did at its end.
        UpdateInventoryData();
    }
    /// <summary>
    /// Restores the carousel to the saved "StrikerNo" without animation. It sets offset, jumps the
    /// row there, enlarges that child to full scale, shows its name and, at the ends of the row,
    /// tints the arrows. A stored value outside 0 to 9 changes nothing here.
    /// </summary>
    public void StrikerSelectionStart()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so a first launch starts at the
        // first striker.
        if (PlayerPrefs.GetInt("StrikerNo") == 0)
        {
            txt_strikerName.text = "Maze Striker";
            offset = 0;
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                // At slot 0 the right arrow gets the "cannot move" tint (index 1), since
                // on_right_slider does not change offset when it is 0.
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                // Outside the intro scene the right arrow's Image is child 0 of the popup's child
                // 3, and the left arrow's Image is child 0 of child 2.
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
            }


            // The row is placed directly rather than tweened, so the carousel opens already at the
            // saved striker.
            Striker_Object.transform.localPosition = new Vector3(0, 0, 0);
            Striker_Object.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1, 1, 1);

        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 1)
        {
            txt_strikerName.text = "Enlightened Lotus";
            // Each case uses offset = -400 * index, here -400 for slot 1, so the slider methods
            // continue from the matching position.
            offset = -400;
            Striker_Object.transform.localPosition = new Vector3(-400, 0, 0);
            Striker_Object.transform.GetChild(1).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 2)
        {
            txt_strikerName.text = "The Acrobat";
            offset = -800;
            Striker_Object.transform.localPosition = new Vector3(-800, 0, 0);
            Striker_Object.transform.GetChild(2).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 3)
        {
            txt_strikerName.text = "Rolling Striker";
            offset = -1200;
            Striker_Object.transform.localPosition = new Vector3(-1200, 0, 0);
            Striker_Object.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 4)
        {
            txt_strikerName.text = "The Bull’s Eye";
            offset = -1600;
            Striker_Object.transform.localPosition = new Vector3(-1600, 0, 0);
            Striker_Object.transform.GetChild(4).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 5)
        {
            txt_strikerName.text = "Pro Ball Striker";
            offset = -2000;
            Striker_Object.transform.localPosition = new Vector3(-2000, 0, 0);
            Striker_Object.transform.GetChild(5).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 6)
        {
            txt_strikerName.text = "The Classic Star";
            offset = -2400;
            Striker_Object.transform.localPosition = new Vector3(-2400, 0, 0);
            Striker_Object.transform.GetChild(6).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 7)
        {
            txt_strikerName.text = "Spiritual Striker";
            offset = -2800;
            Striker_Object.transform.localPosition = new Vector3(-2800, 0, 0);
            Striker_Object.transform.GetChild(7).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 8)
        {
            txt_strikerName.text = "Dark Magic striker";
            offset = -3200;
            Striker_Object.transform.localPosition = new Vector3(-3200, 0, 0);
            Striker_Object.transform.GetChild(8).gameObject.transform.localScale = new Vector3(1, 1, 1);

            // Slot 8 is the last reachable slot when Striker_purchase is false, so the left arrow
            // gets the "cannot move" tint only in that case.
            if (Striker_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }
            }
            else
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }

            }

            
        }
        else if (PlayerPrefs.GetInt("StrikerNo") == 9)
        {
            // Slot 9 is the far left end of the row, so the left arrow always gets the "cannot
            // move" tint here.
            txt_strikerName.text = "All Strikers";
            offset = -3600;
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
            }

            Striker_Object.transform.localPosition = new Vector3(-3600, 0, 0);
            Striker_Object.transform.GetChild(9).gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        
    }
    /// <summary>
    /// Steps toward higher slot indices (offset minus 400) unless already at the limit. It then
    /// tweens the row, swaps the scale emphasis between the previous child and the new one, saves
    /// the new index to "StrikerNo", sets arrow tints and refreshes the buttons.
    /// </summary>
    public void on_left_slider()
    { 
        // With slot 9 available, the limit is -3600; for example, from -3200 offset becomes -3600.
        if (Striker_purchase)
        {
            if (offset != -3600)
            {
                offset = offset - step;
            }
        }else
        {
            // Without slot 9 the limit is -3200: from -2800 the offset becomes -3200, and a
            // further left swipe leaves it there.
            if (offset > -3200)
            {
                offset = offset - step;
            }
        }
        // Starts a 0.5 second move to the new x; at a limit the target equals the current
        // position, so nothing visibly moves.
        Striker_Object.transform.DOLocalMove(new Vector3(offset, 0, 0), 0.5f);

        // The branch is chosen from the resulting offset, so at a limit the same branch runs again
        // and re-applies the same scale, name and saved index.
        if (offset == -400)
        {
            txt_strikerName.text = "Enlightened Lotus";
            // The previous child shrinks to 0.75 and the newly centred one grows to 1 over 0.2
            // seconds.
            Striker_Object.transform.GetChild(0).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.2f);
            // The saved index is -offset / 400, here 400 / 400 = 1. UpdateInventoryData at the end
            // reads this value.
            PlayerPrefs.SetInt("StrikerNo", 1);
            if(SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
        }
        else if (offset == -800)
        {
            txt_strikerName.text = "The Acrobat";
            Striker_Object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 2);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel.transform.GetChild(0).gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel.transform.GetChild(0).gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -1200)
        {
            txt_strikerName.text = "Rolling Striker";
            Striker_Object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 3);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -1600)
        {
            txt_strikerName.text = "The Bull’s Eye";
            Striker_Object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(4).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            // In this case and the two after it, the index is saved after the arrow tints rather
            // than before; either way it happens before UpdateInventoryData runs.
            PlayerPrefs.SetInt("StrikerNo", 4);
        }
        else if (offset == -2000)
        {
            txt_strikerName.text = "Pro Ball Striker";
            Striker_Object.transform.GetChild(4).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(5).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

            PlayerPrefs.SetInt("StrikerNo", 5);
        }
        else if (offset == -2400)
        {
            txt_strikerName.text = "The Classic Star";
            Striker_Object.transform.GetChild(5).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(6).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

            PlayerPrefs.SetInt("StrikerNo", 6);
        }
        else if (offset == -2800)
        {
            txt_strikerName.text = "Spiritual Striker";
            Striker_Object.transform.GetChild(6).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(7).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

            PlayerPrefs.SetInt("StrikerNo", 7);
        }
        else if (offset == -3200)
        {
            txt_strikerName.text = "Dark Magic Striker";
            Striker_Object.transform.GetChild(7).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(8).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 8);
            if (Striker_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }

            }
            else
            {
                // With slot 9 locked away, -3200 is the left end, so the left arrow gets the
                // "cannot move" tint.
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                }

            }
        }
        else if (offset == -3600)
        {
            // Only reachable while Striker_purchase is true. The left arrow is tinted as blocked
            // because the offset check stops further moves at -3600.
            txt_strikerName.text = "All Strikers";
            Striker_Object.transform.GetChild(8).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(9).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

            }

            PlayerPrefs.SetInt("StrikerNo", 9);
        }
        
        // Refreshes Select/Use/Lock for the striker whose index was just saved.
        UpdateInventoryData();
    }

    

    /// <summary>
    /// Mirror of on_left_slider toward lower slot indices: adds 400 to offset unless it is already
    /// 0, tweens the row, swaps emphasis from child n+1 to child n, and saves the index.
    /// </summary>
    public void on_right_slider()
    {
        // 0 is the right end; at 0 the offset stays put and the Maze branch below re-applies its
        // state.
        if (offset != 0)
        {
            offset = offset + step;
        }
        // Same 0.5 second tween as the left move, starting from whatever position the row
        // currently has.
        Striker_Object.transform.DOLocalMove(new Vector3(offset, 0, 0), 0.5f);

        if(offset == -3600)
        {
            txt_strikerName.text = "All Strikers";
            Striker_Object.transform.GetChild(10).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(9).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 9);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

            }

        }
        else if (offset == -3200)
        {
            // Coming back from slot 9, child 9 shrinks and child 8 grows. The left arrow is tinted
            // as blocked only when slot 9 is not reachable.
            txt_strikerName.text = "Dark Magic Striker";
            Striker_Object.transform.GetChild(9).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(8).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 8);
            if (Striker_purchase)
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                }

            }
            else
            {
                if (SceneManager.GetActiveScene().name == "IntroScene")
                {
                    IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

                }
                else
                {
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                    GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];

                }

            }
        }
        else if (offset == -2800)
        {
            txt_strikerName.text = "Spiritual Striker";
            Striker_Object.transform.GetChild(8).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(7).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 7);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -2400)
        {
            txt_strikerName.text = "The Classic Star";
            Striker_Object.transform.GetChild(7).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(6).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 6);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -2000)
        {
            txt_strikerName.text = "Pro Ball Striker";
            Striker_Object.transform.GetChild(6).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(5).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 5);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -1600)
        {
            txt_strikerName.text = "The Bull’s Eye";
            Striker_Object.transform.GetChild(5).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(4).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 4);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -1200)
        {
            txt_strikerName.text = "Rolling Striker";
            Striker_Object.transform.GetChild(4).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(3).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 3);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }


        }
        else if (offset == -800)
        {
            txt_strikerName.text = "The Acrobat";
            Striker_Object.transform.GetChild(3).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(2).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 2);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == -400)
        {
            txt_strikerName.text = "Enlightened Lotus";
            Striker_Object.transform.GetChild(2).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(1).gameObject.transform.DOScale(1f, 0.2f);
            PlayerPrefs.SetInt("StrikerNo", 1);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

        }
        else if (offset == 0)
        {
            // Reached when the row returns to the start: child 1 shrinks, child 0 grows, and the
            // right arrow gets the "cannot move" tint.
            txt_strikerName.text = "Maze Striker";
            Striker_Object.transform.GetChild(1).gameObject.transform.DOScale(0.75f, 0.2f);
            Striker_Object.transform.GetChild(0).gameObject.transform.DOScale(1f, 0.2f);
            if (SceneManager.GetActiveScene().name == "IntroScene")
            {
                IntroScript.Instance.img_StrikerSelectionPopup_RightArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                IntroScript.Instance.img_StrikerSelectionPopup_LeftArrow.gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }
            else
            {
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(3).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[1];
                GameController.Instance.StrikerSelectionPanel_PopUp.gameObject.transform.GetChild(2).gameObject.transform.GetChild(0).gameObject.transform.GetComponent<Image>().color = DisableColorList[0];

            }

            PlayerPrefs.SetInt("StrikerNo", 0);
        }
        // Refreshes the buttons for the index saved by the branch above.
        UpdateInventoryData();
    }
    /// <summary>
    /// Sets the button state for the striker under "StrikerNo" and re-evaluates whether slot 9
    /// should be shown. It is called after every carousel move, on enable and after saving, and
    /// throws if the stored index is at or above Item.Count.
    /// </summary>
    public void UpdateInventoryData()
    {
        int No = PlayerPrefs.GetInt("StrikerNo");

        // Priority order matters: an active striker shows Select before its purchase state is
        // looked at.
        if(Item[No].isActive)
        {
            // "StrikerSelectedNo" is written here and in the Use branch, so it follows any owned
            // or active striker being viewed, not only a confirmed choice.
            PlayerPrefs.SetInt("StrikerSelectedNo", No);
            Select.SetActive(true);
            Use.SetActive(false);
            Lock.SetActive(false);
        }
        else if(Item[No].isPurchased && !Item[No].isActive)
        {
            PlayerPrefs.SetInt("StrikerSelectedNo", No);
            Select.SetActive(false);
            Use.SetActive(true);
            Lock.SetActive(false);
        }
        else if(!Item[No].isPurchased && !Item[No].isActive)
        {
            Select.SetActive(false);
            Use.SetActive(false);
            Lock.SetActive(true);
            Coin.text = Item[No].coinCost.ToString();
        }
        else
        {
            Select.SetActive(true);
            Use.SetActive(false);
            Lock.SetActive(false);
        }
        
        // Assumed true until an unowned striker turns up among the scanned entries.
        bool pur_len = true;
        // The bound Count-1 leaves out the last entry, so with ten items only indices 0 to 8 are
        // scanned; the stop at the first unowned entry does not change the result.
        for(int i = 0; i< Item.Count-1; i++)
        {
            if(Item[i].isPurchased == false)
            {
                pur_len = false;
                break;
            }
        }
        // Slot 9 is hidden once every scanned striker is owned, and shown again otherwise.
        Striker_Object.transform.GetChild(9).gameObject.SetActive(pur_len == true ? false : true);

        // Clearing Striker_purchase makes on_left_slider stop at -3200, so the hidden slot cannot
        // be scrolled to. Nothing here sets the flag back to true.
        if (pur_len == true)
        {
            Striker_purchase = false;
        }

    }
}
