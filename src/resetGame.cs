using UnityEngine;

public class resetGame : MonoBehaviour {

	/// <summary>
	/// Static and shared by all instances; set here on trigger, never cleared.
	/// </summary>
	public static bool resetGameMatch = false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		resetGameMatch=true;
	}

}
