using UnityEngine;

public class MainScripts : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Hands the link to the platform to open outside the game.
	/// </summary>
	public void Reaload(){//For the Character.
		Application.OpenURL("https://www.facebook.com/examplestudio");
	}
}
