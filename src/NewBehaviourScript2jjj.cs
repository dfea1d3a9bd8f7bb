using UnityEngine;

/// <summary>
/// Empty component; adding it to an object has no effect.
/// </summary>
public class NewBehaviourScript2jjj : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}
