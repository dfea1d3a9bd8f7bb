using UnityEngine;

public class PlayWhenFinished : MonoBehaviour {
	public MovieTexture movTexture;
	
	/// <summary>
	/// Loads the scene named level0 each time Update is invoked.
	/// </summary>
	public void Update () {
		Application.LoadLevel("level0");
	}
}
