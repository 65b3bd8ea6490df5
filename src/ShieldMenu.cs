using UnityEngine;

/// <summary>
/// Only holds nameTeam as set in the Inspector. Start and Update are empty.
/// </summary>
public class ShieldMenu : MonoBehaviour {
	
	public string nameTeam;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		}	
}
