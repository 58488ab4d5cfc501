using UnityEngine;

public class total : MonoBehaviour {
	private TextMesh totals;
	// Use this for initialization
	void Start () {
		totals = (TextMesh) gameObject.transform.GetComponent (typeof(TextMesh));
	}
	
	// Update is called once per frame
	void Update () {
		// Shows "epiase" alone; highscore subtracts "epiase1", this does not.
		totals.text = "Total Coins    " + PlayerPrefs.GetInt("epiase");
	}
}
