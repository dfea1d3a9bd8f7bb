/*
 * Each frame, loads the named scene once its stream progress reaches 1, otherwise shows that
 * progress as a percentage.
 */
using UnityEngine;

public class Progress_bar1 : MonoBehaviour 
{
	public float percentageLoaded;
	
	public void Update()
	{
		if(Application.GetStreamProgressForLevel("menu pole emploi WEB") == 1)
		{
			Application.LoadLevel("menu pole emploi WEB");
		}
		else
		{
			// The progress is not rounded, so 0.425 is shown as 42.5.
			percentageLoaded = Application.GetStreamProgressForLevel("menu pole emploi WEB") * 100;
			guiText.text = percentageLoaded.ToString();
		}
	}
}
