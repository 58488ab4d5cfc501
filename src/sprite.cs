using UnityEngine;

public class sprite : MonoBehaviour {
	public Sprite[] sp;
	SpriteRenderer textmesh;
	private int a = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	
	
	// Update is called once per frame
	void Update () {

		if( a == 1 )
		{
			a = 0;
			textmesh = (SpriteRenderer) gameObject.transform.GetComponent (typeof(SpriteRenderer));
			
		if( PlayerPrefs.GetInt("posa") <= 50 )
		{
			textmesh.sprite = sp[0];
		}
		else
		{
			textmesh.sprite = sp[1];
		}
		}
		
		
		
		
	}
}
