/*
 * Each frame, loads the named scene once its stream progress reaches 1, otherwise shows that
 * progress as a percentage.
 */
using UnityEngine;

public class Progress_bar3 : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("Menu all players jouer WEB") == 1)
		{
			Application.LoadLevel("Menu all players jouer WEB");
		}
		else
		{
			// The progress is not rounded, so 0.5 is shown as 50.
			percentageLoaded = Application.GetStreamProgressForLevel("Menu all players jouer WEB") * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
