/*
 * Plays the movie on Awake and loads the all-players menu scene once the movie is no longer
 * playing.
 */
using UnityEngine;

[System.Serializable]
public class play_variante : MonoBehaviour {

  public MovieTexture m;
  public string playButtonString = "play";

  public void Awake () {
     m.Play();
  }



public void OnGUI () {
    
       if(!m.isPlaying){
       
       Application.LoadLevel("Menu all players");
      }
    
}
  
}
