/*
 * Plays the movie on Awake and loads the intro scene when Escape is held or when playback ends.
 */
using UnityEngine;

[System.Serializable]
public class play_variante_intro : MonoBehaviour {

  public MovieTexture m;
  public string playButtonString = "play";
  public void Update () {
   if(Input.GetKey(KeyCode.Escape))
    {
       Application.LoadLevel("Intro Maths Urbaines");
    }
}
  public void Awake () {
     m.Play();
  }



public void OnGUI () {
    
       if(!m.isPlaying){
       
       Application.LoadLevel("Intro Maths Urbaines");
      }
    
}
}
