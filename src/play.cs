/*
 * On Start, puts the movie onto this renderer's material and starts playing it.
 */
using UnityEngine;

[System.Serializable]
public class play : MonoBehaviour {

	public MovieTexture movTexture;

	public void Start () {

		renderer.material.mainTexture = movTexture;
		movTexture.Play();

	}

}
