using UnityEngine;

/// <summary>
/// The ball. The main menu sets pressiPhonePassButton on it.
/// </summary>
public class Sphere : MonoBehaviour {

	public bool pressiPhonePassButton;
}
