/*
 * Plays the assigned movie on Awake, then loads the mission intro scene as soon as Escape is held
 * or playback is no longer running.
 */
using UnityEngine;

[System.Serializable]
public class JackMissionIntroMovie : MonoBehaviour {

  public MovieTexture movie;
  public string playButtonString = "play";

  public void Update () {
   if(Input.GetKey(KeyCode.Escape))
    {
       Application.LoadLevel("intro jack pour missions");
    }
}
  public void Awake () {
     movie.Play();
  }



public void OnGUI () {
    
       if(!movie.isPlaying){
       
       Application.LoadLevel("intro jack pour missions");
      }
    
}
  
}
