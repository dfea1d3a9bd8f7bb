/*
 * Each frame, loads the named scene once fully streamed, otherwise shows its progress as an
 * unrounded percentage.
 */
using UnityEngine;

public class Progress_bar2 : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("JEU player1 WEB") == 1)
		{
			Application.LoadLevel("JEU player1 WEB");
		}
		else
		{
			// For example, a progress of 0.3 is shown as 30.
			percentageLoaded = Application.GetStreamProgressForLevel("JEU player1 WEB") * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
