/*
 * Plays the right clip whenever the "epiase" preference rises above its last seen value and the
 * wrong clip when "epiase1" rises, resetting both seen values when "epiase" returns to 0.
 */
using UnityEngine;

public class sound_c_ : MonoBehaviour {
	
	public int epiase;
	private int epiase1;
	public AudioClip right;
	public AudioClip wrong;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if( PlayerPrefs.GetInt("epiase") == 0 )
		{
			epiase = 0;
			epiase1 = 0;
		}
		
		if( PlayerPrefs.GetInt("epiase") > epiase )
		{
			epiase = PlayerPrefs.GetInt("epiase");
			audio.volume = 0.9f;
			audio.PlayOneShot(right);
		}
		
		if( PlayerPrefs.GetInt("epiase1") > epiase1 )
		{
			epiase1 = PlayerPrefs.GetInt("epiase1");
			audio.volume = 0.35f;
			audio.PlayOneShot(wrong);
		}
		
			
	}
}
