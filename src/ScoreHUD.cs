using UnityEngine;

public class ScoreHUD : MonoBehaviour
{
	private InGameState_Script inGame;
	// Use this for initialization
	void Start ()
	{
		inGame =(InGameState_Script) FindObjectOfType (typeof(InGameState_Script));
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// Runs in LateUpdate so the text shows scores changed during this frame's Update.
		GetComponentInChildren<GUIText>().text =(inGame.score_local.ToString ()+ " - "+ inGame.score_visiting.ToString ());
	}
}
