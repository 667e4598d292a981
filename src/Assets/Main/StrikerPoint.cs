/*
 * Reacts to collisions by updating HelpController and StrikerTitorial: a "TP" collider turns
 * CoinHolder to this rotation plus 40° about Y, sets PositiveRoatation to 7 and clears the arrow
 * and message; a "Striker" collider clears OnTouch_Striker and sets AddToFinger2 to 11.
 */
using UnityEngine;

public class StrikerPoint : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}

    void OnCollisionEnter(Collision collision)
    {

        if (collision.collider.tag == "TP")
        {
            Quaternion rotation = transform.rotation;

            HelpController.Instance.CoinHolder.transform.rotation = rotation * Quaternion.Euler(0, 40, 0);
            
            HelpController.Instance.PositiveRoatation = 7;

            HelpController.Instance.BoardArrow.SetActive(false);
            HelpController.Instance.txt_Msg.text = string.Empty;
            
        }

        if (collision.collider.tag == "Striker")
        {
            StrikerTitorial.Instance.OnTouch_Striker = false;
            
            HelpController.Instance.AddToFinger2 = 11;
        }
    }
}
