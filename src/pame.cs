/*
 * Lets the player drag this object vertically to set the "eyes" preference. Start places it from
 * the stored value. A touch that begins on its collider enlarges it and starts a drag. The object
 * then follows the finger's screen y, clamped in world y, and saves the new percentage each frame
 * until the touch ends.
 */
using UnityEngine;

public class pame : MonoBehaviour {
	
	public float eyestito;
	
	private int alithia;
	private string fileWriter;
	private Vector3 asa;
	private float height;
	private float aresy;
	private Vector3 finger;
	private Vector3 pickedscreen;
	private Vector3 picked;
	
	private string filename = string.Empty;
	private string fileNameBase = string.Empty;
	private float maxPickingDistance = 2000f;
	public Camera cam;
	
	private Transform pickedObject;
	

	// Use this for initialization
	void Start () {
		
		eyestito = ( PlayerPrefs.GetFloat("eyes", 50) );
		
		// eyes is a percentage of 3.48 local units; the default of 50 gives a local y of 1.74.
		height = ( eyestito / 100 ) * 3.48f;

		
		gameObject.transform.localPosition = new Vector3( 0, height, 0);
	}
	

	// Update is called once per frame
	void Update () {
		
		
		if( Input.touchCount >= 1 )
		{
			if( Input.GetTouch(0).phase == TouchPhase.Began )
			{
  		Ray forward = Camera.main.ScreenPointToRay( Input.GetTouch(0).position );
        RaycastHit hitInfo;
		
				
		
		
		if( collider && collider.Raycast( forward, out hitInfo, 100) == true )
		{
			alithia = 1;
  		
			
			gameObject.transform.localScale = new Vector3( 3,3,1);
			
			picked = gameObject.transform.position;
		
		pickedscreen = cam.WorldToScreenPoint(gameObject.transform.position);
  		}
		
		
		
			}
			else if( Input.GetTouch(0).phase == TouchPhase.Ended )
			{
				
				gameObject.transform.localScale = new Vector3( 1,1,1);
				alithia = 0;
			}
	
		
		}
		
		
		
		
		
		if( alithia == 1)
		{
		
		
		
		// The screen x and depth stay those of the picked point, so only the finger's y moves the
		// object.
		finger = cam.ScreenToWorldPoint( new Vector3( pickedscreen.x, Input.GetTouch(0).position.y , pickedscreen.z) );
		
		
			
			
			if( finger.y >= 11.2f)
			{
				finger.y = 11.2f;
			}
			else if( finger.y <= 0.2)
			{
				finger.y = 0.2f;
			}
			
		gameObject.transform.position = new Vector3( picked.x, finger.y, picked.z);
		
		eyestito = gameObject.transform.localPosition.y / 3.48f * 100;
		
		PlayerPrefs.SetFloat ("eyes", eyestito );
		
		
		
		}
		
		
	}
}
