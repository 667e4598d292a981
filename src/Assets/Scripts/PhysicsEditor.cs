/*
 * Holds the tuning values for the carrom physics in PlayerPrefs and applies them to the striker,
 * the tokens, the board, the outer board and the power slider held by GameController.Instance.
 * Index 1 in a key means the striker, 2 the tokens, 3 the board and 4 the outer board. The UI
 * callbacks only write PlayerPrefs, and nothing changes in the scene until SetData reads those
 * keys back. SetData also refreshes the editor fields through SetEditorValues. One second after
 * Start, ResetData writes the defaults and calls SetData, so each scene load begins from the
 * default values whatever was stored before.
 */
using UnityEngine;
using UnityEngine.UI;
public class PhysicsEditor : MonoBehaviour
{
    public GameObject EditorPanel;
    [Header("Input Fields")]
    public InputField ipMass1, ipDrag1, ipAngularDrag1, ipDynamicFriction1, ipBounciness1;
    public InputField ipMass2, ipDrag2, ipAngularDrag2, ipDynamicFriction2, ipBounciness2;
    public InputField ipDynamicFriction3, ipBounciness3;
    public InputField ipDynamicFriction4, ipBounciness4;
    public InputField ipPower;

    [Header("Drop Down Lists")]
    public Dropdown dpFriction1, dpBounce1;
    public Dropdown dpFriction2, dpBounce2;
    public Dropdown dpFriction3, dpBounce3;
    public Dropdown dpFriction4, dpBounce4;

