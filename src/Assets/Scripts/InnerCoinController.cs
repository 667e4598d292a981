/*
 * Snaps this coin back to a fixed point while it touches the outer board as a child of the coin
 * group, and can push it with a fixed force.
 */
using UnityEngine;
public class InnerCoinController : MonoBehaviour
{
    private static InnerCoinController _instance = null;

    public static InnerCoinController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameObject("InnerCoinController").AddComponent<InnerCoinController>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        // There is no duplicate check, so the last object to wake replaces the stored instance.
        _instance = this;
    }

    private void OnCollisionStay(Collision collisionInfo)
    {
        if (collisionInfo.gameObject.name == "Outer_Board" && collisionInfo.gameObject.name != "Board1" && !collisionInfo.gameObject.name.Contains("Net") && this.transform.parent == GameController.Instance.CoinGroup && GameController.Instance.CheckOuterBoardTouchCondition)
        {
            this.transform.position = new Vector3(0, -0.1499165f, 0);
        }
    }

    public void InnerForceAtQueen()
    {
        // Skipped while the striker is repositioning; the force acts at a fixed world point, not
        // at the centre of mass.
        if (!StrikerScript.Instance.b_Reposition)
            gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(10, 0, 10), new Vector3(0, -0.1499165f, 0));
    }
}
