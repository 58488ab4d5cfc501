/*
 * Each frame compares "epiase" minus "epiase1" with the stored "highscore" preference, saving and
 * showing the difference when it is larger, and otherwise showing the stored value.
 */
using UnityEngine;

public class highscore : MonoBehaviour {
private TextMesh highscoretext;	
	// Use this for initialization
	void Start () {
		highscoretext = (TextMesh) gameObject.transform.GetComponent (typeof(TextMesh));
	}
	
	// Update is called once per frame
	void Update () {
		// An unset highscore reads as 0, so any positive difference gets saved.
		if( PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") > PlayerPrefs.GetInt("highscore") )
		{
			highscoretext.text = "High Score     " + ( PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") );
			PlayerPrefs.SetInt("highscore", PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") );
		}
		else
		{
			highscoretext.text = "High Score     " + PlayerPrefs.GetInt("highscore");
		}
	}
}
