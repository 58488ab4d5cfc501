/*
 * Counts a lap for the object this is on: entering start-finish, middle1, middle2 and start-finish
 * again, in that order, stores 1 under the "antipalos" preference.
 */
using UnityEngine;

public class antipalos : MonoBehaviour {

	private int pista;
	// Use this for initialization
	void Start () {
		
		PlayerPrefs.SetInt("antipalos", 0);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collision) {
		

		if( collision.gameObject.name == "start-finish" )
		{
			
			// Triggers entered out of order leave pista unchanged.
			if( pista == 0 )
			{
			
			pista = 1;
				
			}
			else if( pista == 3  )
			{
				
				PlayerPrefs.SetInt("antipalos", 1);
				
				pista = 0;
			}
			
		}
		
		
		if( collision.gameObject.name == "middle1" )
		{
			
			if( pista == 1 )
			{
				
				pista = 2;
				
			}
			
			
		}
		else if( collision.gameObject.name == "middle2" )
		{
			
			if( pista == 2 )
			{
				

				pista = 3;
			}
			
		}
		
		
	}


}
