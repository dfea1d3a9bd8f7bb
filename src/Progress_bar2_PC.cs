/*
 * Each frame, loads the named scene once fully streamed, otherwise shows its progress as an
 * unrounded percentage.
 */
using UnityEngine;

public class Progress_bar2_PC : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("JEU player1 PC") == 1)
		{
			Application.LoadLevel("JEU player1 PC");
		}
		else
		{
			// For example, a progress of 0.75 is shown as 75.
			percentageLoaded = Application.GetStreamProgressForLevel("JEU player1 PC") * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