    void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {
        // Defers the reset by one second. GameController.Instance must already hold Striker,
        // Board, OuterBoard, TokenList and Power_Slider when the reset runs, because SetData
        // dereferences all of them.
        Invoke("ResetData", 1);
    }
    /// <summary>
    /// Shows the editor panel by restoring its scale. The panel is hidden by scale, not
    /// deactivated, so its input fields and dropdowns stay active.
    /// </summary>
    public void OnClickEditPhysics()
    {

        EditorPanel.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Hides the panel by collapsing its scale to zero. Values already typed stay in PlayerPrefs.
    /// </summary>
    public void OnClickBackEditPhysics()
    {

        EditorPanel.transform.localScale = Vector3.zero;
    }

    /// <summary>
    /// Pushes every stored value into the scene. It first fills the editor widgets, then sets the
    /// striker's rigidbody and collider values, then the board and outer board collider values,
    /// then each token, and finally the combine modes. A key that was never written reads as 0 from
    /// GetFloat.
    /// </summary>
    public void SetData()
    {
        SetEditorValues();
        // Stored Power becomes the slider's upper limit. With the defaults this is 1000.
        GameController.Instance.Power_Slider.GetComponent<Slider>().maxValue = PlayerPrefs.GetFloat("Power");
        GameController.Instance.Striker.transform.GetComponent<Rigidbody>().mass = PlayerPrefs.GetFloat("Mass1");
        GameController.Instance.Striker.transform.GetComponent<Rigidbody>().drag = PlayerPrefs.GetFloat("Drag1");
        GameController.Instance.Striker.transform.GetComponent<Rigidbody>().angularDrag = PlayerPrefs.GetFloat("AngularDrag1");
        GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.dynamicFriction = PlayerPrefs.GetFloat("DynamicFriction1");
        GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.bounciness = PlayerPrefs.GetFloat("Bounciness1");

        GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.dynamicFriction = PlayerPrefs.GetFloat("DynamicFriction3");
        GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.bounciness = PlayerPrefs.GetFloat("Bounciness3");

        GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.dynamicFriction = PlayerPrefs.GetFloat("DynamicFriction4");
        GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.bounciness = PlayerPrefs.GetFloat("Bounciness4");

        // Every token reads the same Mass2, Drag2, AngularDrag2, DynamicFriction2 and Bounciness2
        // keys, so all tokens share one set of values.
        for (int i = 0; i < GameController.Instance.TokenList.Count; i++)
        {
            GameController.Instance.TokenList[i].transform.GetComponent<Rigidbody>().mass = PlayerPrefs.GetFloat("Mass2");
            GameController.Instance.TokenList[i].transform.GetComponent<Rigidbody>().drag = PlayerPrefs.GetFloat("Drag2");
            GameController.Instance.TokenList[i].transform.GetComponent<Rigidbody>().angularDrag = PlayerPrefs.GetFloat("AngularDrag2");
            GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.dynamicFriction = PlayerPrefs.GetFloat("DynamicFriction2");
            GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.bounciness = PlayerPrefs.GetFloat("Bounciness2");

        }


        // Combine modes are stored as the dropdown caption text. Only the exact strings "Minimum",
        // "Average" and "Maximum" are mapped, and any other text leaves the collider's current
        // mode unchanged. The same pattern repeats below for the board (3), the outer board (4),
        // the bounce modes and the tokens.
        if (PlayerPrefs.GetString("dpFriction1") == "Minimum")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpFriction1") == "Average")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpFriction1") == "Maximum")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Maximum;
        }

        if (PlayerPrefs.GetString("dpFriction3") == "Minimum")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpFriction3") == "Average")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpFriction3") == "Maximum")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Maximum;
        }

        if (PlayerPrefs.GetString("dpFriction4") == "Minimum")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpFriction4") == "Average")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpFriction4") == "Maximum")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Maximum;
        }

        // Bounce combine decides how this collider's bounciness mixes with the other collider's in
        // a contact. The defaults are Maximum for the striker, Average for the board and Maximum
        // for the outer board.
        if (PlayerPrefs.GetString("dpBounce1") == "Minimum")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpBounce1") == "Average")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpBounce1") == "Maximum")
        {
            GameController.Instance.Striker.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
        }

        if (PlayerPrefs.GetString("dpBounce3") == "Minimum")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpBounce3") == "Average")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpBounce3") == "Maximum")
        {
            GameController.Instance.Board.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
        }

        if (PlayerPrefs.GetString("dpBounce4") == "Minimum")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Minimum;
        }
        else if (PlayerPrefs.GetString("dpBounce4") == "Average")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;
        }
        else if (PlayerPrefs.GetString("dpBounce4") == "Maximum")
        {
            GameController.Instance.OuterBoard.transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
        }
        // Token combine modes are applied in a separate pass over TokenList, after the scalar
        // values set in the first loop.
        for (int i = 0; i < GameController.Instance.TokenList.Count; i++)
        {
            if (PlayerPrefs.GetString("dpFriction2") == "Minimum")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Minimum;
            }
            else if (PlayerPrefs.GetString("dpFriction2") == "Average")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Average;
            }
            else if (PlayerPrefs.GetString("dpFriction2") == "Maximum")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.frictionCombine = PhysicMaterialCombine.Maximum;
            }

            if (PlayerPrefs.GetString("dpBounce2") == "Minimum")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Minimum;
            }
            else if (PlayerPrefs.GetString("dpBounce2") == "Average")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Average;
            }
            else if (PlayerPrefs.GetString("dpBounce2") == "Maximum")
            {
                GameController.Instance.TokenList[i].transform.GetComponent<MeshCollider>().material.bounceCombine = PhysicMaterialCombine.Maximum;
            }
        }

    }

    /// <summary>
    /// Overwrites every key with its default value, then calls SetData so that the scene and the
    /// editor fields show the defaults at once. Striker and tokens both get mass 0.5 and drag 0.
    /// The striker gets bounciness 0.5 and the tokens 0.7.
    /// </summary>
    public void ResetData()
    {
        PlayerPrefs.SetFloat("Power", 1000);
        //striker
        PlayerPrefs.SetFloat("Mass1", 0.5f);
        PlayerPrefs.SetFloat("Drag1", 0f);
        PlayerPrefs.SetFloat("AngularDrag1", 0f);
        PlayerPrefs.SetFloat("DynamicFriction1", 0.1f);
        PlayerPrefs.SetFloat("Bounciness1", 0.5f);
        //poket
        for (int i = 0; i < GameController.Instance.TokenList.Count; i++)
        {
            // These keys carry no token index, so each pass writes the same values again and all
            // tokens end up sharing them.
            PlayerPrefs.SetFloat("Mass2", 0.5f);
            PlayerPrefs.SetFloat("Drag2", 0f);
            PlayerPrefs.SetFloat("AngularDrag2", 0f);
            PlayerPrefs.SetFloat("DynamicFriction2", 0.1f);
            PlayerPrefs.SetFloat("Bounciness2", 0.7f);
            PlayerPrefs.SetString("dpFriction2", "Minimum");
            PlayerPrefs.SetString("dpBounce2", "Maximum");
        }
        //board
        PlayerPrefs.SetFloat("DynamicFriction3", 0.3f);
        PlayerPrefs.SetFloat("Bounciness3", 0.4f);
        //outer board
        PlayerPrefs.SetFloat("DynamicFriction4", 0.3f);
        PlayerPrefs.SetFloat("Bounciness4", 0.3f);
        // Combine defaults for all four bodies are written together here. They must match the
        // option captions exactly, or SetData and SetEditorValues will not find them.
        PlayerPrefs.SetString("dpFriction1", "Minimum");
        PlayerPrefs.SetString("dpFriction2", "Minimum");
        PlayerPrefs.SetString("dpFriction3", "Average");
        PlayerPrefs.SetString("dpFriction4", "Maximum");
        PlayerPrefs.SetString("dpBounce1", "Maximum");
        PlayerPrefs.SetString("dpBounce2", "Maximum");
        PlayerPrefs.SetString("dpBounce3", "Average");
        PlayerPrefs.SetString("dpBounce4", "Maximum");
        // Applying at the end keeps PlayerPrefs, the physics objects and the editor fields in
        // step.
        SetData();
    }

    /// <summary>
    /// Stores the typed power. Empty text stores 2000 rather than the 1000 that ResetData writes.
    /// Text that does not parse keeps the previously stored value. The slider limit changes only
    /// when SetData runs next.
    /// </summary>
    public void OnClickipPower(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            // float.TryParse gives the typed number on success. On failure the ternary writes back
            // the current stored Power, so the key is unchanged.
            PlayerPrefs.SetFloat("Power", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Power"));
        }
        else
        {
            PlayerPrefs.SetFloat("Power", 2000);
        }
    }
    /// <summary>
    /// The same pattern holds for each float field. Parsed text is stored, text that does not parse
    /// keeps the stored value, and empty text stores 0. For Mass1 that means an empty field sets
    /// the striker's mass to 0 at the next SetData.
    /// </summary>
    public void OnClickipMass1(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Mass1", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Mass1"));
        }
        else
        {
            PlayerPrefs.SetFloat("Mass1", 0);
        }
    }

    /// <summary>
    /// Token mass is shared by all tokens and takes effect only when SetData runs next.
    /// </summary>
    public void OnClickipMass2(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Mass2", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Mass2"));
        }
        else
        {
            PlayerPrefs.SetFloat("Mass2", 0);
        }
    }

    /// <summary>
    /// Striker drag, where an empty field stores 0.
    /// </summary>
    public void OnClickipDrag1(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Drag1", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Drag1"));
        }
        else
        {
            PlayerPrefs.SetFloat("Drag1", 0);
        }
    }

    /// <summary>
    /// Token drag, with the same empty, unparsable and parsed cases as the other fields.
    /// </summary>
    public void OnClickipDrag2(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Drag2", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Drag2"));
        }
        else
        {
            PlayerPrefs.SetFloat("Drag2", 0);
        }
    }

    /// <summary>
    /// Striker angular drag, where an empty field stores 0.
    /// </summary>
    public void OnClickipAngularDrag1(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("AngularDrag1", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("AngularDrag1"));
        }
        else
        {
            PlayerPrefs.SetFloat("AngularDrag1", 0);
        }
    }

    /// <summary>
    /// Token angular drag, applied to every entry of TokenList by SetData.
    /// </summary>
    public void OnClickipAngularDrag2(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("AngularDrag2", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("AngularDrag2"));
        }
        else
        {
            PlayerPrefs.SetFloat("AngularDrag2", 0);
        }
    }

    /// <summary>
    /// Striker dynamic friction, where an empty field stores 0.
    /// </summary>
    public void OnClickipDynamicFriction1(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("DynamicFriction1", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("DynamicFriction1"));
        }
        else
        {
            PlayerPrefs.SetFloat("DynamicFriction1", 0);
        }
    }

    /// <summary>
    /// Token dynamic friction, shared by all tokens.
    /// </summary>
    public void OnClickipDynamicFriction2(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("DynamicFriction2", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("DynamicFriction2"));
        }
        else
        {
            PlayerPrefs.SetFloat("DynamicFriction2", 0);
        }
    }

    /// <summary>
    /// Board dynamic friction (index 3).
    /// </summary>
    public void OnClickipDynamicFriction3(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("DynamicFriction3", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("DynamicFriction3"));
        }
        else
        {
            PlayerPrefs.SetFloat("DynamicFriction3", 0);
        }
    }

    /// <summary>
    /// Outer board dynamic friction (index 4).
    /// </summary>
    public void OnClickipDynamicFriction4(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("DynamicFriction4", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("DynamicFriction4"));
        }
        else
        {
            PlayerPrefs.SetFloat("DynamicFriction4", 0);
        }
    }

    /// <summary>
    /// Striker bounciness, with a default of 0.5 from ResetData.
    /// </summary>
    public void OnClickipBounciness1(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Bounciness1", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Bounciness1"));
        }
        else
        {
            PlayerPrefs.SetFloat("Bounciness1", 0);
        }
    }

    /// <summary>
    /// Token bounciness, with a default of 0.7 from ResetData.
    /// </summary>
    public void OnClickipBounciness2(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Bounciness2", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Bounciness2"));
        }
        else
        {
            PlayerPrefs.SetFloat("Bounciness2", 0);
        }
    }
    /// <summary>
    /// Board bounciness, with a default of 0.4 from ResetData.
    /// </summary>
    public void OnClickipBounciness3(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Bounciness3", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Bounciness3"));
        }
        else
        {
            PlayerPrefs.SetFloat("Bounciness3", 0);
        }
    }

    /// <summary>
    /// Outer board bounciness, with a default of 0.3 from ResetData.
    /// </summary>
    public void OnClickipBounciness4(InputField Value)
    {
        if (!string.IsNullOrEmpty(Value.text))
        {
            PlayerPrefs.SetFloat("Bounciness4", float.TryParse(Value.text, out float typed) ? typed : PlayerPrefs.GetFloat("Bounciness4"));
        }
        else
        {
            PlayerPrefs.SetFloat("Bounciness4", 0);
        }
    }


    /// <summary>
    /// Stores the dropdown's visible caption text, not its index. SetData later compares that text
    /// with "Minimum", "Average" and "Maximum", so the option labels must use exactly those words.
    /// The else branch stores Minimum for the friction dropdowns.
    /// </summary>
    public void OnClickdpFriction1(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpFriction1", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpFriction1", "Minimum");
        }
    }

    /// <summary>
    /// Token friction combine, stored under the shared dpFriction2 key.
    /// </summary>
    public void OnClickdpFriction2(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpFriction2", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpFriction2", "Minimum");
        }
    }

    /// <summary>
    /// Board friction combine. Its ResetData default is Average, but this fallback stores Minimum.
    /// </summary>
    public void OnClickdpFriction3(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpFriction3", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpFriction3", "Minimum");
        }
    }

    /// <summary>
    /// Outer board friction combine. Its ResetData default is Maximum, but this fallback stores
    /// Minimum.
    /// </summary>
    public void OnClickdpFriction4(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpFriction4", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpFriction4", "Minimum");
        }
    }

    /// <summary>
    /// The bounce dropdowns fall back to Maximum instead of Minimum. Otherwise they work like the
    /// friction handlers.
    /// </summary>
    public void OnClickdpBounce1(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpBounce1", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpBounce1", "Maximum");
        }
    }

    /// <summary>
    /// Token bounce combine, shared by all tokens.
    /// </summary>
    public void OnClickdpBounce2(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpBounce2", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpBounce2", "Maximum");
        }
    }
    /// <summary>
    /// Board bounce combine. Its ResetData default is Average, but this fallback stores Maximum.
    /// </summary>
    public void OnClickdpBounce3(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpBounce3", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpBounce3", "Maximum");
        }
    }

    /// <summary>
    /// Outer board bounce combine, stored under dpBounce4.
    /// </summary>
    public void OnClickdpBounce4(Dropdown Value)
    {
        if (Value.ToString().Length > 0)
        {
            PlayerPrefs.SetString("dpBounce4", Value.captionText.text);
        }
        else
        {
            PlayerPrefs.SetString("dpBounce4", "Maximum");
        }
    }

    /// <summary>
    /// Copies the stored values back into the editor widgets so the panel shows what SetData is
    /// about to apply. Floats are shown with their default ToString formatting, for example 0.5 or
    /// 1000.
    /// </summary>
    private void SetEditorValues()
    {
        ipPower.text = PlayerPrefs.GetFloat("Power").ToString();
        ipMass1.text = PlayerPrefs.GetFloat("Mass1").ToString();
        ipMass2.text = PlayerPrefs.GetFloat("Mass2").ToString();
        ipDrag1.text = PlayerPrefs.GetFloat("Drag1").ToString();
        ipDrag2.text = PlayerPrefs.GetFloat("Drag2").ToString();
        ipAngularDrag1.text = PlayerPrefs.GetFloat("AngularDrag1").ToString();
        ipAngularDrag2.text = PlayerPrefs.GetFloat("AngularDrag2").ToString();
        ipDynamicFriction1.text = PlayerPrefs.GetFloat("DynamicFriction1").ToString();
        ipDynamicFriction2.text = PlayerPrefs.GetFloat("DynamicFriction2").ToString();
        ipDynamicFriction3.text = PlayerPrefs.GetFloat("DynamicFriction3").ToString();
        ipDynamicFriction4.text = PlayerPrefs.GetFloat("DynamicFriction4").ToString();
        ipBounciness1.text = PlayerPrefs.GetFloat("Bounciness1").ToString();
        ipBounciness2.text = PlayerPrefs.GetFloat("Bounciness2").ToString();
        ipBounciness3.text = PlayerPrefs.GetFloat("Bounciness3").ToString();
        ipBounciness4.text = PlayerPrefs.GetFloat("Bounciness4").ToString();
        // Selects the dropdown option whose text equals the stored string. FindIndex needs an
        // exact match and returns -1 when no option text matches the stored value.
        dpFriction1.value = dpFriction1.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpFriction1"));
        dpFriction2.value = dpFriction2.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpFriction2"));
        dpFriction3.value = dpFriction3.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpFriction3"));
        dpFriction4.value = dpFriction4.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpFriction4"));
        dpBounce1.value = dpBounce1.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpBounce1"));
        dpBounce2.value = dpBounce2.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpBounce2"));
        dpBounce3.value = dpBounce3.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpBounce3"));
        dpBounce4.value = dpBounce4.options.FindIndex(o => o.text == PlayerPrefs.GetString("dpBounce4"));
    }
}
