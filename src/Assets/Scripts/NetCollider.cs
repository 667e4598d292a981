/*
 * Handles pieces that fall into a pocket net. On trigger entry it identifies black coins, white
 * coins, the queen and the striker by GameObject name, records the pocket in GameController's
 * lists and flags, bumps the CollisionCount pref, plays sounds and parks pocketed pieces off the
 * board. All of this runs only when GameManager is not in multiplayer mode. Every trigger entry
 * also starts stopAnimation, which hides the net animation 2.5 seconds later; only the queen
 * branch shows it. The static Instance is set in Awake and read by other scripts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NetCollider : MonoBehaviour {

	/// <summary>
	/// Net animation; its GameObject is hidden in Awake and by stopAnimation, and shown only when
	/// the queen is pocketed.
	/// </summary>
	public Animation netanim;

	private static NetCollider _instance = null;
	/// <summary>
	/// Returns the component registered in Awake; if read before that, the getter adds a new
	/// NetCollider on a fresh GameObject named NetCollider.
	/// </summary>
	public static NetCollider Instance
	{
		get { 
			if (_instance == null)
			{
				_instance = new GameObject("NetCollider").AddComponent<NetCollider>();
				
			}
			return _instance;
		}
	}

	/// <summary>
	/// Hides the animation object and stops the getCoin clip so the net starts idle, then registers
	/// this component as Instance, replacing any earlier one.
	/// </summary>
	void Awake(){
		netanim.gameObject.SetActive (false);
		_instance = this;
		netanim.Stop ("getCoin");
	}



    void OnTriggerEnter(Collider _object)
    {
		// Started for any entering object, including in multiplayer mode, so every entry schedules
		// a hide 2.5 seconds later.
		StartCoroutine (stopAnimation ());

        // All pocket handling below is skipped in multiplayer mode.
        if (!GameManager.Instance.b_Multiplayer)
        {
			//Coins Collision Check
			if (_object.gameObject.name.Contains ("Coin_Black")) {
				// Contains matches any name that includes Coin_Black, such as numbered copies,
				// whereas the queen and striker checks below need exact names.
				Sound_handler.Instance.Play_GoalSound ();
				if (GameManager.Instance.b_Debug) {
					Debug.Log ("CoinBlack Collision 1111");
				}

				// CollisionCount rises only while b_BlackNetTouched is false. The flag is set at
				// the end of this branch, so later black coins skip the increment until the flag
				// is cleared.
				if (!GameController.Instance.b_BlackNetTouched) {
					if (GameManager.Instance.b_Debug) {
						Debug.Log ("CoinBlack Collision 2222");
					}
					PlayerPrefs.SetInt ("CollisionCount", PlayerPrefs.GetInt ("CollisionCount") + 1);
				}

				// Every black coin's name is recorded, even when the game is over or no list is
				// chosen below.
				GameController.Instance.DeadObjectNameList.Add (_object.gameObject.name);
				// Freestyle credits the coin to whoever is shooting (PlayerTurn 0 or 1).
				// Black-and-white ignores the turn and credits by toss: on Head, black coins go to
				// player 2's list; on Tail, to player 1's. With any other toss text nothing is
				// added, and Pocket_Done and CoinTouch stay unchanged.
				if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_Freestyle)) {
					GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
					GameController.Instance.Pocket_Done = true;
					GameController.Instance.CoinTouch = true;

				} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_Freestyle)) {
					GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
					GameController.Instance.Pocket_Done = true;
					GameController.Instance.CoinTouch = true;

				} else if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_BlackandWhite)) {
					if ((GameManager.Instance.String_Toss == "Head")) {
						GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;

					} else if ((GameManager.Instance.String_Toss == "Tail")) {
						GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;

					}

				} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_BlackandWhite)) {
					if ((GameManager.Instance.String_Toss == "Head")) {
						GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;
					} else if ((GameManager.Instance.String_Toss == "Tail")) {
						GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;
					}
				}
				// Parks the coin: it is reparented to GameBg, its physics are stopped and frozen,
				// and it is moved to x 123, y -0.1, with z equal to the receiving list's count ×
				// 0.5. The list already holds this coin, so the first coin lands at z 0.5 and the
				// fourth at z 2.0. This step is skipped once the game is over, which leaves the
				// coin where it fell.
				if (!GameController.Instance.is_GameOver) {
					if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_Freestyle)) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						// A trigger collider no longer collides physically, so parked coins do not
						// push each other.
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;
						_object.gameObject.transform.position = new Vector3 (123, -0.1f, (GameController.Instance.RemovedPlayer1TokenList.Count * 0.5f));
					} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_Freestyle)) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;

						_object.gameObject.transform.position = new Vector3 (123, -0.1f, (GameController.Instance.RemovedPlayer2TokenList.Count * 0.5f));
					} else if (GameManager.Instance.b_BlackandWhite) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;

						// Applies the toss rule used above for black coins (Tail picks player 1's
						// list, otherwise player 2's), so z follows the list the coin was added
						// to.
						_object.gameObject.transform.position = new Vector3 (123, -0.1f, ((GameManager.Instance.String_Toss == "Tail" ? GameController.Instance.RemovedPlayer1TokenList : GameController.Instance.RemovedPlayer2TokenList).Count * 0.5f));
					}

				}
				GameController.Instance.b_BlackNetTouched = true;
			}
				
			if (_object.gameObject.name.Contains ("Coin_White")) {
				// Mirrors the black-coin branch with the toss rule reversed: in black-and-white
				// mode, Head credits white coins to player 1 and Tail to player 2. Here
				// b_WhiteNetTouched gates the CollisionCount increment.
				Sound_handler.Instance.Play_GoalSound ();
				if (GameManager.Instance.b_Debug) {
					Debug.Log ("Coin_White Collision 1111");
				}

				if (!GameController.Instance.b_WhiteNetTouched) {
					if (GameManager.Instance.b_Debug) {
						Debug.Log ("Coin_White Collision 2222");
					}
					PlayerPrefs.SetInt ("CollisionCount", PlayerPrefs.GetInt ("CollisionCount") + 1);
				}

				GameController.Instance.DeadObjectNameList.Add (_object.gameObject.name);
				if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_Freestyle)) {
					GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
					GameController.Instance.Pocket_Done = true;
					GameController.Instance.CoinTouch = true;

				} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_Freestyle)) {
					GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
					GameController.Instance.Pocket_Done = true;
					GameController.Instance.CoinTouch = true;
				} else if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_BlackandWhite)) {
					if ((GameManager.Instance.String_Toss == "Head")) {
						GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;

					} else if ((GameManager.Instance.String_Toss == "Tail")) {
						GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;
					}

				} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_BlackandWhite)) {
					if ((GameManager.Instance.String_Toss == "Head")) {
						GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;
					} else if ((GameManager.Instance.String_Toss == "Tail")) {
						GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
						GameController.Instance.CoinTouch = true;
						GameController.Instance.Pocket_Done = true;

					}
				}
				if (!GameController.Instance.is_GameOver) {
					if (GameController.Instance.PlayerTurn == 0 && (GameManager.Instance.b_Freestyle)) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;
						_object.gameObject.transform.position = new Vector3 (123, -0.1f, (GameController.Instance.RemovedPlayer1TokenList.Count * 0.5f));
					} else if (GameController.Instance.PlayerTurn == 1 && (GameManager.Instance.b_Freestyle)) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;

						_object.gameObject.transform.position = new Vector3 (123, -0.1f, (GameController.Instance.RemovedPlayer2TokenList.Count * 0.5f));
					} else if (GameManager.Instance.b_BlackandWhite) {
						_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
						_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
						_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
						_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
						_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
						_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;

						// Head picks player 1's list, matching where white coins were added above.
						_object.gameObject.transform.position = new Vector3 (123, -0.1f, ((GameManager.Instance.String_Toss == "Head" ? GameController.Instance.RemovedPlayer1TokenList : GameController.Instance.RemovedPlayer2TokenList).Count * 0.5f));
					}
				}
				GameController.Instance.b_WhiteNetTouched = true;

			}

			//Queen COlliison Check
			if ((_object.gameObject.name == "Coin_Queen") && !GameController.Instance.is_GameOver) {
				// Runs only before game over. Unlike the coin branches, it always increments
				// CollisionCount and is the only branch that shows the net animation; the
				// stopAnimation started above hides it again after 2.5 seconds.
				netanim.gameObject.SetActive (true);
				netanim.Play ("test");
				Sound_handler.Instance.Play_GoalSound ();
				PlayerPrefs.SetInt ("CollisionCount", PlayerPrefs.GetInt ("CollisionCount") + 1);
				if (GameManager.Instance.b_Debug) {
					Debug.Log ("Coin_Queen Collision");
				}
				GameController.Instance.DeadObjectNameList.Add (_object.gameObject.name);
				GameController.Instance.CoinTouch = true;
				// Queen_Done and QueenPlayerNumber record that the queen was pocketed and by which
				// player; if PlayerTurn is neither 0 nor 1, only the name and these flags are set.
				GameController.Instance.Queen_Done = true;
				if (GameController.Instance.PlayerTurn == 0) {
					GameController.Instance.RemovedPlayer1TokenList.Add (_object.gameObject);
					GameManager.Instance.QueenPlayerNumber = 0;
					// The queen parks at a fixed z of 5 rather than by list count. SetParent right
					// after keeps the world position, so setting the position first gives the same
					// spot.
					_object.gameObject.transform.position = new Vector3 (123, -0.1f, 5);
					_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
					_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
					_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
					_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
					_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
					_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;


				} else if (GameController.Instance.PlayerTurn == 1) {
					GameController.Instance.RemovedPlayer2TokenList.Add (_object.gameObject);
					GameManager.Instance.QueenPlayerNumber = 1;
					_object.gameObject.transform.position = new Vector3 (123, -0.1f, 5);
					_object.gameObject.transform.SetParent (GameController.Instance.GameBg.transform);
					_object.gameObject.transform.GetComponent<Rigidbody> ().useGravity = false;
					_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
					_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);
					_object.gameObject.transform.GetComponent<Rigidbody> ().freezeRotation = true;
					_object.gameObject.transform.GetComponent<MeshCollider> ().isTrigger = true;
				}
			}
			//Striker COlliison Check
			if ((_object.gameObject.name == "Striker") && !GameController.Instance.is_GameOver && !GameController.Instance.StrikerCollNet) {
				// Runs only while StrikerCollNet is false; setting it true below stops further
				// entries from counting again. The striker is hidden and its velocity zeroed, but
				// it is not reparented or moved.
				Sound_handler.Instance.Play_MistakeSound ();
				GameController.Instance.Striker.SetActive (false);
				if (GameManager.Instance.b_Debug) {
					Debug.Log ("Striker Collision");
				}
				PlayerPrefs.SetInt ("CollisionCount", PlayerPrefs.GetInt ("CollisionCount") + 1);
				GameController.Instance.StrikerTouch = true;
				GameController.Instance.StrikerCollNet = true;
				_object.gameObject.transform.GetComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 0);
				_object.gameObject.transform.eulerAngles = new Vector3 (0, 0, 0);


			}
            // Logged for every entering object, whichever branch matched.
            if (GameManager.Instance.b_Debug)
            {
                Debug.Log("_object.name  :  " + _object.gameObject.name + "  is_GameOver  :  " + GameController.Instance.is_GameOver+ "  StrikerCollNet  :  "+ GameController.Instance.StrikerCollNet);
            }
        }
    }

	/// <summary>
	/// Waits 2.5 seconds, plays the test clip and hides the net object. Each trigger entry starts
	/// its own copy, so several entries within 2.5 seconds each hide the object on their own timer.
	/// </summary>
	IEnumerator stopAnimation() {
		yield return new WaitForSeconds(2.5f);
		netanim.Play("test");
		netanim.gameObject.SetActive (false);
	}

}
