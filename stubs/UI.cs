// Stand-in for Unity's UI module (UnityEngine.UI): texts, images and buttons hold what they show.
namespace UnityEngine.UI {

	public class Text : Component { public string text; }

	public class Image : Component { public Sprite sprite; }

	public class Button : Component {
		public Image image { get { return GetComponent<Image>(); } }
	}
}
