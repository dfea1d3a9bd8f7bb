using UnityEngine;

public class PlayWhenFinished : MonoBehaviour {
	public MovieTexture movTexture;
	
	/// <summary>
	/// Loads the scene named level0 each time update is invoked.
	/// </summary>
	public void update () {
		Application.LoadLevel("level0");
	}
}
