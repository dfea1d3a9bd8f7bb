using UnityEngine;

[System.Serializable]
public class music_on_off : MonoBehaviour {

	public bool soundOn = true;
	
	public GameObject music;
	
	public void Awake()
 {
  // Keeps only this component across scene loads; the music object it points to may still be
  // unloaded.
  DontDestroyOnLoad(this);
  
 }

public void Update () {

}



public void OnGUI () {
	 
// If the sound is still on (true) we show the button for turning the sound off 
  GUI.skin.button.fontSize=11;
  // The two buttons share one rect, and only one is drawn per pass, so a click flips the state
  // just once.
  if(soundOn == true && GUI.Button(new Rect(37, 226, 83, 28), "SON")){
              soundOn = false;
              music.active = false;
}
    
// If the sound is off we show the button for turning the sound on     
  if(soundOn == false && GUI.Button(new Rect(37, 226, 83, 28), "SON COUPE")) {
              soundOn = true;
              music.active = true;
	}
	
}

}
