/*
 * Lets the player slide the striker along a baseline by dragging, then settles it on a free spot
 * before physics is turned back on. While a drag runs, OnMouseDrag clamps the touch x to the board
 * edges and makes the collider a trigger with gravity off. On release, StrikerSafePos tests the
 * spot with an overlap sphere; if the spot is taken it steps 0.5 left, wrapping to 3.3, and tries
 * again. ChangePositionOfStriker tests any local spot through a helper object and falls back into
 * the same search. Every frame, Update sets the scale by board zone and, while b_CanSendPos is
 * set, sends out a mirrored position.
 */
using System;
using UnityEngine;

public class StrikerScript : MonoBehaviour {
	private static StrikerScript _instance = null;
	public bool Set_StrikerPos;
	public bool OnTouch_Striker;
	public bool b_Reposition;
	/// <summary>
	/// Set by a drag and cleared once a spot is accepted; while true, Update copies the position
	/// out every frame.
	/// </summary>
	public bool b_CanSendPos;
	public Vector3 ValueStriker;
	public bool b_CheckPosition;
	public bool b_PerfectPos;
	public Material[] StrikerMaterials;
	private Vector3 touchWorldPos;
	/// <summary>
	/// Local z of the striker rounded to one decimal, used to tell the near baseline (-3.8) from
	/// the far one (3.8).
	/// </summary>
	private float tempZ;
	private bool CheckPosFirstTime;
	/// <summary>
	/// Counts nested StrikerSafePos retries within one search, shared with the calls made through
	/// ChangePositionOfStriker.
	/// </summary>
	private int SafePosTries;
	private RaycastHit hit;

	private void Awake () {
		_instance = this;
	}

	private void Start () {
		b_CanSendPos = false;
		transform.GetComponent<Renderer> ().enabled = true;
		// Moves the rigidbody's centre of mass 0.2 below its origin, which makes it harder to tip
		// over.
		transform.GetComponent<Rigidbody> ().centerOfMass = new Vector3 (0.0f, -0.2f, 0.0f);
	}

