/*
 * Each frame, shows the streaming progress of level jeu1 as a rounded percentage, then loads it
 * once fully streamed.
 */
using UnityEngine;

public class Page_de_chargement1 : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("jeu1") == 1)
		{
			Application.LoadLevel("jeu1");
		}
		else
		{
			percentageLoaded = Application.GetStreamProgressForLevel("jeu1") * 100;
			guiText.text = Mathf.Round(percentageLoaded) + " %"; 
		}
	}
}
