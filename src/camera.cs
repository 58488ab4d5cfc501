using UnityEngine;

public class camera : MonoBehaviour {
	public GameObject car;
	private Vector3 thePosition;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// The offset is in the car's local space, so it turns with the car.
		thePosition = car.transform.TransformPoint( 2.072477f, -0.02666138f, 1.954361f);
		transform.LookAt(car.transform, Vector3.up);
		// Lerp clamps its factor at 1, so below 40 fps this snaps straight to thePosition.
		transform.position = Vector3.Lerp ( transform.position, thePosition, Time.deltaTime * 40f);
		
		
	}
}
