using UnityEngine;

public class SetShield : MonoBehaviour {
	
	public string localOrVisiting;
	
	
	// Use this for initialization
	void Start () {
		
		// The key named by localOrVisiting holds a team name. The shield loads from
		// Resources/Textures/Shield_<name>.
		string name = PlayerPrefs.GetString(localOrVisiting);
		Sprite myTexture = Resources.Load<Sprite>("Textures/Shield_" + name);
		SpriteRenderer renderer = (SpriteRenderer) this.renderer;
		renderer.sprite = myTexture;
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
