/*
 * Runs the main menu screen. On start it initializes the Heyzap ad SDK, prefetches an
 * interstitial, unpauses audio and staggers slide-in animations for the buttons. The public
 * methods are UI button handlers: they load scenes, open store pages, toggle audio pause, share
 * text through an Android chooser, and run a quit flow that shows an ad and slides a confirmation
 * panel in. TweenCall is the shared animation helper; it waits, then moves a RectTransform
 * relative to its current anchored position.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public RectTransform BtnPlay;
	public RectTransform BtnQuit;
	public RectTransform BtnRate;
	public RectTransform BtnMore;
	public RectTransform BtnONSound;
	public RectTransform BtnOffSound;
	public RectTransform BtnShare;
	public RectTransform QuitPannel;
	public GameObject SoundOn;
	public GameObject SoundOff;
	public GameObject MainMenuPannel;
	public GameObject sphere;
	string subject = "World Soccer-Star League";
	string body = "https://play.google.com/store/apps/details?id=com.example.sportsapp";
	// Use this for initialization
	void Start() {

		Heyzap.HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.fetch();

		// Every menu load turns sound back on and resets the saved sound flags to "on", whatever was
		// stored before.
		soundoff ();

		// Each call waits its last argument in seconds, then slides the button right by 850 or 200
		// units over 0.6 s after a further 0.8 s tween delay; for example, BtnQuit starts moving
		// at 1.5 + 0.8 = 2.3 s.
		StartCoroutine(TweenCall("XAxis",BtnPlay,850f,0.8f,0.0f));
		StartCoroutine(TweenCall("XAxis",BtnQuit,850f,0.8f,1.5f));
		StartCoroutine(TweenCall("XAxis",BtnShare,850f,0.8f,0.8f));
		StartCoroutine(TweenCall("XAxis",BtnMore,200f,0.8f,2.5f));
		StartCoroutine(TweenCall("XAxis",BtnRate,200f,0.8f,3.0f));
		StartCoroutine(TweenCall("XAxis",BtnONSound,200f,0.8f,3.0f));
		StartCoroutine(TweenCall("XAxis",BtnOffSound,200f,0.8f,3.0f));
		sphere.GetComponent<Sphere> ().pressiPhonePassButton = true;
	}
	void Update(){

	}
	IEnumerator TweenCall(string XorY,RectTransform obj,float tweenValue,float tweenDelayTime,float waitDelayCoroutine){

		yield return new WaitForSeconds (waitDelayCoroutine);
		// Any axis string other than "XAxis" or "YAxis" ends the coroutine without moving
		// anything.
		if(XorY.Equals("XAxis")) {
			LeanTween.moveX(obj,obj.anchoredPosition3D.x+tweenValue,0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		} else if(XorY.Equals("YAxis")) {
			LeanTween.moveY(obj,obj.anchoredPosition3D.y+tweenValue,0.6f).setEase(LeanTweenType.easeSpring).setDelay(tweenDelayTime);
		}

	}

	/// <summary>
	/// Pauses all audio, stores SoundOn as 0 and SoundOff as 1, and shows the SoundOff object;
	/// soundoff reverses all three.
	/// </summary>
	public void soundon() {
		AudioListener.pause = true;
		PlayerPrefs.SetInt ("SoundOn", 0);
		PlayerPrefs.SetInt ("SoundOff", 1);
		SoundOn.SetActive (false);
		SoundOff.SetActive (true);
	}

	public void soundoff() {
		AudioListener.pause = false;
		PlayerPrefs.SetInt ("SoundOn", 1);
		PlayerPrefs.SetInt ("SoundOff", 0);
		SoundOn.SetActive (true);
		SoundOff.SetActive (false);
	}

	public void play () {
		Application.LoadLevel ("T_Selection");
	}

	public void rateus () {
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.sportsapp");
	}

	public void more () {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}

	public void no () {
		// Reloading the menu scene hides the quit panel again and reruns Start.
		Application.LoadLevel ("MainMenu");
	}

	public void shareGame() {

		StartCoroutine(ShareAndroidText());
	
	}

	public void Quit () {

		Heyzap.HZInterstitialAd.fetch();
		Heyzap.HZInterstitialAd.show();
		MainMenuPannel.SetActive (false);
		// Slides the quit panel down 563 units with no waiting or tween delay.
		StartCoroutine (TweenCall ("YAxis", QuitPannel, -563.0f, 0.0f, 0.0f));
	}

	public void Yes () {
		Application.Quit ();
	}

	IEnumerator ShareAndroidText() {
		// Builds a plain-text ACTION_SEND intent carrying the subject and body fields, then
		// launches it through a system chooser from Unity's current Android activity.
		yield return new WaitForEndOfFrame();

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");  
		AndroidJavaObject intentObject= new AndroidJavaObject("android.content.Intent");     

		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));   

		intentObject.Call<AndroidJavaObject>("setType", "text/plain");  
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);  
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);  

		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");  
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");  
		//start activity  
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via"); 
		currentActivity.Call("startActivity", jChooser);  
	}
}
