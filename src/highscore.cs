using UnityEngine;

public class highscore : MonoBehaviour {
private TextMesh totals;	
	// Use this for initialization
	void Start () {
		totals = (TextMesh) gameObject.transform.GetComponent (typeof(TextMesh));
	}
	
	// Update is called once per frame
	void Update () {
		if( PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") > PlayerPrefs.GetInt("highscore") )
		{
			totals.text = "High Score     " + ( PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") );
			PlayerPrefs.SetInt("highscore", PlayerPrefs.GetInt("epiase") - PlayerPrefs.GetInt("epiase1") );
		}
		else
		{
			totals.text = "High Score     " + PlayerPrefs.GetInt("highscore");
		}
	}
}
