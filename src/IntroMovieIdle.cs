/*
 * Holds an assignable movie and label string; its empty Awake starts nothing.
 */
using UnityEngine;

[System.Serializable]
public class IntroMovieIdle : MonoBehaviour {

  public MovieTexture movie;
  public string playButtonString = "play";

  public void Awake () {
   
  
  }


}
