/*
 * Copies the slider value into GameController.Instance.power and tints two objects to show power
 * used versus power left, both as fractions of the "Power" value stored in PlayerPrefs. Instance
 * returns the object registered in Awake, or creates one if none exists.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class SliderController : MonoBehaviour {

	private static SliderController _instance = null;
	public Slider MainSlider;
    public GameObject slidercontrol, slidercontrol2;

    void Awake()
	{
		_instance = this;
	}

	public static SliderController Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new GameObject("SliderController").AddComponent<SliderController>();
			}

			return _instance;
		}
	}
	
	public void OnChangeSliderValue()
	{
		
		GameController.Instance.power = MainSlider.value;

        // With a stored Power of 10 and a slider value of 4, PowerFraction is 0.4 and
        // PowerLeftFraction is 0.6, so the first object's alpha is 0.4 and the second's is 0.6.
        float PowerFraction = MainSlider.value / PlayerPrefs.GetFloat("Power");
        float PowerLeft = PlayerPrefs.GetFloat("Power") - MainSlider.value;
        float PowerLeftFraction = PowerLeft / PlayerPrefs.GetFloat("Power");

        slidercontrol.transform.GetComponent<Renderer>().material.color = new Color(255, 0, 0, PowerFraction);
        slidercontrol2.transform.GetComponent<Renderer>().material.color = new Color(255, 255, 255, PowerLeftFraction);

    }
}
