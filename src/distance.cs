/*
 * Measures this object's distance to a tree and to a cross marker every frame and draws both
 * values, each with a metre label, in OnGUI. Trouve_croix sets bingo, and while bingo is true the
 * cross distance stops updating and its label is hidden.
 */
using UnityEngine;

[System.Serializable]
public class distance : MonoBehaviour {

public	Transform tronc;
public	Transform ancienne_croix;
public	float hv;
public	float distance1;
public	float dist1;
public	float baril_;
public  bool bingo;

public Transform min_baril;
public Transform max_baril;
public GUIStyle transparent1;

    
	public void Start () {

	}

public void Update () {
	
	if(tronc)
	{
   	// The raw distance is reduced by 2 and then rounded to two decimals: a raw 5.237 becomes
   	// 3.237, and Round(323.7) / 100 gives 3.24.
   	float dist = Vector3.Distance(tronc.position,transform.position)-2;
   
	hv =  Mathf.Round(dist * 100) / 100;
  	
  }
   
	
	 if(bingo==false)
   {
     // ancienne_croix must be assigned whenever bingo is false, because there is no null check
     // here.
     float dist_croix = Vector3.Distance(ancienne_croix.position,transform.position);
   
  distance1=Mathf.Round(dist_croix * 100) / 100;
  
  }
}	

public void Trouve_croix (bool n)

{	

bingo =n;

}

public void OnGUI()
{

 GUI.skin.label.fontSize=14;
  GUI.skin.button.fontSize=16;
  GUI.contentColor=Color.white;
GUI.Label(new Rect(Screen.width/2+100,Screen.height-90,200, 21), "Distance à l'arbre : " + hv,transparent1);
  if(bingo==false)
  {

GUI.Label(new Rect(Screen.width/2+100,Screen.height-70,200,21), "Distance à la croix : " +distance1 ,transparent1);
GUI.Label(new Rect(Screen.width/2+320,Screen.height-70,30,21), "   m  ",transparent1);
}
GUI.Label(new Rect(Screen.width/2+310,Screen.height-90,30,21), "   m  ",transparent1);
	GUI.contentColor=Color.black;
GUI.Label(new Rect(10,10,250,25), " Touche Echap pour accéder au menu  ");

}

}
