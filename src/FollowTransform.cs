using UnityEngine;

public class FollowTransform : MonoBehaviour {

	public Transform targetTransform;
	public bool faceForward;
	private Transform thisTransform;

	// Use this for initialization
	public void Start () {
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public void Update () {
		// Copies world position every frame; targetTransform must be assigned, and rotation
		// follows only with faceForward.
		thisTransform.position = targetTransform.position;

		if (faceForward) {
			thisTransform.forward = targetTransform.forward;
		}
	}
}
