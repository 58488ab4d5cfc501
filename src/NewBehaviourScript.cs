using UnityEngine;
using System;
using ChartboostSDK;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class NewBehaviourScript : MonoBehaviour {
	private float speed = 1f;
	private float antspeed = 1f ;
	private	string zone;
	public AudioClip aaaa;
	public AudioClip aaaa1;
	private int pista;
	private int aaa;
	
	private bool score;
	private bool end;
	private bool end1;
	public GameObject gameover;
	public GameObject mcqn;
	public GameObject count;
	public GameObject star;
	public GameObject star2;
	private TextMesh gameovertext;
	private float timer = 10000;
	private int pista1 = 1;
	private Vector3 arxi;
	private Quaternion arxiq;
	private Vector3 antarxi;
	private Quaternion antarxiq;
	private bool over = true;
	public mila mi;
	public spritescript_c_ sp;
	public touchapple to;
	private float starttimer = 5;
	
	InterstitialAd interstitial;
	private bool arxii;

	public void cache() {
		
		using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer") ) {
			using(AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity")){
				currentActivity.CallStatic("cache");
				Debug.Log("Called back from Unity");
			}
		}
		
		
		Debug.Log("Called back from Unity");
	}

	public void play() {
		
		if (ads)
		{
			Chartboost.showInterstitial (CBLocation.Default);
			
		}
		else
		{
			interstitial.Show ();
		} 
		
		RequestInterstitial();
		Chartboost.cacheInterstitial (CBLocation.Default);
		Debug.Log("Called back from Unity");
	}
	
	
	private void RequestInterstitial()
	{
		#if UNITY_ANDROID
		string adUnitId = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";
		#elif UNITY_IPHONE
		string adUnitId = "INSERT_IOS_INTERSTITIAL_AD_UNIT_ID_HERE";
		#else
		string adUnitId = "unexpected_platform";
		#endif
		
		interstitial = new InterstitialAd(adUnitId);
		
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}
	
	
	public void HandleInterstitialLoaded(object sender, System.EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: "
		      + args.Message);
	}

	// Use this for initialization
	
	private bool ads1;
	private bool ads;
	private int deyt;
	private DateTime trytime;
	private DateTime laptime;
	private bool akri;
	void Start () {
		
		starttimer = 5;
		
		laptime = System.DateTime.Now;
		
		trytime = System.DateTime.Now;
		
		PlayerPrefs.SetInt("epiase", 0);
		PlayerPrefs.SetInt("epiase1", 0);
		PlayerPrefs.SetInt("poio", 0);
		PlayerPrefs.SetInt("posa", 0);
		PlayerPrefs.SetInt("posa1", 0);
		PlayerPrefs.SetInt("arxii", 0);
		
		
		
		
		audio.clip = aaaa1;
		audio.Play();
		
		
		arxi = transform.position;
		arxiq = transform.rotation;
		
		
		antarxi = mcqn.transform.position;
		antarxiq = mcqn.transform.rotation;
		
		gameovertext = (TextMesh) gameover.transform.GetComponent (typeof(TextMesh));
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		RequestInterstitial();
		
		mcqn.SetActive(false);
		count.SetActive(false);
		star.SetActive(true);
		star2.SetActive(false);
		
	}	
	

	
	void OnEnable()
	{	
		// Listen to all impression-related events
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
	}
	
	void OnDisable()
	{	
		// Remove event handlers
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
	}
	
	void didCacheInterstitial(CBLocation location) {
		ads = true;
	}
	
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		ads = false;
		
	}
	
	void didDisplayInterstitial(CBLocation location) {
		
	}


	
	public void ksana()
	{
		PlayerPrefs.SetInt("epiase1", 0);
		trytime = System.DateTime.Now;
		timer = -0.1f;
		mcqn.collider.enabled = false;
		star2.SetActive(true);
		audio.Stop();
		deyt = 0;
	}
	
	public void kerd()
	{
		trytime = System.DateTime.Now;
		timer = -0.5f;
		audio.Stop();
		mcqn.collider.enabled = false;
		star2.SetActive(true);
		deyt = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if( starttimer >= 1 & starttimer <= 5 & arxii == true )
		{
			
			starttimer -= Time.deltaTime;
			transform.position = arxi;
			transform.rotation = arxiq;
			mcqn.transform.position = antarxi;
			mcqn.transform.rotation = antarxiq;
			rigidbody.velocity = Vector3.zero;
			
			gameovertext.text = Mathf.FloorToInt(starttimer).ToString () + "...";

			PlayerPrefs.SetInt("epiase", 0);
			
			to.konter();
			
		}
		else if( starttimer >= 5.5f )
		{
			starttimer -= Time.deltaTime;
		}
		else if( starttimer > 5 & starttimer < 5.5f )
		{
			starttimer = 4;
			audio.clip = aaaa;
			audio.Play();
		}
		else
		{
			starttimer -= Time.deltaTime;
			if( starttimer < 1 & starttimer > 0 )
			{
				gameovertext.text = "Go! Go! Go!";
			}
			else if( starttimer <= 0 & starttimer > -1 )
			{
				gameovertext.text = string.Empty;
				mcqn.collider.enabled = true;
				star2.SetActive(false);
				starttimer = -2;
			}
			
			
			
			if( timer >= 0 )
			{
				
				timer -= Time.deltaTime;
				
				
			}
			else if( timer < 0 & timer > -4 )
			{
				deyt = 0;
				
				timer -= Time.deltaTime;
				
				if( PlayerPrefs.GetInt("epiase") >= PlayerPrefs.GetInt("synol",25) )
				{
					gameovertext.text = "Congratulations you completed\nthis level!!!";
					
					
					PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level",1) + 1 );
					
					mcqn.SetActive(false);
					count.SetActive(false);
					star.SetActive(true);
					star2.SetActive(false);
					mi.milaa();
					sp.level();
					
					arxii = false;
					
					
					
					
					transform.position = arxi;
					transform.rotation = arxiq;
					
					
					mcqn.transform.position = antarxi;
					mcqn.transform.rotation = antarxiq;
					rigidbody.velocity = Vector3.zero;
					
					trytime = System.DateTime.Now;
					PlayerPrefs.SetInt("posa", 0);
					PlayerPrefs.SetInt("posa1", 0);
					PlayerPrefs.SetInt("epiase", 0);
					PlayerPrefs.SetInt("epiase1", 0);
					timer = 10000;
					starttimer = 5.2f;
					
					
					
					play();
					
					
					timer = 10000;
					
					starttimer = 4;
					
					
					
				}
				else
				{
					
					gameovertext.text = "Oh No... That was a rock...\nGet Ready to start again!";
				}
				
				
				
			}
			else if( timer <= -4 & timer > -4.5f )
			{
				deyt = 0;
				
				transform.position = arxi;
				transform.rotation = arxiq;
				
				
				mcqn.transform.position = antarxi;
				mcqn.transform.rotation = antarxiq;
				rigidbody.velocity = Vector3.zero;
				
				trytime = System.DateTime.Now;
				PlayerPrefs.SetInt("posa", 0);
				PlayerPrefs.SetInt("posa1", 0);
				PlayerPrefs.SetInt("epiase", 0);
				PlayerPrefs.SetInt("epiase1", 0);
				timer = 10000;
				starttimer = 5.2f;
				
				
				play();
				
				
			}
			else if( timer <= -4.5f & timer > -5 )
			{
				deyt = 0;
				
				pista1 += 1;
				
				transform.position = arxi;
				transform.rotation = arxiq;
				
				
				mcqn.transform.position = antarxi;
				mcqn.transform.rotation = antarxiq;
				
				rigidbody.velocity = Vector3.zero;
				
				if( PlayerPrefs.GetInt("epiase") < PlayerPrefs.GetInt("synol",25) )
				{
					gameovertext.text = "Oops you left " + ( PlayerPrefs.GetInt("synol", 25) - PlayerPrefs.GetInt("epiase") ) + " coins...\nStarting again get ready!!!";
					
					timer = 10000;
					
					starttimer = 7;
				}
				else
				{
					gameovertext.text = "Congratulations you completed\nthis level!!!";
					
					
					PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level",1) + 1 );
					
					mcqn.SetActive(false);
					count.SetActive(false);
					star.SetActive(true);
					star2.SetActive(false);
					mi.milaa();
					sp.level();
					
					arxii = false;
					
					timer = 10000;
					
					starttimer = 4;
				}
				
				
				
				
				trytime = System.DateTime.Now;
				PlayerPrefs.SetInt("posa", 0);
				PlayerPrefs.SetInt("posa1", 0);
				PlayerPrefs.SetInt("epiase", 0);
				PlayerPrefs.SetInt("epiase1", 0);
				
				
				play();
				
				
			}
			
			speed = rigidbody.velocity.magnitude;
			
			
			if( speed < 1200 & timer > 0 )
			{
				rigidbody.AddRelativeForce(Vector3.left * 10000000);
			}
			else if( speed > 1500 & timer > 0 )
			{
				rigidbody.AddRelativeForce(Vector3.right * 5000000);
			}
			
			
			if( arxii == false )
			{
				if( Input.touchCount >= 1 )
				{
					
					mcqn.SetActive(true);
					count.SetActive(true);
					star.SetActive(false);
					star2.SetActive(true);
					trytime = System.DateTime.Now;
					deyt = 0;
					arxii = true;
					
					pista1 = pista1 + 1;
					
					
					transform.position = arxi;
					transform.rotation = arxiq;
					
					rigidbody.velocity = Vector3.zero;
					
					trytime = System.DateTime.Now;
					PlayerPrefs.SetInt("posa", 0);
					PlayerPrefs.SetInt("posa1", 0);
					PlayerPrefs.SetInt("epiase", 0);
					PlayerPrefs.SetInt("epiase1", 0);
					timer = 10000;
					
					
					audio.clip = aaaa;
					audio.Play();
					
					starttimer = 4;
					
					play();
					
				}
				
				
				
				
				
				if( Input.GetMouseButtonUp(0) )
				{
					mcqn.SetActive(true);
					count.SetActive(true);
					star.SetActive(false);
					star2.SetActive(true);
					trytime = System.DateTime.Now;
					deyt = 0;
					pista1 = pista1 + 1;
					
					
					transform.position = arxi;
					transform.rotation = arxiq;
					
					rigidbody.velocity = Vector3.zero;
					
					arxii = true;
					
					trytime = System.DateTime.Now;
					PlayerPrefs.SetInt("posa", 0);
					PlayerPrefs.SetInt("posa1", 0);
					PlayerPrefs.SetInt("epiase", 0);
					PlayerPrefs.SetInt("epiase1", 0);
					timer = 10000;
					
					
					audio.clip = aaaa;
					audio.Play();
					
					starttimer = 4;
					
				}
				
			}
			
			
			
			
		}
	}
	
	void OnTriggerEnter(Collider collision) {

		if( collision.gameObject.name == "middle1" )
		{
			
		}
		else if( collision.gameObject.name == "middle2" )
		{
			
			if(( System.DateTime.Now - laptime ).TotalSeconds > 30)
			{
			
			deyt = deyt + 1;
			
			laptime = System.DateTime.Now;
		
			if( deyt == 1 )
			{
			trytime = System.DateTime.Now;
			timer = -4.5f;
			audio.Stop();
			star2.SetActive(true);
			deyt = 0;
			}
			}
		}
		
		
	}






}
