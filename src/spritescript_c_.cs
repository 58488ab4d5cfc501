/*
 * Shows the level number from the "level" preference on lev's TextMesh and the instructions on its
 * own, and stores that level's goal as "synol", which NewBehaviourScript compares with "epiase" to
 * decide completion. Start calls level once, and NewBehaviourScript calls it again after raising
 * the level.
 */
using UnityEngine;

public class spritescript_c_ : MonoBehaviour {
	
	public GameObject lev;
	private TextMesh instructionstext;
	private TextMesh leveltext;

	// Use this for initialization
	void Start () {
		
		level();
		
	}
	
	public void level()
	{
		
		
		// The components are looked up on every call, so level also works if it is called before
		// Start.
		leveltext = (TextMesh) lev.transform.GetComponent (typeof(TextMesh));
		instructionstext = (TextMesh) gameObject.transform.GetComponent (typeof(TextMesh));
		
		leveltext.text = "Level " + PlayerPrefs.GetInt("level",1);
		
		// Levels 1 to 4 need 20, 25, 35 and 50; level 5 and beyond keep 50; a level below 1
		// changes nothing.
		if( PlayerPrefs.GetInt("level",1) == 1 )
		{
			PlayerPrefs.SetInt("synol", 20 );
		instructionstext.text = "Your goal in the first of \nthe four levels is to collect \n20 coins without falling on a rock...\nEvery time you fall on a rock the game restarts...\n...Click here to START...";
						
		}
		else if( PlayerPrefs.GetInt("level",1) == 2 )
		{
			PlayerPrefs.SetInt("synol", 25 );
		instructionstext.text = "Congratulations you completed the first level!!!\nNow in the next level there are more rocks and\ncoins and your goal is to catch 25 of them...\n...Click here to START...";
		}
		else if( PlayerPrefs.GetInt("level",1) == 3 )
		{
			PlayerPrefs.SetInt("synol", 35 );
		instructionstext.text = "Great you have completed the second \nlevel like a CHAMP!!!\nTwo more levels to complete this game!\nIn this level you must catch 35 coins...\n...Click here to START...";
		}
		else if( PlayerPrefs.GetInt("level",1) == 4 )
		{
			PlayerPrefs.SetInt("synol", 50 );
		instructionstext.text = "You are the best!!!\nThere is only one more level left!!!\nBut this level is a difficult one\nyou must catch 50 coins...\n...Click here to START...";
		}
		else if( PlayerPrefs.GetInt("level",1) >= 5 )
		{
			PlayerPrefs.SetInt("synol", 50 );
		instructionstext.text = "You've completed the game!!!\nIf you want to continue to play...\n...Click here...";
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
			
		
		
	}
}
