/*
 * Spawns copies of app at positions read from the "rockcopy" text resource, one line of three
 * space-separated numbers per copy, with more copies on higher levels; NewBehaviourScript calls
 * milaa again when a level is completed.
 */
using UnityEngine;
using System;

public class mila : MonoBehaviour {
	public GameObject app;
	public int a;
	private string[] rocc;
	private string[] rocca;
	private int applecount = 150;
	// Use this for initialization
	void Start () {
		milaa();
	}
	
	public void milaa () {
		
		TextAsset rok = (TextAsset)Resources.Load ("rockcopy", typeof(TextAsset));
		rocc = rok.text.Split ("\n" [0]);
		// Level 1 gives 100 copies, level 2 gives 150, level 3 gives 200, and level 4 or above
		// gives 300; any other value keeps the previous count.
		if( PlayerPrefs.GetInt("level", 1 ) == 1 )
		{
		applecount = 100;
		}
		else if( PlayerPrefs.GetInt("level",1 ) == 2 )
		{
		applecount = 150;	
		}
		else if( PlayerPrefs.GetInt("level", 1 ) == 3 )
		{
		applecount = 200;	
		}
		else if( PlayerPrefs.GetInt("level", 1 ) >= 4 )
		{
		applecount = 300;	
		}
		
		for( int i = 0; i < applecount;i ++ )
		{
			rocca  = rocc[i].Split(" "[0]);
		Instantiate(app, new Vector3( float.Parse(rocca[0]), float.Parse(rocca[1]) - 5 ,  float.Parse(rocca[2]) ),  transform.rotation );
		}
		
		PlayerPrefs.SetInt("posaaaa", rocc.Length );
		PlayerPrefs.SetInt("posa", 0 );
		
		

		
	}
	
	// Update is called once per frame
	void Update () {
		
	
		
	}
}
