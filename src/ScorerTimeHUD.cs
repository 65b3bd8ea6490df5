/*
 * Runs the match clock and the pause, half-time, full-time and draw panels for a football match
 * HUD. Update turns frame time into a mm:ss clock, stops it at 45 and 90 match minutes, fills the
 * panels from the score object found in Start and player preferences, and slides them in through
 * TweenCall. Static flags shared with other scripts decide whether the clock runs and whether
 * score objects show. Button handlers clear those flags, slide panels back or reload a scene.
 * Counters make actions that sit inside the per-frame Update happen only once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class ScorerTimeHUD : MonoBehaviour
{
	
	public Button b1,b2,TeamA_ff,TeamB_ff;
	
	public Sprite[] sprites_Images;
	
	
	public RectTransform PausePannel,half_pannel,game_endPannel,game_drawPannel;
	
	private InGameState_Script inGame;
	/// <summary>
	/// Accumulated match seconds; it only grows while the clock is running and the score object's
	/// state is WAITING_KICK.
	/// </summary>
	public  float timeMatch = 0;
	public  int minutes;
	public  int seconds;
	public  float TRANSFORM_TIME = 1F;
	/// <summary>
	/// These flags are static, so they outlive a scene load; Start resets Gamestart, GameEnd and
	/// Game_half but not Game_Paused or resetGame.
	/// </summary>
	public  static bool Game_Paused = false;
	public  static bool Game_half;
	public  static bool resetGame;
	public static bool GameEnd;
	public static bool Gamestart;
	
	public GameObject TeamAName_pause,TeamBName_pause;
	public GameObject TeamAName_End,TeamBName_End;
	public GameObject TeamAName_hlf,TeamBName_hlf;
	public GameObject TeamAName_draw,TeamBName_draw;
	
	public GameObject TeamAgoal_hlf,TeamBgoal_hlf;
	public GameObject TeamAgoal_draw,TeamBgoal_draw;
	public GameObject TeamAgoal_puse,TeamBgoal_puse;
	public GameObject TeamAgoal_End,TeamBgoal_End;
	
	public Button TeamAFlag_End,TeamBFlag_End;
	public Button TeamAFlag_hlf,TeamBFlag_hlf;
	public Button TeamAFlag_Draw,TeamBFlag_Draw;
	
	
	private Text Txt_teamAName_pause,Txt_teamBName_pause;
	private Text Txt_teamAName_hlf,Txt_teamBName_hlf;
	private Text Txt_teamAName_draw,Txt_teamBName_draw;
	private Text Txt_teamAName_End,Txt_teamBName_End;
	
	private Text Txt_teamAgoal_hlf,Txt_teamBgoal_hlf;
	private Text Txt_teamAgoal_End,Txt_teamBgoal_End;
	private Text Txt_teamAgoal_pause,Txt_teamBgoal_pause;
	private Text Txt_teamAgoal_draw,Txt_teamBgoal_draw;
	
	private Text Txt_timeMatch;
	private string time;
	public GameObject TimerObj;
	public  Sprite[] FlagsArcade;
	
	public Button flag_b,flag_a;
	
	/// <summary>
	/// The one-shot counters hlf_counter, full_counter and matchDraw are never reset in this class,
	/// so each panel opens at most once for the life of this component.
	/// </summary>
	private int hlf_counter;
	private int full_counter;
	private int matchDraw;
	
	public GameObject TeamAScoreObj,TeamBScoreObj;
	public GameObject TeamAScoreObj_a,TeamBScoreObj_b;
	private Text score_teamA,score_teamB;
	
	AudioClip clip_one;
	public AudioSource ad;
	public int gamesound;
	
	public int addcounter;
	
	/// <summary>
	/// Set once the full-time ad after a home win has been shown; until then the check is retried
	/// every frame while the ad is not ready.
	/// </summary>
	private bool playunity;
	// Use this for initialization
	void Start ()
	{
		playunity = false;
		UnityEngine.Advertisements.Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		
		addcounter = 0;
		
		clip_one =  Resources.Load("Sounds/match_end",typeof(AudioClip)) as AudioClip;
		
		gamesound = 0;
		
		Gamestart = true;
		GameEnd = false;
		Game_half = false;
		
		// PlayerPrefs.GetInt gives 0 for a missing key, so an unset flag choice uses the first
		// sprite; a stored index past the end of FlagsArcade throws.
		int flagIndex_a =  PlayerPrefs.GetInt("f_value_a");
		int flagIndex_b =  PlayerPrefs.GetInt("f_value_b");
		
		TeamA_ff.image.sprite = FlagsArcade[flagIndex_a];
		TeamB_ff.image.sprite =FlagsArcade[flagIndex_b];
		
		hlf_counter = 0;
		full_counter =0;
		//Get Score UI
		score_teamA = TeamAScoreObj.GetComponent<Text>();
		score_teamB = TeamBScoreObj.GetComponent<Text>();
		
		
		Txt_timeMatch = TimerObj.GetComponent<Text>();
		
		Txt_teamAName_draw = TeamAName_draw.GetComponent<Text>();
		Txt_teamBName_draw = TeamBName_draw.GetComponent<Text>();
		Txt_teamAgoal_draw = TeamAgoal_draw.GetComponent<Text>();
		Txt_teamBgoal_draw = TeamBgoal_draw.GetComponent<Text>();
		
		
		
		
		Txt_teamAName_End = TeamAName_End.GetComponent<Text>();
		Txt_teamBName_End = TeamBName_End.GetComponent<Text> ();
		Txt_teamBgoal_End = TeamBgoal_End.GetComponent<Text>();
		Txt_teamAgoal_End = TeamAgoal_End.GetComponent<Text> ();
		
		
		Txt_teamAgoal_pause = TeamAgoal_puse.GetComponent<Text>();
		Txt_teamBgoal_pause = TeamBgoal_puse.GetComponent<Text> ();
		
		
		Txt_teamAName_pause = TeamAName_pause.GetComponent<Text>();
		Txt_teamBName_pause = TeamBName_pause.GetComponent<Text> ();
		
		Txt_teamAgoal_hlf = TeamAgoal_hlf.GetComponent<Text>();
		Txt_teamBgoal_hlf = TeamBgoal_hlf.GetComponent<Text>();
		
		inGame =(InGameState_Script) FindObjectOfType (typeof(InGameState_Script));
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Hides the extra score objects whenever any overlay is up, and shows them again as soon
		// as all three flags are false.
		if(GameEnd == true || Game_Paused == true || Game_half== true)
		{
			TeamAScoreObj_a.SetActive(false);
			TeamBScoreObj_b.SetActive(false);
		}
		else
		{
			TeamAScoreObj_a.SetActive(true);
			TeamBScoreObj_b.SetActive(true);
		}
		
		
		if(Game_Paused == false && Game_half == false && GameEnd == false)
		{
			if(inGame.state == InGameState_Script.GAME_STATE.WAITING_KICK)
			{
				timeMatch += Time.deltaTime * TRANSFORM_TIME;
			}
			
			// Example: timeMatch 2735.42 gives 273542 hundredths, so minutes = 273542 / 6000 = 45
			// and seconds = 3542 / 100 = 35, shown as "45:35".
			int hundredths = (int)(timeMatch * 100);
			minutes = hundredths / (60 * 100);
			seconds = hundredths % (60 * 100) / 100;
			time = string.Format("{0:00}:{1:00}", minutes, seconds);
			GetComponentInChildren<GUIText>().text = time;
			Txt_timeMatch.text = time; 
			
			// The half-time block fires on the first frame showing minute 45. Because hlf_counter
			// stays at 1, the clock passes 45 again after continuing without reopening the panel.
			if(minutes  >44 && hlf_counter < 1)
			{ 
				if(gamesound < 1)
				{
					ad.PlayOneShot(clip_one);
					gamesound++;
				}
				
				int flagIndex_a =  PlayerPrefs.GetInt("f_value_a");
				int flagIndex_b =  PlayerPrefs.GetInt("f_value_b");
				TeamAFlag_hlf.image.sprite = FlagsArcade[flagIndex_a];
				TeamBFlag_hlf.image.sprite =FlagsArcade[flagIndex_b];
				
				
				Txt_teamAgoal_hlf.text = inGame.score_local.ToString();
				Txt_teamBgoal_hlf.text = inGame.score_visiting.ToString();
				
				Game_half = true;
				StartCoroutine(TweenCall("YAxis", half_pannel, -600, 0, 0));
				hlf_counter++;
			}
			// At minute 90 the clock freezes, because the outer condition now fails on GameEnd.
			if(minutes > 89) GameEnd = true;
		}
		// Scores are copied every frame, even while paused or ended.
		score_teamA.text = inGame.score_local.ToString();
		score_teamB.text = inGame.score_visiting.ToString();
		// The end-of-match branch runs every frame once GameEnd is set. Its ad and panel steps are
		// guarded by counters or flags so they act once. An away win or a draw shows the
		// interstitial, and a home win shows the other ad.
		if(GameEnd == true )
		{
			if(inGame.score_local < inGame.score_visiting)
			{
				
				if(addcounter < 1)
				{
					
					InterstitialAdShow.Instance.ShowInterstitial();
					addcounter++;
				}
				
			}
			else if (inGame.score_local > inGame.score_visiting)
			{
				if(!playunity && UnityEngine.Advertisements.Advertisement.IsReady()){
					UnityEngine.Advertisements.Advertisement.Show();
					playunity = true;
				}
			}
			else
			{
				if(addcounter < 1)
				{
					InterstitialAdShow.Instance.ShowInterstitial();
					addcounter++;
				}
				
			}
			
			
			
			if(full_counter < 1)
			{
				
				// Clears the count left by the half-time whistle so the same clip plays again at
				// full time.
				if(gamesound > 0)
				{
					gamesound = 0;
				}
				
				if(gamesound < 1)
				{
					ad.PlayOneShot(clip_one);
					gamesound++;
				}
				
				
				int flagIndex_a =  PlayerPrefs.GetInt("f_value_a");
				int flagIndex_b =  PlayerPrefs.GetInt("f_value_b");
				TeamAFlag_End.image.sprite = FlagsArcade[flagIndex_a];
				TeamBFlag_End.image.sprite =FlagsArcade[flagIndex_b];
				StartCoroutine(TweenCall("YAxis", game_endPannel, -600, 0, 0));
				
				Txt_teamBgoal_End.text = inGame.score_visiting.ToString();
				Txt_teamAgoal_End.text = inGame.score_local.ToString() ;
				Txt_teamAName_End.text = PlayerPrefs.GetString("country_a_name");
				Txt_teamBName_End.text = PlayerPrefs.GetString("country_b_name");
				
				// Picks which of the two sprites each button gets from the winner; on a draw
				// neither branch runs and the buttons keep their current sprites.
				if (inGame.score_visiting > inGame.score_local)
				{
					b1.image.sprite = sprites_Images[0];
					b2.image.sprite = sprites_Images[1];
				}
				else if(inGame.score_visiting < inGame.score_local)
				{
					b1.image.sprite = sprites_Images[1];
					b2.image.sprite = sprites_Images[0];
				}
				full_counter++;
			}
			
			
			// On a draw this runs in the same frame as the full-time block above, so both the end
			// panel and the draw panel slide in.
			if(inGame.score_local == inGame.score_visiting && matchDraw < 1){
				int flagIndex_a =  PlayerPrefs.GetInt("f_value_a");
				int flagIndex_b =  PlayerPrefs.GetInt("f_value_b");
				TeamAFlag_Draw.image.sprite = FlagsArcade[flagIndex_a];
				TeamBFlag_Draw.image.sprite =FlagsArcade[flagIndex_b];
				Txt_teamBgoal_draw.text = inGame.score_visiting.ToString();
				Txt_teamAgoal_draw.text = inGame.score_local.ToString() ;
				Txt_teamAName_draw.text = PlayerPrefs.GetString("country_a_name");
				Txt_teamBName_draw.text = PlayerPrefs.GetString("country_b_name");
				StartCoroutine(TweenCall("YAxis", game_drawPannel, -600, 0, 0));
				matchDraw++;
			}
		}
		
		
	}
	
	/// <summary>
	/// Waits waitDelayCoroutine seconds, then moves the panel by tweenValue relative to its current
	/// anchored position over 0.6 seconds with an overshooting ease. Any axis string other than
	/// "XAxis" or "YAxis" does nothing. Opening calls pass -600 and closing calls pass 600, so a
	/// matched pair returns a panel to its start.
	/// </summary>
	IEnumerator TweenCall (string XorY, RectTransform obj, float tweenValue, float tweenDelayTime, float waitDelayCoroutine)
	{
		yield return new WaitForSeconds(waitDelayCoroutine);
		if (XorY.Equals("XAxis")) {
			LeanTween.moveX(obj, obj.anchoredPosition3D.x + tweenValue, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(tweenDelayTime); //Call the LeanTween move .x call
		}
		else if (XorY.Equals("YAxis")) {
			LeanTween.moveY(obj, obj.anchoredPosition3D.y + tweenValue, 0.6f).setEase(LeanTweenType.easeOutBack).setDelay(tweenDelayTime); //Call the LeanTween move .y call
		}
	}
	
	
	/// <summary>
	/// Shows an ad only if one is ready, then fills the pause panel. Setting Game_Paused stops the
	/// clock on the next Update.
	/// </summary>
	public void pausedGame(){
		if(UnityEngine.Advertisements.Advertisement.IsReady()){
			UnityEngine.Advertisements.Advertisement.Show();
		}
		Txt_teamAgoal_pause.text = inGame.score_local.ToString();
		Txt_teamBgoal_pause.text =  inGame.score_visiting.ToString();
		Game_Paused = true;
		StartCoroutine(TweenCall("YAxis", PausePannel, -600, 0, 0));
		
		Txt_teamAName_pause.text = PlayerPrefs.GetString("country_a_name");
		Txt_teamBName_pause.text = PlayerPrefs.GetString("country_b_name");
		
		
		
		int flagIndex_a =  PlayerPrefs.GetInt("f_value_a");
		int flagIndex_b =  PlayerPrefs.GetInt("f_value_b");
		
		flag_a.image.sprite = FlagsArcade[flagIndex_a];
		flag_b.image.sprite =FlagsArcade[flagIndex_b];
	}
	
	
	/// <summary>
	/// Game_Paused is cleared before the scene load because the static flag would otherwise carry
	/// over into the next match.
	/// </summary>
	public void Home()
	{
		StartApp.StartAppWrapper.showAd();
		StartApp.StartAppWrapper.loadAd();
		Game_Paused = false;
		Application.LoadLevel("MainMenu");
	}
	
	public void Resume()
	{
		Game_Paused = false;
		StartCoroutine(TweenCall("YAxis", PausePannel, 600, 0, 0));
	}
	
	
	public void Restart()
	{
		Game_Paused = false;
		Application.LoadLevel("Football_Match");
	}
	
	/// <summary>
	/// Clearing Game_half lets the clock run again on the next frame; resetGame is left for other
	/// scripts to read.
	/// </summary>
	public void PlayAgain()
	{
		Game_half = false;
		GameEnd = false;
		resetGame = true;
		StartCoroutine(TweenCall("YAxis", half_pannel, 600, 0, 0));
		
	}
	
	public void PlayAgainEnd()
	{
		Game_half = false;
		GameEnd = false;
		resetGame = true;
		Application.LoadLevel("Football_Match");
	}
	/// <summary>
	/// Does the same flag changes as PlayAgain, in a different order; the panel tween starts first,
	/// but the flags are cleared within the same call.
	/// </summary>
	public void gameConinue()
	{
		
		StartCoroutine(TweenCall("YAxis", half_pannel, 600, 0, 0));
		Game_half= false;
		GameEnd = false;
		resetGame = true;
	}
}
