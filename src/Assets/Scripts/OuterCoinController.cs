/*
 * Attached to a coin. OuterForceAtQueen pushes it with a fixed force, and OnCollisionStay puts it
 * back at a set board position when it touches the outer board while it is still under CoinGroup.
 */
using UnityEngine;

public class OuterCoinController : MonoBehaviour {

	private void Awake() {
		_instance = this;
	}

	private static OuterCoinController _instance = null;
	public static OuterCoinController Instance
	{
		get { 
			if (_instance == null)
			{
				_instance = new GameObject("OuterCoinController").AddComponent<OuterCoinController>();

			}
			return _instance;
		}
	}

	public void OuterForceAtQueen() {
		if(!StrikerScript.Instance.b_Reposition)
		transform.gameObject.GetComponent<Rigidbody>().AddForceAtPosition(new Vector3(10, 0, 10),new Vector3(0,-0.1499165f,0));
	}
    
	private void OnCollisionStay(Collision collisionInfo)
	{
		if(collisionInfo.gameObject.name=="Outer_Board"&& collisionInfo.gameObject.name != "Board1" && !collisionInfo.gameObject.name.Contains("Net")  && transform.parent == GameController.Instance.CoinGroup && GameController.Instance.CheckOuterBoardTouchCondition)
		{
			// Cleared before the move, so the reset happens once until GameController sets the
			// flag again.
			GameController.Instance.CheckOuterBoardTouchCondition = false;
			transform.position = new Vector3(0,-0.1499165f,0);
		}
	}
    
}
