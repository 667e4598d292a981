/*
 * Button subclass that lowers the table stake stored in PlayerPrefs "TableAMT" while held, by
 * steps that grow the longer the press lasts. OnGUI records the press start as minute*60+second in
 * GameManager.StartTime. Update schedules WhilePressed every frame while pressed, and on release
 * cancels it and resets the counter. WhilePressed clamps the stake at 100, refreshes IntroScript's
 * amount texts, re-enables the plus button and disables the minus button once the stake reaches
 * 100.
 */
using UnityEngine;
using UnityEngine.UI;

using System;
using UnityEngine.EventSystems;


public class LessButton : Button
{
	int InvokeCounter;


	void Update()
	{

		// Each frame queues another call 0.5 s later, so once the first half second has passed
		// WhilePressed fires about once per frame.
		if (IsPressed ())
			Invoke ("WhilePressed", 0.5f);
		else if (!IsPressed ()) {
			CancelInvoke ("WhilePressed");
			InvokeCounter = 0;
		}

	}


	void OnGUI()
	{
		Event e = Event.current;
		if (e.type == EventType.MouseDown) 
		{
			// Seconds within the hour, e.g. 12:34:56 gives 34*60+56 = 2096; the hour is dropped,
			// hence the rollover check in WhilePressed.
			GameManager.Instance.StartTime = DateTime.Now.Minute*60 + DateTime.Now.Second ;
		}
	}

	public void WhilePressed()
	{
		InvokeCounter += 1;

		// The int is promoted to double, so the remainder is zero only on multiples of 5: every
		// fifth call changes the stake.
		if (InvokeCounter % 2.5 == 0) {
			if (PlayerPrefs.GetInt ("TableAMT") > 100) {
				if (DateTime.Now.Minute*60 + DateTime.Now.Second < GameManager.Instance.StartTime)
					GameManager.Instance.StartTime -= 3600;	// the hour turned while the button was held

				// Whole seconds held pick the step: under 2 subtracts 100, 2 gives 300, 3 gives
				// 500, and so on up to 100000 from 9 seconds on; held 3.4 s subtracts 500.
				if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 0 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime <2) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 100);
				} else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 2 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 3) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 300);
				} else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 3 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 4) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 500);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 4 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 5) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 1000);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 5 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 6) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 2000);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 6 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 7) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 5000);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 7 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 8) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 10000);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 8 && DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime < 9) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 50000);
				}else if (DateTime.Now.Minute*60 + DateTime.Now.Second -  GameManager.Instance.StartTime >= 9) {
					PlayerPrefs.SetInt ("TableAMT", PlayerPrefs.GetInt ("TableAMT") - 100000);
				}
				// Clamps overshoot: a stake of 250 minus 300 gives -50, which is reset to 100.
				if (PlayerPrefs.GetInt ("TableAMT") < 100) {
					PlayerPrefs.SetInt ("TableAMT", 100);
				}
				// "#,#" groups thousands, e.g. 12500 shows as "12,500"; the win amount below is
				// twice the stake.
				IntroScript.Instance.txt_GameSelectionPanel_BoxAMT.text = PlayerPrefs.GetInt ("TableAMT").ToString ("#,#");
				IntroScript.Instance.txt_GameSelectionPanel_WinAMT2.text = (PlayerPrefs.GetInt ("TableAMT") * 2).ToString ("#,#");
				IntroScript.Instance.btn_GameSelectionPanel_Plus.transform.GetComponent<Button>().interactable = true;
			}
			// Outside the >100 block, so a stake already at 100 also disables the minus button.
			if (PlayerPrefs.GetInt ("TableAMT") == 100) {
				IntroScript.Instance.btn_GameSelectionPanel_Min.transform.GetComponent<Button>().interactable = false;
			}
		}

	}

}
