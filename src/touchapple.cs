/*
 * Settles what happens when mcqn touches an item: at Start each item takes the next number from
 * the PlayerPrefs counter posa. Items numbered up to 50 hide, count in epiase and call kerd
 * exactly when epiase reaches synol; higher ones call ksana.
 */
using UnityEngine;
using System.Collections.Generic;

public class touchapple : MonoBehaviour {
	public NewBehaviourScript car;
	private int posa;
	/// <summary>
	/// Static, so shared by every item: konter on any one of them shows all again.
	/// </summary>
	private static List<GameObject> epiase = new List<GameObject>();
	// Use this for initialization
	void Start () {
		
		posa = PlayerPrefs.GetInt("posa") + 1;
		PlayerPrefs.SetInt("posa", posa );
		
	}
	
	void OnTriggerEnter(Collider collision) {
		
		if( collision.gameObject.name == "mcqn" )
		{
			
			if( posa <= 50 )
			{
				gameObject.SetActive(false);
				epiase.Add(gameObject);
				
				PlayerPrefs.SetInt("epiase", PlayerPrefs.GetInt("epiase") + 1 );
				
				if( PlayerPrefs.GetInt("epiase") == PlayerPrefs.GetInt("synol",25) )
				{
					car.kerd();
				}
			}
			else
			{
				car.ksana();
				
				PlayerPrefs.SetInt("epiase1", PlayerPrefs.GetInt("epiase1") + 1 );
			}
			
		}
		
	}
	
	public void konter () {
		
		foreach( GameObject app in epiase )
		{
			app.SetActive(true);
		}
		
		epiase.Clear();
		
	}
}
