/*
 * Runs a two-sided team picker in which sides a and b each step through 39 teams, indexed 0 to 38,
 * with left and right buttons. Each side keeps a step counter and a team index in PlayerPrefs.
 * Every change maps the index to a country name and a lock sprite, writes the name to that side's
 * label and stores it under country_a_name or country_b_name. Start restores both sides from
 * storage. The step methods change one side and then ask InGameState_Script to refresh that team's
 * uniform. Update and playMatch compare the two stored names: the ss object warns when both sides
 * hold the same team, and the match scene loads only when the names differ.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchasingMenu : MonoBehaviour {

	/// <summary>
	/// Found once in Start; the step methods call its uniform refresh after storing the new name,
	/// so one must exist in the scene.
	/// </summary>
	InGameState_Script inGame; 
	public float scaleRate;
	public float initialScale;
	/// <summary>
	/// Indexed directly by flag_value, so it needs at least 39 entries (0 to 38) or the flag
	/// methods throw IndexOutOfRangeException.
	/// </summary>
	public Sprite[] lockImgArcade;
	/// <summary>
	/// Scratch result shared by countryName and the flag methods; callers read it right after
	/// calling them.
	/// </summary>
	public string countryname=string.Empty;
	public GameObject ObjCountry_b;
	public GameObject ObjCountry_a;
	Text CountrySelect_b;
	Text CountrySelect_a;

	
	/// <summary>
	/// Working team index for whichever side is being changed; each method reloads it from
	/// f_value_a or f_value_b before use.
	/// </summary>
	int flag_value;
	public Button  Levelsbutton_b;
	public Button  Levelsbutton_a;
	public GameObject sphere;
	float time = 1f;
	public GameObject ss;
	/// <summary>
	/// Limits Update to showing the warning once; the step methods and playMatch set it back to
	/// zero.
	/// </summary>
	int warningCount;
	
	void Start()  {
		inGame = FindObjectOfType(typeof(InGameState_Script)) as InGameState_Script;
		CountrySelect_b = ObjCountry_b.GetComponent<Text>();
		CountrySelect_a = ObjCountry_a.GetComponent<Text>();

		// GetInt returns 0 for a missing key, so on a first run both sides take the first branch
		// with index 0 and show Brazil.
		int Endvalue = PlayerPrefs.GetInt("country_b");

		int Endvalue_a = PlayerPrefs.GetInt("country_a");

		// The else branch runs only if a negative counter was stored; it resets that side to index
		// 0 and saves it.
		if (Endvalue >= 0) {

			flag_value = PlayerPrefs.GetInt ("f_value_b");
			countryName ();
			countryFlag_b ();

		} else {

			PlayerPrefs.SetInt ("country_b", 0);

			countryname = "Brazil";
			flag_value = 0;
			PlayerPrefs.SetInt("f_value_b",flag_value);
			countryFlag_b ();

			Levelsbutton_b.GetComponent<Image> ().sprite = lockImgArcade [flag_value];
		}
		// Both branches leave countryname set, so the label and the stored name match the restored
		// index.
		CountrySelect_b.text = countryname;
		
		PlayerPrefs.SetString ("country_b_name", countryname);
		
		countryname = System.String.Empty;

		if (Endvalue_a >= 0) {

			flag_value = PlayerPrefs.GetInt ("f_value_a");
			countryName ();
			countryFlag_a ();
		} 
		else {

			PlayerPrefs.SetInt ("country_a", 0);

			countryname = "Brazil";
			flag_value = 0;
			
			PlayerPrefs.SetInt("f_value_a",flag_value);
			countryFlag_a ();

			Levelsbutton_a.GetComponent<Image> ().sprite = lockImgArcade [flag_value];

			print (flag_value + "," + Endvalue_a + countryname);
			CountrySelect_a.text = countryname;
			
			PlayerPrefs.SetString ("country_a_name", countryname);
			print (flag_value + "," + Endvalue_a + countryname);
		}

		// Runs after either branch, so side a's label and stored name are set on every path.
		CountrySelect_a.text = countryname;
		
		PlayerPrefs.SetString ("country_a_name", countryname);

		// Hidden at start; from the next frame Update decides whether the two stored names match.
		ss.SetActive (false);
	}
	void Update()
	{
		print (warningCount);
		// Trim makes names that differ only by edge whitespace count as equal. On a match the
		// warning is activated once and warningCount then blocks further activation, so Update
		// does not re-show it every frame until a step method or playMatch resets the count.
		if (PlayerPrefs.GetString ("country_a_name").Trim () != PlayerPrefs.GetString ("country_b_name").Trim ()) 
		{
			ss.SetActive (false);
		}
		else if(PlayerPrefs.GetString ("country_a_name").Trim () == PlayerPrefs.GetString ("country_b_name").Trim ()&& warningCount <1)
		{
			ss.SetActive (true);
			warningCount++;
		}
	}
	/// <summary>
	/// Maps each index from 0 to 38 to one team name, for example 10 gives Côte d'Ivoire, while 39
	/// or -1 gives NOT FOUND. The tests are not in numeric order, but each index is tested once.
	/// </summary>
	void countryName()
	{
		
		if (flag_value == 0)
			countryname = "Brazil";
		else if (flag_value == 2)
			countryname = "Austria";
		else if (flag_value == 3)
			countryname = "Belgium";
		else if (flag_value == 4)
			countryname = "Bosnia & Herzegovina";
		else if (flag_value == 1)
			countryname = "Argentina";
		else if (flag_value == 5)
			countryname = "Chile";
		else if (flag_value == 6)
			countryname = "Colombia";
		else if (flag_value == 7)
			countryname = "Costa Rica state";
		else if (flag_value == 10)
			countryname = "Côte d'Ivoire";
		else if (flag_value == 8)
			countryname = "Croatia";
		else if (flag_value == 9)
			countryname = "Czech Republic";
		else if (flag_value == 11)
			countryname = "Denmark";
		else if (flag_value == 12)
			countryname = "Ecuador";
		else if (flag_value == 13)
			countryname = "England";
		else if (flag_value == 14)
			countryname = "France";
		else if (flag_value == 15)
			countryname = "Germany";
		else if (flag_value == 16)
			countryname = "Ghana";
		else if (flag_value == 17)
			countryname = "Greece";
		else if (flag_value == 18)
			countryname = "Guinea";
		else if (flag_value == 19)
			countryname = "Hungary";
		else if (flag_value == 20)
			countryname = "Iran";

		else if (flag_value == 21)
			countryname = "Iraq";
		else if (flag_value == 22)
			countryname = "Italy";
		else if (flag_value == 23)
			countryname = "Mexico";
		else if (flag_value == 24)
			countryname = "Netherlands";
		else if (flag_value == 25)
			countryname = "Paraguay";
		else if (flag_value == 26)
			countryname = "Poland";
		else if (flag_value == 27)
			countryname = "Portugal";
		else if (flag_value == 28)
			countryname = "Romania";
		else if (flag_value == 29)
			countryname = "Russia";
		else if (flag_value == 30)
			countryname = "Senegal";
		else if (flag_value == 31)
			countryname = "Slovakia";
		else if (flag_value == 32)
			countryname = "Spain";
		else if (flag_value == 33)
			countryname = "Sweden";
		else if (flag_value == 34)
			countryname = "Switzerland";
		else if (flag_value == 35)
			countryname = "Turkey";
		else if (flag_value == 36)
			countryname = "Ukraine";
		else if (flag_value == 37)
			countryname = "Uruguay";
		
		else if (flag_value == 38)
			countryname = "USA";
		else
			countryname = "NOT FOUND";
	}
	/// <summary>
	/// Repeats the countryName mapping, then puts the matching lock sprite on side a's button. The
	/// sprite lookup uses flag_value as it is, so an index outside lockImgArcade throws after the
	/// name has been set.
	/// </summary>
	void countryFlag_a()
	{
		
		if (flag_value == 0)
			countryname = "Brazil";
		else if (flag_value == 2)
			countryname = "Austria";
		else if (flag_value == 3)
			countryname = "Belgium";
		else if (flag_value == 4)
			countryname = "Bosnia & Herzegovina";
		else if (flag_value == 1)
			countryname = "Argentina";
		else if (flag_value == 5)
			countryname = "Chile";
		else if (flag_value == 6)
			countryname = "Colombia";
		else if (flag_value == 7)
			countryname = "Costa Rica state";
		else if (flag_value == 10)
			countryname = "Côte d'Ivoire";
		else if (flag_value == 8)
			countryname = "Croatia";
		else if (flag_value == 9)
			countryname = "Czech Republic";
		else if (flag_value == 11)
			countryname = "Denmark";
		else if (flag_value == 12)
			countryname = "Ecuador";
		else if (flag_value == 13)
			countryname = "England";
		else if (flag_value == 14)
			countryname = "France";
		else if (flag_value == 15)
			countryname = "Germany";
		else if (flag_value == 16)
			countryname = "Ghana";
		else if (flag_value == 17)
			countryname = "Greece";
		else if (flag_value == 18)
			countryname = "Guinea";
		else if (flag_value == 19)
			countryname = "Hungary";
		else if (flag_value == 20)
			countryname = "Iran";
		
		else if (flag_value == 21)
			countryname = "Iraq";
		else if (flag_value == 22)
			countryname = "Italy";
		else if (flag_value == 23)
			countryname = "Mexico";
		else if (flag_value == 24)
			countryname = "Netherlands";
		else if (flag_value == 25)
			countryname = "Paraguay";
		else if (flag_value == 26)
			countryname = "Poland";
		else if (flag_value == 27)
			countryname = "Portugal";
		else if (flag_value == 28)
			countryname = "Romania";
		else if (flag_value == 29)
			countryname = "Russia";
		else if (flag_value == 30)
			countryname = "Senegal";
		else if (flag_value == 31)
			countryname = "Slovakia";
		else if (flag_value == 32)
			countryname = "Spain";
		else if (flag_value == 33)
			countryname = "Sweden";
		else if (flag_value == 34)
			countryname = "Switzerland";
		else if (flag_value == 35)
			countryname = "Turkey";
		else if (flag_value == 36)
			countryname = "Ukraine";
		else if (flag_value == 37)
			countryname = "Uruguay";
		
		else if (flag_value == 38)
			countryname = "USA";
		else
			countryname = "NOT FOUND";
		Levelsbutton_a.GetComponent<Image> ().sprite = lockImgArcade [flag_value];
	}

	/// <summary>
	/// Same as countryFlag_a, but sets the sprite on side b's button.
	/// </summary>
	void countryFlag_b()
	{

		if (flag_value == 0)
			countryname = "Brazil";
		else if (flag_value == 2)
			countryname = "Austria";
		else if (flag_value == 3)
			countryname = "Belgium";
		else if (flag_value == 4)
			countryname = "Bosnia & Herzegovina";
		else if (flag_value == 1)
			countryname = "Argentina";
		else if (flag_value == 5)
			countryname = "Chile";
		else if (flag_value == 6)
			countryname = "Colombia";
		else if (flag_value == 7)
			countryname = "Costa Rica state";
		else if (flag_value == 10)
			countryname = "Côte d'Ivoire";
		else if (flag_value == 8)
			countryname = "Croatia";
		else if (flag_value == 9)
			countryname = "Czech Republic";
		else if (flag_value == 11)
			countryname = "Denmark";
		else if (flag_value == 12)
			countryname = "Ecuador";
		else if (flag_value == 13)
			countryname = "England";
		else if (flag_value == 14)
			countryname = "France";
		else if (flag_value == 15)
			countryname = "Germany";
		else if (flag_value == 16)
			countryname = "Ghana";
		else if (flag_value == 17)
			countryname = "Greece";
		else if (flag_value == 18)
			countryname = "Guinea";
		else if (flag_value == 19)
			countryname = "Hungary";
		else if (flag_value == 20)
			countryname = "Iran";

		else if (flag_value == 21)
			countryname = "Iraq";
		else if (flag_value == 22)
			countryname = "Italy";
		else if (flag_value == 23)
			countryname = "Mexico";
		else if (flag_value == 24)
			countryname = "Netherlands";
		else if (flag_value == 25)
			countryname = "Paraguay";
		else if (flag_value == 26)
			countryname = "Poland";
		else if (flag_value == 27)
			countryname = "Portugal";
		else if (flag_value == 28)
			countryname = "Romania";
		else if (flag_value == 29)
			countryname = "Russia";
		else if (flag_value == 30)
			countryname = "Senegal";
		else if (flag_value == 31)
			countryname = "Slovakia";
		else if (flag_value == 32)
			countryname = "Spain";
		else if (flag_value == 33)
			countryname = "Sweden";
		else if (flag_value == 34)
			countryname = "Switzerland";
		else if (flag_value == 35)
			countryname = "Turkey";
		else if (flag_value == 36)
			countryname = "Ukraine";
		else if (flag_value == 37)
			countryname = "Uruguay";

		else if (flag_value == 38)
			countryname = "USA";
		else
			countryname = "NOT FOUND";
		Levelsbutton_b.GetComponent<Image> ().sprite = lockImgArcade [flag_value];
	}
	
	/// <summary>
	/// Steps side b back by one when its counter is above 0, lowering the index with it and saving
	/// both; for example counter 5 and index 5 become 4 and 4. At counter 0 nothing is saved and
	/// the index is forced to 0.
	/// </summary>
	public void left_b()
	{
		warningCount = 0;
		flag_value = PlayerPrefs.GetInt ("f_value_b");
		int endValue;

		endValue = PlayerPrefs.GetInt ("country_b");
		if (endValue > 0) 
		{
			if (flag_value > 0)
				flag_value--;
			else
				flag_value = 0;
		endValue--;
			PlayerPrefs.SetInt ("country_b", endValue);
			PlayerPrefs.SetInt ("f_value_b", flag_value);
		} 
		else 
		{
			flag_value=0;
			endValue = 0;
		}
		
		countryName ();
		countryFlag_b ();
		CountrySelect_b.text = countryname;

		PlayerPrefs.SetString ("country_b_name", countryname);
		// Called last, after the new name has been stored under country_b_name.
		inGame.teamb_uniform ();
	}

	/// <summary>
	/// Steps side b forward. The stored counter stops at 38, the last team, and flag_value rises only
	/// while it is below 38.
	/// </summary>
	public void right_b()
	{
		warningCount = 0;
		flag_value = PlayerPrefs.GetInt ("f_value_b");
		int endValue = PlayerPrefs.GetInt ("country_b");
		
		// At counter 38 nothing is stored and the current team is only redisplayed.
		if (endValue < 38)
		{
			endValue++;
			
			if(flag_value<38)
			{
				flag_value++;
				PlayerPrefs.SetInt("f_value_b",flag_value);
			}

			
			PlayerPrefs.SetInt ("country_b", endValue);
		}


		countryName ();
		countryFlag_b ();
		CountrySelect_b.text = countryname;
		
		print (flag_value + "," + endValue + countryname); 
		
		PlayerPrefs.SetString ("country_b_name", countryname);
		inGame.teamb_uniform();

		
		// Unlike Update, this check ignores warningCount, so a match shows the warning at once.
		// Because warningCount was reset above, Update then counts that warning on the next frame.
		if (PlayerPrefs.GetString ("country_a_name").Trim() != PlayerPrefs.GetString ("country_b_name").Trim()) 
		{
			ss.SetActive (false);
		}
		else if(PlayerPrefs.GetString ("country_a_name").Trim () == PlayerPrefs.GetString ("country_b_name").Trim ())
		{
			ss.SetActive (true);
		}
		


	}
	
	/// <summary>
	/// Side a counterpart of left_b; it writes country_a and f_value_a and refreshes team A's
	/// uniform.
	/// </summary>
	public void left_a()
	{
		warningCount = 0;
		flag_value = PlayerPrefs.GetInt ("f_value_a");
		int endValue;
		
		endValue = PlayerPrefs.GetInt ("country_a");
		if (endValue > 0) 
		{
			if (flag_value > 0)
				flag_value--;
			else
				flag_value = 0;
			
			endValue--;
			PlayerPrefs.SetInt ("country_a", endValue);
			PlayerPrefs.SetInt ("f_value_a", flag_value);
		} 
		else 
		{
			flag_value=0;
			endValue = 0;
		}
		
		countryName ();
		countryFlag_a ();
		CountrySelect_a.text = countryname;
		
		PlayerPrefs.SetString ("country_a_name", countryname);
		inGame.TeamAUniform ();
	}

	/// <summary>
	/// Mirrors right_b for side a but has no immediate warning check. Because warningCount is reset,
	/// Update shows the warning on the next frame if the names match.
	/// </summary>
	public void right_a()
	{
		warningCount = 0;
		flag_value = PlayerPrefs.GetInt ("f_value_a");
		int endValue = PlayerPrefs.GetInt ("country_a");
		
		if (endValue < 38)
		{
			endValue++;
			
			if(flag_value<38)
			{
				flag_value++;
				PlayerPrefs.SetInt("f_value_a",flag_value);
			}
			
			
			PlayerPrefs.SetInt ("country_a", endValue);
		}
		
		
		countryName ();
		countryFlag_a ();
		CountrySelect_a.text = countryname;
		
		PlayerPrefs.SetString ("country_a_name", countryname);

		inGame.TeamAUniform();
	}
	/// <summary>
	/// Compares the trimmed stored names from PlayerPrefs, not the labels, so it follows whatever
	/// the step methods last saved.
	/// </summary>
	public void playMatch()
	{
		warningCount = 0;
		if (PlayerPrefs.GetString ("country_a_name").Trim() != PlayerPrefs.GetString ("country_b_name").Trim()) 
		{
			// Application.LoadLevel loads by scene name, so Football_Match must be in the build's
			// scene list.
			Application.LoadLevel ("Football_Match");
		} 
		else 
		{
			// Stays on this menu; resetting warningCount lets Update count this warning once more
			// on the next frame.
			ss.SetActive (true);
		}
	}
	
	public void backmenu()
	{
		// MainMenu must also be in the build's scene list for this load to work.
		Application.LoadLevel ("MainMenu");
	}
}
