using UnityEngine;

[System.Serializable]
public class music_on_off_PC : MonoBehaviour {

	public bool soundOn = true;
	
	public GameObject music;
	
	public void Awake()
 {
  DontDestroyOnLoad(this);
  
 }

public void Update () {

}



public void OnGUI () {
	 
// If the sound is still on (true) we show the button for turning the sound off 
  GUI.skin.button.fontSize=11;
  // Only one of the two buttons at this rect is drawn per pass, so a single click flips the state
  // once.
  if(soundOn == true && GUI.Button(new Rect(44, 272, 106, 32), "SON")){
              soundOn = false;
              music.active = false;
}
    
// If the sound is off we show the button for turning the sound on     
  if(soundOn == false && GUI.Button(new Rect(44, 272, 106, 32), "SON COUPE")) {
              soundOn = true;
              music.active = true;
	}
	
}

}
