/*
 * Lets the player aim the striker by dragging. Each frame it stores in GameController.dir the
 * screen-space vector from the striker to the mouse. Mouse events on this object's collider set
 * Striker_DirectionDrag and call Arrow_Angle while dragging, and StrikerDirectionValues turns dir
 * into the striker's Y rotation.
 */
using UnityEngine;

public class Striker_DirectionScript : MonoBehaviour {
	
	private static Striker_DirectionScript _instance = null;
	void Awake()
	{
		_instance = this;
	} // Awake


	void Update()
	{
		// Runs every frame, not only while dragging, so dir always holds the latest mouse offset.
		GameController.Instance.dir = Input.mousePosition - 
			Camera.main.WorldToScreenPoint(GameController.Instance.Striker.transform.position);	
	} // Update

	public static Striker_DirectionScript Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new GameObject("Striker_DirectionScript").AddComponent<Striker_DirectionScript>();
			}

			return _instance;
		} // get
	} // Instance

	void OnMouseDown()
	{
		GameController.Instance.Striker_DirectionDrag = true;
	} // OnMouseDown

	void OnMouseDrag()
	{
		GameController.Instance.Striker_DirectionDrag = true;
		
		GameController.Instance.Arrow_Angle();
	} // OnMouseDrag

	void OnMouseUp()
	{
		GameController.Instance.Striker_DirectionDrag = false;
	} // OnMouseUp

	public void StrikerDirectionValues()
	{
		float angle =  Mathf.Atan2(GameController.Instance.dir.y, GameController.Instance.dir.x);
		// Atan2 measures counter-clockwise from screen right; negating and adding 90 measures
		// clockwise from screen up. A mouse straight right (dir 1,0) gives 90°, straight up (0,1)
		// gives 0°.
		angle = -(Mathf.Rad2Deg * angle) + 90;

		GameController.Instance.Striker.transform.eulerAngles = new Vector3(0, angle, 0);
		// Angle of the Arrow_Line to keep it the same when we turn the table
		GameController.Instance.ArrowInitialAngle = angle;
	} // StrikerDirectionValues

} // Striker_DirectionScript
