using UnityEngine;

public class SetShield : MonoBehaviour {
	
	public string localOrVisiting;
	
	
	// Use this for initialization
	void Start () {
		
		// The key named by localOrVisiting holds a team name. The shield loads from
		// Resources/Textures/Shield_<name>.
		string teamName = PlayerPrefs.GetString(localOrVisiting);
		Sprite shield = Resources.Load<Sprite>("Textures/Shield_" + teamName);
		SpriteRenderer renderer = (SpriteRenderer) this.renderer;
		renderer.sprite = shield;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
