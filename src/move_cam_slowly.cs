/*
 * Moves this object forward along its own z axis at 0.4 units per second.
 */
using UnityEngine;

[System.Serializable]
public class move_cam_slowly : MonoBehaviour {

	public void Start () {

	}

public void Update () {

transform.Translate(new Vector3(0,0,0.4f) * Time.deltaTime);
}

}
