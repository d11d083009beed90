using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MenuGuiScript : MonoBehaviour {

	public GUISkin GUISkin;

	//GUI SKIN
	public GUIStyle start;
	public GUIStyle credit;
	public GUIStyle help;
	public GUIStyle store;
	public GUIStyle back;
	private bool helpPop;
	private bool creditPop;
	private bool menu_Main;

	//press esc to quit
	private bool escape;
	private bool backTOMenu;

	public Texture2D start_Menu; // main menu background
	public Texture2D store_window;
	public Texture2D virtual_Window;
	public Texture2D  help_window;
	private BannerView bannerView;
	private InterstitialAd interstitial;

	/// <summary>
	/// Each call creates a new InterstitialAd, replaces the field and attaches the handlers to the
	/// new object.
	/// </summary>
	private void RequestInterstitial()
	{
		string adUnitId = "INSERT_ANDROID_INTERSTITIAL_AD_UNIT_ID_HERE";
		
		// Initialize an InterstitialAd.
		this.interstitial = new InterstitialAd(adUnitId);
		
		// Called when an ad request has successfully loaded.
		this.interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		this.interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		this.interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the ad is closing.
		this.interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the ad is closed.
		this.interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		this.interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		// Load an interstitial ad.
		this.interstitial.LoadAd(this.createAdRequest());
	}
	
	// Returns an ad request with customized ad keywords.
	private AdRequest createAdRequest()
	{
		// Banner and interstitial requests are both built here, so these settings apply to both.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}

	
	// Shows the interstitial ad if it has loaded. Otherwise prints that the ad
	// is not ready.
	private void ShowInterstitial()
	{
		if (this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
		}
		else
		{
			print("Interstitial is not ready yet.");
		}
		
	}
	
	// Destroys all resources associated with this interstitial ad.
	private void DestroyAd()
	{
		this.interstitial.Destroy();
	}
	
	// Initializes the BannerView
	private void RequestBanner()
	{
		string adUnitId = "INSERT_IOS_BANNER_AD_UNIT_ID_HERE";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		this.bannerView.AdLoaded += this.HandleAdLoaded;
		this.bannerView.AdFailedToLoad += this.HandleAdFailedToLoad;
		this.bannerView.AdOpened += this.HandleAdOpened;
		this.bannerView.AdClosing += this.HandleAdClosing;
		this.bannerView.AdClosed += this.HandleAdClosed;
		this.bannerView.AdLeftApplication += this.HandleAdLeftApplication;
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}
	
	#region Banner callback handlers
	
	// Called when an ad request has successfully loaded.
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	// Called when an ad request failed to load.
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	// Called when an ad is clicked.
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}
	
	// Called when the ad is closing.
	private void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	// Called when the user returned from the app after an ad click.
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	// Called when the ad click caused the user to leave the application.
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	
	#endregion
	#region Interstitial callback handlers
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args)
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}
	#endregion

	// Use this for initialization
	void Start () {

		RequestInterstitial();

		// Time.timeScale is global and survives scene loads, so it is set back to 1 here whatever
		// the previous scene left it at.
		Time.timeScale = 1;		 //Resets time scale to 1

		menu_Main = true;

		escape = false;

	}



	void Update(){
		// The two flags are written by OnGUI each time a screen is drawn, so Escape quits only
		// while the main menu shows and reloads level_Menu from the credit or help screen.
		if (escape && Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
		if (backTOMenu && Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("level_Menu");

		}
	}


	void OnGUI () {

		if (menu_Main) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), start_Menu ,ScaleMode.StretchToFill,true);

			// Screen.width/9 is integer division; at 1280x720 this places the button at x 498, y
			// 480, size 284.4 by 86.7.
			if (GUI.Button (new Rect (Screen.width/2 - (Screen.width/9),Screen.height/2 + (Screen.height/6f), Screen.width/4.5f, Screen.height/8.3f), string.Empty, start)) {
				// If no interstitial has loaded yet, nothing is shown and the scene still loads.
				ShowInterstitial();
				Application.LoadLevel ("playerSelection"); //press start loads First scean
				DestroyAd();
				RequestInterstitial();
			}

			if (GUI.Button (new Rect (Screen.width / 2 + (Screen.width / 4), Screen.width / 2 + (Screen.height / 1.88f), Screen.width/4.5f, Screen.height/8.3f), string.Empty, credit)) {
				ShowInterstitial();
				// The credit screen is drawn below in this same pass, over the menu; menu_Main is
				// cleared there.
				creditPop = true;
				DestroyAd();
				RequestInterstitial();
			}
			if (GUI.Button (new Rect (Screen.width / 2 - (Screen.width / 10), Screen.width / 2 + (Screen.height / 1.88f), Screen.width/4.5f, Screen.height/8.3f),string.Empty,  help)) {
				ShowInterstitial();
				helpPop = true;
				DestroyAd();
				RequestInterstitial();
			}

			if (GUI.Button (new Rect (Screen.width / 2 - (Screen.width / 2.25f), Screen.width / 2 + (Screen.height / 1.88f), Screen.width/4.5f, Screen.height/8.3f), string.Empty, store)) {
				ShowInterstitial();
				Application.LoadLevel("store");
				Debug.Log("i have the opening the store ");
				DestroyAd();
				RequestInterstitial();
			}

			// Set again on every pass the menu draws, so these flags follow whichever screen was
			// drawn last.
			escape = true;
			backTOMenu = false;
		}

		if (creditPop) {
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), virtual_Window, ScaleMode.StretchToFill, true);

			// At 1280x720 the back button sits at x 960, y 636.9, size 213 by 68.6.
			if (GUI.Button (new Rect (Screen.width / 2 + (Screen.width / 4), Screen.height / 2 + (Screen.height / 2.6f), Screen.width / 6, Screen.height / 10.5f), string.Empty, back)) {
				// Reloading the menu scene runs Start again, which brings back the main menu.
				Application.LoadLevel ("level_Menu");
						
			}
			// From the next pass on only this screen is drawn, and Escape returns to the menu
			// instead of quitting.
			menu_Main = false;
			escape= false;
			backTOMenu = true;
		}

		if (helpPop) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), help_window,ScaleMode.StretchToFill,true);

			if(GUI.Button (new Rect (Screen.width / 2 + (Screen.width / 4), Screen.height / 2 + (Screen.height / 2.6f), Screen.width / 6, Screen.height / 10.5f), string.Empty, back)){
				Application.LoadLevel ("level_Menu");
				
			}
			// Same switch as for the credit screen: the menu stops drawing and Escape reloads
			// level_Menu.
			menu_Main = false;
			escape= false;
			backTOMenu = true;

		}

	
	}
}
