using UnityEngine;

/// <summary>
/// While enabled the camera rolls back and forth within plus or minus rotationBounds degrees.
/// </summary>
[System.Serializable]
public class CameraDrunk : MonoBehaviour
{
	public float rotationBounds;

	public float rollSpeed = 30;

	int direction = 1;

	public virtual void Update()
	{
		Vector3 angles = transform.eulerAngles;
		float roll = angles.z > 180 ? angles.z - 360 : angles.z;
		roll += direction * rollSpeed * Time.deltaTime;
		if(roll >= rotationBounds)
			direction = -1;
		if(roll <= -rotationBounds)
			direction = 1;
		angles.z = Mathf.Clamp(roll, -rotationBounds, rotationBounds);
		transform.eulerAngles = angles;
	}
	public virtual void Main() {}
}