	private void Update () {
		// Both |x| and |z| beyond 4.2 means one of the four corner zones, where the striker
		// shrinks to 0.9 on x and z; for example (-4.5, y, 4.5) matches the second clause.
		if (transform.position.x < -4.2f && transform.position.z < -4.2f ||
			      (transform.position.x < -4.2f && transform.position.z > 4.2f ||
			      (transform.position.x > 4.2f && transform.position.z < -4.2f ||
			      transform.position.x > 4.2f && transform.position.z > 4.2f))) {
			transform.localScale = new Vector3 (0.9f, 1f, 0.9f);
		} else if (transform.position.x > -4.2f && transform.position.z > -4.2f ||
			       (transform.position.x > -4.2f && transform.position.z < 4.2f ||
			       (transform.position.x < 4.2f && transform.position.z > -4.2f ||
			       transform.position.x < 4.2f && transform.position.z < 4.2f))) {
			transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		// While this flag holds, the physic material is rewritten every frame: friction 0.1, with
		// the lower of the two touching values used, and bounce 0.5, with the higher one used.
		if (GameController.Instance.CheckOuterBoardTouchCondition) {
			transform.GetComponent<MeshCollider> ().material.dynamicFriction = 0.1f;
			transform.GetComponent<MeshCollider> ().material.frictionCombine = PhysicMaterialCombine.Minimum;
			transform.GetComponent<MeshCollider> ().material.bounciness = 0.5f;
			transform.GetComponent<MeshCollider> ().material.bounceCombine = PhysicMaterialCombine.Maximum;
		}
		if (b_CanSendPos) {
			ValueStriker = transform.position;
			// x and z are negated, a 180° turn about the vertical axis, so (1.2, y, -3.841) is
			// sent as (-1.2, y, 3.841); ValueStriker keeps the unturned position.
			GameController.Instance.SendStrikerPosition = new Vector3 (-transform.position.x, transform.position.y, -transform.position.z);
		}
	}

	private void OnCollisionEnter (Collision collision) {
		// A hit on any object whose name contains "Coin", or on the one named exactly
		// "Outer_Board", stops and replays the striker sound so each hit starts it over.
		if (collision.gameObject.name.Contains ("Coin")) {
			Sound_handler.Instance.Stop_StrikerSound ();
			Sound_handler.Instance.Play_StrikerSound ();
		}
		if (collision.gameObject.name == "Outer_Board") {
			Sound_handler.Instance.Stop_StrikerSound ();
			Sound_handler.Instance.Play_StrikerSound ();
		}
	}

	private void OnMouseDown () {
		// A touch counts only while coins are not rotating and the turn belongs to this device:
		// turn 0 against the computer, any turn in local mode, or in multiplayer when MyTurn
		// equals PlayerTurn (0 or 1). && binds tighter than ||, so these are three alternatives.
		if (!GameController.Instance.Coin_Rotation) {
            if (GameController.Instance.PlayerTurn == 0 && GameManager.Instance.b_VsComputer ||
                GameManager.Instance.b_LocalMode ||
                GameManager.Instance.b_Multiplayer && ((GameController.Instance.MyTurn == 0 && GameController.Instance.PlayerTurn == 0) ||
                (GameController.Instance.MyTurn == 1 && GameController.Instance.PlayerTurn == 1))) {
				OnTouch_Striker = true;
			}
		}
	}


	private void OnMouseDrag () {
		if (GameManager.Instance.b_Debug) {
			Debug.Log ("OnMouseDown");
		}
		if (!GameController.Instance.Coin_Rotation) {
			// Set on any drag while coins are not rotating, multiplayer included, so Update starts
			// sending the position.
			b_CanSendPos = true;
            if (GameController.Instance.PlayerTurn == 0 && GameManager.Instance.b_VsComputer || GameManager.Instance.b_LocalMode) {
                if (PlayerPrefs.GetInt("Orientation") == 0) {
                    // -3.841 becomes -38.41, rounds to -38 and gives -3.8, which the equality
                    // tests below match; with an Orientation other than 0 or 1, tempZ keeps its
                    // previous value.
                    tempZ = Mathf.Round(transform.localPosition.z * 10) / 10;
                } else if (PlayerPrefs.GetInt("Orientation") == 1) {
                    tempZ = Mathf.Round(transform.localPosition.z * 10) / 10;
                }
				if (GameController.Instance.Striker_coll && !GameController.Instance.Coin_Rotation && !GameController.Instance.Power_On) {
					GameController.Instance.Aimer1.SetActive (false);
					GameController.Instance.Striker_Direction.SetActive (false);
					if (GameController.Instance.Aimer2 != null) {
						GameController.Instance.Aimer2.SetActive (false);
					}
					Set_StrikerPos = true;
					var touchX = Input.mousePosition.x;
					var touchY = Input.mousePosition.y;
					// The screen point is converted at depth 11 from the camera; only the
					// resulting x is used.
					touchWorldPos = Camera.main.ScreenToWorldPoint (new Vector3 (touchX, touchY, 11f));
					// An x between -3.33 and 3.3 follows the touch; past either end it is pinned,
					// at -3.33 on the left and 3.33 on the right.
					if (touchWorldPos.x >= -3.33f && touchWorldPos.x <= 3.3f) {
						if (tempZ == -3.8f) {
							transform.position = new Vector3 (touchWorldPos.x, GameController.Instance.StrikerPos, -3.841f);
							transform.eulerAngles = Vector3.zero;
						}
						if (tempZ == 3.8f) {
							if (PlayerPrefs.GetInt("Orientation") == 1) {
                                transform.position = new Vector3(touchWorldPos.x, GameController.Instance.StrikerPos, 3.841f);
                            } else if (PlayerPrefs.GetInt("Orientation") == 0) {
                                // With Orientation 0 the far baseline is set in local space with
                                // the touch x negated; with 1 it is set in world space.
                                transform.localPosition = new Vector3(-touchWorldPos.x, GameController.Instance.StrikerLocalPos, 3.841f);
                            }
							transform.eulerAngles = new Vector3 (0f, 180f, 0f);
						}
					}
					if (touchWorldPos.x < -3.33f) {
						if (tempZ == -3.8f) {
							transform.position = new Vector3 (-3.33f, GameController.Instance.StrikerPos, -3.841f);
							transform.eulerAngles = Vector3.zero;
						}
						if (tempZ == 3.8f) {
							if (PlayerPrefs.GetInt("Orientation") == 1) {
                                transform.position = new Vector3(-3.33f, GameController.Instance.StrikerPos, 3.841f);
                            } else if (PlayerPrefs.GetInt("Orientation") == 0) {
                                transform.localPosition = new Vector3(3.33f, GameController.Instance.StrikerLocalPos, 3.841f);
                            }
							transform.eulerAngles = new Vector3 (0f, 180f, 0f);
						}
					}
					if (touchWorldPos.x > 3.3f) {
						if (tempZ == -3.8f) {
							transform.position = new Vector3 (3.33f, GameController.Instance.StrikerPos, -3.841f);
							transform.eulerAngles = Vector3.zero;
						}
						if (tempZ == 3.8f) {
                            if (PlayerPrefs.GetInt("Orientation") == 1) {
                                transform.position = new Vector3(3.33f, GameController.Instance.StrikerPos, 3.841f);
                            } else if (PlayerPrefs.GetInt("Orientation") == 0) {
                                transform.localPosition = new Vector3(-3.33f, GameController.Instance.StrikerLocalPos, 3.841f);
                            }
							transform.eulerAngles = new Vector3 (0f, 180f, 0f);
						}
					}
				}

				// Runs whenever the mode check passes, even if the placement block was skipped;
				// StrikerSafePos or ChangePositionOfStriker turns trigger and gravity back once a
				// free spot is accepted in local or vs-computer play.
				transform.GetComponent<MeshCollider> ().isTrigger = true;
				transform.GetComponent<Rigidbody> ().useGravity = false;
			}
		}
		CallDebug (tempZ);
	}

	private void OnMouseUp () {
		if (GameManager.Instance.b_Debug) {
			Debug.Log ("OnMouseUp");
		}
		// Only a drag that began with an accepted touch is settled; OnTouch_Striker is cleared
		// either way.
		if (OnTouch_Striker && GameController.Instance.Striker_coll) {
			StrikerSafePos ();
		}
		OnTouch_Striker = false;
	}

	public static StrikerScript Instance {
		get {
			if (_instance == null) {
				// With no instance yet, for example before Awake has run, a new GameObject
				// carrying a fresh StrikerScript is created and kept.
				_instance = new GameObject ("StrikerScript").AddComponent<StrikerScript> ();
			}
			return _instance;
		}
	}
    public void ChangePositionOfStriker (float X, float Z) {
		// The spot is probed with a separate helper under BoardParent, so X and Z are board-local
		// and the striker itself is not moved until the spot is found free.
		GameController.Instance.TempStrikerGameObject.transform.SetParent (GameController.Instance.BoardParent.transform);
		GameController.Instance.TempStrikerGameObject.transform.localPosition = new Vector3 (X, GameController.Instance.StrikerLocalPos, Z);
		b_PerfectPos = true;
		transform.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		// ~(1 << 9) selects every layer except 9, so colliders on layer 9 are ignored by the
		// probe.
		int layerMask = 1 << 9;
		layerMask = ~layerMask;
        // The radius is the full Striker_Diameter plus 0.05, wider than the half-diameter
        // StrikerSafePos uses; any collider inside marks the spot as taken.
        var hitColliders = Physics.OverlapSphere (GameController.Instance.TempStrikerGameObject.transform.position, GameController.Instance.Striker_Diameter + 0.05f, layerMask);
		if (hitColliders.Length > 0) {
			b_PerfectPos = false;
		} else {
			b_PerfectPos = true;
		}
		if (GameManager.Instance.b_Debug) {
			Debug.Log ("Perfect Pos  :  " + b_PerfectPos);
		}
		if (b_PerfectPos) {
			if (GameManager.Instance.b_VsComputer || GameManager.Instance.b_LocalMode) {
				OnTouch_Striker = false;
				if (GameController.Instance.PlayerTurn == 0) {
					transform.localPosition = new Vector3 (X, GameController.Instance.StrikerLocalPos, Z);
				}
				if (GameController.Instance.PlayerTurn == 1) {
					transform.localPosition = new Vector3 (X, GameController.Instance.StrikerLocalPos, Z);
				}
				transform.GetComponent<MeshCollider> ().isTrigger = false;
				transform.GetComponent<Rigidbody> ().useGravity = true;
			}
			// Sending stops once a free spot is found, whatever the game mode.
			b_CanSendPos = false;
		} else {
			// If the spot is taken, the striker itself steps 0.5 left on the same baseline, or
			// wraps to 3.3 when X is below -2.8; X=0 gives -0.5. An eZ other than ±3.8 leaves it
			// where it is.
			float eZ = Mathf.Round(Z * 10) / 10;
			if (X >= -2.8f) {
				if (eZ == -3.8f) {
					transform.localPosition = new Vector3 (X - 0.5f, GameController.Instance.StrikerLocalPos, -3.841f);
				} 
				else if(eZ == 3.8f) {
					transform.localPosition = new Vector3 (X - 0.5f, GameController.Instance.StrikerLocalPos, 3.841f);
				}
			} 
			else {
				if (eZ == -3.8f) {
					transform.localPosition = new Vector3 (3.3f, GameController.Instance.StrikerLocalPos, -3.841f);
				} 
				else if (eZ == 3.8f) {
					transform.localPosition = new Vector3 (3.3f, GameController.Instance.StrikerLocalPos, 3.841f);
				}
			}
			CheckPosFirstTime = true;
			StrikerSafePos ();
		}
	}

	public void StrikerSafePos () {
        // Near either end (|world x| > 2.7) these become ±3.3; oldX is the negated value, matching
        // the negated x OnMouseDrag uses for Orientation 0 on the far side.
        float newX = transform.localPosition.x;
		float oldX = transform.localPosition.x;
		if (transform.position.x < -2.7) {
			newX = -3.3f;
			oldX = +3.3f;
		}
		if (transform.position.x > 2.7) {
			newX = 3.3f;
			oldX = -3.3f;
		}
		b_CheckPosition = true;
		int layerMask = 1 << 9;
		layerMask = ~layerMask;
		// The test is taken at the striker's world x and z but at height StrikerPos, with radius
		// half the diameter, and layer 9 is skipped.
		var hitColliders = Physics.OverlapSphere (new Vector3 (transform.position.x, GameController.Instance.StrikerPos, transform.position.z), GameController.Instance.Striker_Diameter / 2, layerMask);
		if (hitColliders.Length > 0) {
			b_CheckPosition = false;
		} else {
			b_CheckPosition = true;
		}
		if (b_CheckPosition) {
			if ((GameManager.Instance.b_VsComputer && GameController.Instance.PlayerTurn == 0) ||
			    (GameManager.Instance.b_LocalMode)) {
				OnTouch_Striker = false;
				if (GameController.Instance.PlayerTurn == 0) {
					// A release between 2.7 and 3.2 from the centre on either side snaps to the
					// end, then ChangePositionOfStriker tries the centre (x 0) of the same
					// baseline; if the centre is taken, the search goes on from -0.5.
					if (transform.position.x < -2.7 && transform.position.x > -3.2) {
						transform.localPosition = new Vector3 (newX, GameController.Instance.StrikerLocalPos, -3.841f);
						ChangePositionOfStriker (0f, -3.841f);
					} else if (transform.position.x > 2.7 && transform.position.x < 3.2) {
						transform.localPosition = new Vector3 (newX, GameController.Instance.StrikerLocalPos, -3.841f);
						ChangePositionOfStriker (0f, -3.841f);
					} else {
						// Elsewhere x is kept and only z is set to the baseline.
						transform.localPosition = new Vector3 (transform.localPosition.x, GameController.Instance.StrikerLocalPos, -3.841f);
					}
				}
				if (GameController.Instance.PlayerTurn == 1) {
					// Turn 1 uses the far baseline at z 3.841; Orientation 0 takes the mirrored
					// oldX, any other value takes newX.
					if (PlayerPrefs.GetInt ("Orientation") == 0) {
						if (transform.position.x < -2.7 && transform.position.x > -3.2) {
							transform.localPosition = new Vector3 (oldX, GameController.Instance.StrikerLocalPos, 3.841f);
							ChangePositionOfStriker (0f, 3.841f);
						} else if (transform.position.x > 2.7 && transform.position.x < 3.2) {
							transform.localPosition = new Vector3 (oldX, GameController.Instance.StrikerLocalPos, 3.841f);
							ChangePositionOfStriker (0f, 3.841f);
						} else {
							transform.localPosition = new Vector3 (transform.localPosition.x, GameController.Instance.StrikerLocalPos, 3.841f);
						}
                    } else {
                        Debug.Log("Orientation==1");
                        if (transform.position.x < -2.7 && transform.position.x > -3.2) {
							transform.localPosition = new Vector3 (newX, GameController.Instance.StrikerLocalPos, 3.841f);
							ChangePositionOfStriker (0f, 3.841f);
						} else if (transform.position.x > 2.7 && transform.position.x < 3.2) {
							transform.localPosition = new Vector3 (newX, GameController.Instance.StrikerLocalPos, 3.841f);
							ChangePositionOfStriker (0f, 3.841f);
						} else {
							transform.localPosition = new Vector3 (transform.localPosition.x, GameController.Instance.StrikerLocalPos, 3.841f);
						}
					}
				}
				transform.GetComponent<MeshCollider> ().isTrigger = false;
				transform.GetComponent<Rigidbody> ().useGravity = true;
            }
			b_CanSendPos = false;
		} else {
			float eZ = Mathf.Round (transform.localPosition.z * 10) / 10;
			// Occupied: step 0.5 left along the baseline, wrapping to 3.3 once local x is below
			// -2.65, so 3.3 steps down to -2.7 and then wraps.
			if (transform.localPosition.x >= -2.65) {
				if (eZ == -3.8f) {
					transform.localPosition = new Vector3 (transform.localPosition.x - 0.5f, GameController.Instance.StrikerLocalPos, -3.841f);
				} else if (eZ == 3.8f) {
					transform.localPosition = new Vector3 (transform.localPosition.x - 0.5f, GameController.Instance.StrikerLocalPos, 3.841f);
				}
			} else {
				if (eZ == -3.8f) {
					transform.localPosition = new Vector3 (3.3f, GameController.Instance.StrikerLocalPos, -3.841f);
				} else if (eZ == 3.8f) {
					transform.localPosition = new Vector3 (3.3f, GameController.Instance.StrikerLocalPos, 3.841f);
				}
			}
			// The baseline has 13 spots 0.5 apart: from any spot, two laps try them all.
			if (++SafePosTries < 26) {
				StrikerSafePos ();
			}
			SafePosTries = 0;
		}
	}

	/// <summary>
	/// Logs the given tempZ and the stored Orientation only when debug is on.
	/// </summary>
	private void CallDebug (float tempZ) {
		if (GameManager.Instance.b_Debug) {
			Debug.Log ("TempZ  :  " + tempZ);
			Debug.Log ("Orientation  :  " + PlayerPrefs.GetInt("Orientation"));
		}
	}
}
