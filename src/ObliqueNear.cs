using UnityEngine;

[System.Serializable]
public class Boundary 
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}

public class ObliqueNear : MonoBehaviour {
	
	public Transform plane;
	
	public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
	{
	    // Calculate the clip-space corner point opposite the clipping plane
	    // as (sgn(clipPlane.x), sgn(clipPlane.y), 1, 1) and
	    // transform it into camera space by multiplying it
	    // by the inverse of the projection matrix
	    Vector4 q = projection.inverse * new Vector4(
	        Mathf.Sign(clipPlane.x),
	        Mathf.Sign(clipPlane.y),
	        1.0f,
	        1.0f
	    );

	    // Calculate the scaled plane vector
	    Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));

	    // Replace the third row of the projection matrix
	    projection[2] = c.x - projection[3];
	    // With [2] above, indices 2, 6, 10 and 14 form the third row, as Matrix4x4 indexing is
	    // column-major.
	    projection[6] = c.y - projection[7];
	    projection[10] = c.z - projection[11];
	    projection[14] = c.w - projection[15];

	    return projection;
	}
	    
    // Slanted frustum plane while retaining correct projection
    public void OnPreCull()
	{
		// Find out where the plane is
		var proj = camera.projectionMatrix;
		var view = camera.worldToCameraMatrix;
		
		var cameraPos = view.MultiplyPoint(plane.position);
		
		// Only the plane's position is used; its normal is always world down, whatever its
		// rotation.
		var normal	= view.MultiplyVector(-Vector3.up);
		normal.Normalize();
		
		Vector4 clipPlane = normal;
		
		// This w puts cameraPos on the plane, since dot(normal, cameraPos) + w = 0.
		clipPlane.w = -Vector3.Dot(normal, cameraPos);
		
		camera.projectionMatrix = CalculateObliqueMatrix(proj, clipPlane);
	}

}
