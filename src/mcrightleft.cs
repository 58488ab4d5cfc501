/*
 * Slides the object it is on along its local y axis, toward y = 20 while the left arrow is held or
 * the first touch is on belosar, and toward y = -20 for the right arrow or belosde.
 */
using UnityEngine;

public class mcrightleft : MonoBehaviour {
	
	public GameObject belosar;
	public GameObject belosde;
	private int epiase;
	private int epiase1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private bool deksia;
	
	// Update is called once per frame
	
	
	private bool akri = true; 
	
	void Update () {
		

		
		if( Input.GetKey(KeyCode.LeftArrow) == true )
		{
				if( akri | transform.localPosition.y < 2)
				{
					akri = true;
					// Lerp with t = deltaTime closes that fraction of the gap each frame and also
					// pulls local x and z toward 0; at 60 fps from y = 0 the first step reaches
					// about 0.33.
					transform.localPosition = Vector3.Lerp( transform.localPosition, ( Vector3.up * 20 ), 1.0f*Time.deltaTime);
				}
			deksia = false;
			
		}
		if( Input.GetKey(KeyCode.RightArrow ) == true )
		{
			if( akri | transform.localPosition.y > -2)
			{
				akri = true;
				transform.localPosition = Vector3.Lerp( transform.localPosition, ( Vector3.down * 20 ), 1.0f*Time.deltaTime);
			}
			deksia = true;
			
		}


if (Input.touchCount >= 1 )
{
	// A moving finger does not steer; only a new or resting touch does.
	if( Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(0).phase == TouchPhase.Stationary )
	{
  		Ray forward = Camera.main.ScreenPointToRay( Input.GetTouch(0).position );
        RaycastHit hitInfo;
		
				
		
		
		if( belosar.collider && belosar.collider.Raycast( forward, out hitInfo, 100) == true )
		{
		if( akri | transform.localPosition.y < 2)
				{
					akri = true;
					transform.localPosition = Vector3.Lerp( transform.localPosition, ( Vector3.up * 20 ), 1.0f*Time.deltaTime);
				}
  		}
		
		else if( belosde.collider && belosde.collider.Raycast( forward, out hitInfo, 100) == true )
		{
		if( akri | transform.localPosition.y > -2)
			{
				akri = true;
				transform.localPosition = Vector3.Lerp( transform.localPosition, ( Vector3.down * 20 ), 1.0f*Time.deltaTime);
			}
  		}

		
		
		
		
		
	}

}
		

	
		
	}
	
	
	void OnTriggerEnter(Collider collision) {

		if( collision.gameObject.name == "baraplai" )
		{
			// While akri is false, an up move needs y below 2 and a down move needs y above -2;
			// the first accepted move sets akri back to true.
			akri = false;
		
		}



	}
	
	
	void OnTriggerExit(Collider collision) {

	}
	
	
}
