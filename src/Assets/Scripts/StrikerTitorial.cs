/*
 * Tutorial striker that only slides along the near baseline: Update keeps its world x within ±3.3.
 * A drag moves it to the touch's x once OnTouch_Striker has been set from outside, then stops the
 * "Striker Move1" pointer and hides it.
 */
using UnityEngine;

public class StrikerTitorial : MonoBehaviour {
	public bool Set_StrikerPos;
	public bool OnTouch_Striker;
	public bool b_CanSendPos;
	private Vector3 touchWorldPos;
	private float tempZ;
	private static StrikerTitorial _instance = null;

	public static StrikerTitorial Instance {
		get {
			if (_instance == null) {
				_instance = new GameObject("StrikerTitorial").AddComponent<StrikerTitorial>();
			}
			return _instance;
		}
	}

	private void Start () {
		// _instance is set only here, so reading Instance before Start runs creates a separate
		// GameObject.
		_instance = this;
		b_CanSendPos = false;
		OnTouch_Striker = false;
	}

	private void Update () {
        if(this.transform.position.x <= -3.3) {
            this.transform.position = new Vector3(-3.3f, this.transform.position.y, this.transform.position.z);
        }
        if(this.transform.position.x >= 3.3) {
            this.transform.position = new Vector3(3.3f, this.transform.position.y, this.transform.position.z);
        }
    }

    private void OnMouseDrag () {
		b_CanSendPos = true;
        tempZ = Mathf.Round(transform.localPosition.z * 10) / 10;
        Set_StrikerPos = true;
		var touchX = Input.mousePosition.x;
		var touchY = Input.mousePosition.y;
		touchWorldPos = Camera.main.ScreenToWorldPoint (new Vector3 (touchX, touchY, 11f));
        // The striker follows only while OnTouch_Striker is true and its z rounds to -3.8; y and z
        // are kept, and Update pins any x past ±3.3 on the next frame.
        if(OnTouch_Striker) {
            if(this.transform.position.x >= -3.3) {
                if (this.transform.position.x <= 3.3 && tempZ == -3.8f) {
                    transform.position = new Vector3(touchWorldPos.x, this.transform.position.y, this.transform.position.z);
                }
            }
            HelpController.Instance.PointDirection1.Stop("Striker Move1");
            HelpController.Instance.PointDirection1.gameObject.SetActive(false);
        }
    }
}
