/*
 * Starts the movie on Awake; Update and OnGUI are empty, so no scene change follows.
 */
using UnityEngine;

[System.Serializable]
public class play_variante_intro_emploi : MonoBehaviour {

  public MovieTexture m;
  public string playButtonString = "play";
  public void Update () {

}
  public void Awake () {
     m.Play();
  }



public void OnGUI () {

}
}
