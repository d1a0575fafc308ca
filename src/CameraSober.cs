using UnityEngine;

/// <summary>
/// While enabled the camera's roll returns to level.
/// </summary>
[System.Serializable]
public class CameraSober : MonoBehaviour
{
	public virtual void Update()
	{
		Vector3 angles = transform.eulerAngles;
		float roll = angles.z > 180 ? angles.z - 360 : angles.z;
		angles.z = Mathf.Lerp(roll, 0, Time.deltaTime * 2);
		transform.eulerAngles = angles;
	}
	public virtual void Main() {}
}
