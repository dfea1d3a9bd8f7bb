/*
 * Downloads quiz text once at start and draws the first question with its four answer buttons in
 * the immediate-mode GUI. Start runs getEnonce1 as a coroutine, which fills parallel per-question
 * arrays. OnGUI reads entry 0 of those arrays every frame, so until the download finishes it shows
 * "Question n° 0" and blank answers.
 */
using UnityEngine;
using System.Collections;

public class Questions : MonoBehaviour {

	public GUIStyle transparent;
	
	public string Enonce1Url = "http://quiz-data.example/Enonce1.php";
	public string liste_enonce_brut;
	public string[] textSplit;
	
	public string[] enonces_brut;
	public int[] num_quest=new int[4];
	public string[] questions = new string[4];
	public string[] AnswerA = new string[4];
	public string[] AnswerB = new string[4];
	public string[] AnswerC = new string[4];
	public string[] AnswerD = new string[4];
	public string[] bonne_reponse = new string[4];
	public string[] explication = new string[4];

	public float slider;
	public bool extended1 = false;
		
	public GameObject myGUIText;

	public void Start () 
	{
		StartCoroutine(getEnonce1());
	}
	
	public System.Collections.IEnumerator getEnonce1()
	{
		WWW enonce_get	= new WWW  (Enonce1Url);
		// The coroutine pauses here until the request completes, then checks the error before
		// reading the text.
		yield return enonce_get;
	
		if (!string.IsNullOrEmpty(enonce_get.error))
		{
		print ("There was an error getting the name enonce server: " + enonce_get.error);
	
		}
		else
		{
			liste_enonce_brut = enonce_get.text;	

			// Questions are separated by '$' and the loop skips the last piece, so "q1$q2$" fills
			// two questions.
			enonces_brut = liste_enonce_brut.Split("$"[0]);	
			
			string[] enonces; 
			enonces = new string[7];
			
			for (int k = 0; k < enonces_brut.Length-1 ; k++)
			{
				// The seven '&' fields are the question, answers A to D, the correct answer and
				// the explanation. The arrays hold four entries, so the text may carry at most
				// four questions.
				enonces = enonces_brut[k].Split("&"[0]);			
				num_quest	[k]		= k+1;
				questions	[k]		= enonces[0];
				AnswerA		[k]		= enonces[1];
				AnswerB		[k]		= enonces[2];
				AnswerC		[k]		= enonces[3];
				AnswerD		[k]		= enonces[4];
				bonne_reponse[k]	= enonces[5];
				explication	[k]		= enonces[6];
				Debug.Log(num_quest[0]);
			}
		}
	}
	
   
	public void OnMouseEnter()
	{
		
	}
	public void OnMouseExit()
	{

	}
   
   
	public void OnGUI()
	{
		GUI.skin.label.fontSize = 13;
		GUI.skin.button.fontSize = 13;	
		GUI.contentColor = Color.white;	
		// The x position is a fraction of the screen width and the y position a fixed offset up
		// from the bottom edge.
		GUI.TextField(new Rect (Screen.width * 0.80f, Screen.height - 246, 100, 26), "Question n° " + num_quest[0]);	
		GUI.TextField(new Rect (Screen.width * 0.72f, Screen.height - 215, 240, 210), "");	
				
		var gap = 0;
		// The loop runs once and shows only question 0. The answer buttons start 60 pixels below
		// the box top and sit 35 pixels apart.
		for(var a = 0; a < 1; a++)
		{
			GUI.Label (new Rect (Screen.width * 0.73f, Screen.height - 210 + gap, 240, 210), questions[0]);
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height - 210 + 60, 240, 21), "A: " + AnswerA[0], transparent )) 
			{}
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height - 210 + 60+35, 240, 21), "B: " + AnswerB[0], transparent ))
			{}
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height - 210 + 60+70, 240, 21), "C: " + AnswerC[0], transparent ))
			{}
			if (GUI.Button (new Rect (Screen.width * 0.75f, Screen.height - 210 + 60+105, 240, 21), "D: " + AnswerD[0], transparent )) 
			{}
		}
	}

	public void Update(){
	}
}
