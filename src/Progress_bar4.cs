/*
 * Each frame, loads the named scene once fully streamed, otherwise shows its progress as an
 * unrounded percentage.
 */
using UnityEngine;

public class Progress_bar4 : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("level player1 WEB") == 1)
		{
			Application.LoadLevel("level player1 WEB");
		}
		else
		{
			// For example, a progress of 0.1 is shown as 10.
			percentageLoaded = Application.GetStreamProgressForLevel("level player1 WEB") * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
