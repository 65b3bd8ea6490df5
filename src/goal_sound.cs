using UnityEngine;

public class goal_sound : MonoBehaviour {

	AudioClip clip_one;
	public AudioSource ad;
	// Use this for initialization
	void Start () {

		// Needs a clip at Resources/Sounds/goal; it plays for any collider that enters.
		clip_one = Resources.Load ("Sounds/goal",typeof(AudioClip)) as AudioClip;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		ad.PlayOneShot (clip_one);
	}
}
