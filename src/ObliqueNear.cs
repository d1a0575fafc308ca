/*
 * Before each cull, replaces the camera's near clip plane with a horizontal plane through the
 * plane transform, so geometry on one side of it is clipped away. OnPreCull builds that plane in
 * camera space, and CalculateObliqueMatrix folds it into the projection matrix.
 */
using UnityEngine;
[System.Serializable]
public class ObliqueNear : MonoBehaviour
{
   public Transform plane;
   public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
   {
      // q is the frustum corner opposite the plane, picked by the signs of the plane's x and y and
      // taken back from clip space.
      Vector4 q = projection.inverse * new Vector4(Mathf.Sign(clipPlane.x), Mathf.Sign(clipPlane.y), 1, 1);
      // Scaling by 2 over dot(plane, q) keeps q on the far clip plane after the third row is
      // replaced.
      Vector4 c = clipPlane * (2.0f / (Vector4.Dot(clipPlane, q)));
      // third row = clip plane - fourth row
      projection[2] = c.x - projection[3];
      // The single-index accessor is column-major, so 2, 6, 10, 14 walk the third row and 3, 7,
      // 11, 15 the fourth.
      projection[6] = c.y - projection[7];
      projection[10] = c.z - projection[11];
      projection[14] = c.w - projection[15];
      return projection;
   }
   public void OnPreCull()
   {
      // Start from the camera's own perspective, not last frame's clipped one.
      camera.ResetProjectionMatrix();
      Matrix4x4 projection = camera.projectionMatrix;
      Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
      Vector3 position = worldToCamera.MultiplyPoint(plane.position);
      // MultiplyVector applies only rotation, giving world down expressed in camera space.
      Vector3 normal = worldToCamera.MultiplyVector(-Vector3.up);
      normal.Normalize();
      Vector4 clipPlane = normal;
      // This w puts the plane through the transform's position, since dot(normal, p) + w is zero
      // there.
      clipPlane.w = -Vector3.Dot(normal, position);
      camera.projectionMatrix = CalculateObliqueMatrix(projection, clipPlane);
   }
}
