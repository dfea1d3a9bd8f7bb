/*
 * Each frame, checks the streaming progress of the scene at build index 11 and shows it as a
 * percentage.
 */
using UnityEngine;

public class Progress_bar2bis : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel(11) == 1)
		{
			percentageLoaded = Application.GetStreamProgressForLevel(11) * 100;
			guiText.text = percentageLoaded.ToString();
			Debug.Log(percentageLoaded);
			Application.LoadLevel(11);
		}
		else
		{
			percentageLoaded = Application.GetStreamProgressForLevel(11) * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
