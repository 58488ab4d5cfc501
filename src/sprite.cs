using UnityEngine;

public class sprite : MonoBehaviour {
	public Sprite[] sp;
	SpriteRenderer spriterenderer;
	private int first = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	
	
	// Update is called once per frame
	void Update () {

		// The sprite is chosen only once, on the first Update; later changes to "posa" do not swap
		// it.
		if( first == 1 )
		{
			first = 0;
			spriterenderer = (SpriteRenderer) gameObject.transform.GetComponent (typeof(SpriteRenderer));
			
		// posa up to 50 shows sp[0], above 50 shows sp[1].
		if( PlayerPrefs.GetInt("posa") <= 50 )
		{
			spriterenderer.sprite = sp[0];
		}
		else
		{
			spriterenderer.sprite = sp[1];
		}
		}
		
		
		
		
	}
}
