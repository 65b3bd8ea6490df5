using UnityEngine;

/// <summary>
/// The match state that the HUDs and the team menu read: the score, the game state, and each
/// side's players dressed in the uniform at that side's saved index.
/// </summary>
public class InGameState_Script : MonoBehaviour {

	public enum GAME_STATE { WAITING_KICK }

	public GAME_STATE state = GAME_STATE.WAITING_KICK;
	public int score_local, score_visiting;
	public Renderer[] TeamA_Players;
	public Renderer[] TeamB_Players;
	public Texture[] Uniforms;

	void Start () {
		TeamAUniform ();
		teamb_uniform ();
	}

	public void TeamAUniform () {
		foreach (Renderer player in TeamA_Players)
			player.material.mainTexture = Uniforms [PlayerPrefs.GetInt ("f_value_a")];
	}

	public void teamb_uniform () {
		foreach (Renderer player in TeamB_Players)
			player.material.mainTexture = Uniforms [PlayerPrefs.GetInt ("f_value_b")];
	}
}
