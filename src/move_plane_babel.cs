/*
 * Component whose Start and Update are both empty, so it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class move_plane_babel : MonoBehaviour {

	public void Start () {

	}

public void Update () {


}

}
