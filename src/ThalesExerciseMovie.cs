/*
 * Starts the movie in Awake and switches to the 3D exercise scene when Escape is held or the movie
 * has stopped playing, whichever comes first.
 */
using UnityEngine;

[System.Serializable]
public class ThalesExerciseMovie : MonoBehaviour {

  public MovieTexture movie;
  public string playButtonString = "play";

  public void Update () {
   if(Input.GetKey(KeyCode.Escape))
    {
       Application.LoadLevel("essai monde 3D pour jeu exercices Thales");
    }
}
public void Awake () {
     movie.Play();
  }



public void OnGUI () {
    
       if(!movie.isPlaying){
       
       Application.LoadLevel("essai monde 3D pour jeu exercices Thales");
      }
    
}
  
}
