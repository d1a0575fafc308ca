/*
 * Handles the player's trigger contacts. Grade pickups on layers 11 and 17–20 play a sound, are
 * hidden and are counted through IncreaseGPA. Doors tagged DoorLeft or DoorRight are swung open by
 * coroutines that also switch on the two environment objects. IncreaseGPA updates GPAUpdate's
 * tallies and the pickup counters, and grants a life every 45 pickups.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class TriggerHit : MonoBehaviour 
{
	public GameObject enviro1;
	public GameObject enviro2;

	public AudioClip pickupSound;

	public GPAUpdate GPAUpdate;
	public LivesUpdate livesUpdate;

	public bool leftRotated;
	public bool rightRotated;

	public int counter;

	GameObject collided;

	/// <summary>
	/// Static count toward the next extra life; reset in Start and after each bonus.
	/// </summary>
	public static int pickupsCollected;

	public virtual void Start()
	{
		counter = 0;
		pickupsCollected = 0;
	}
	
	public virtual void OnTriggerEnter(Collider other) 
	{
		collided = other.gameObject;
		
		switch(collided.layer)
		{
			case 11:
				AudioSource.PlayClipAtPoint(pickupSound, transform.position, 0.4f);
				collided.active = false;
				IncreaseGPA(Grades.A);
				break;
			case 17:
				AudioSource.PlayClipAtPoint(pickupSound, transform.position, 0.4f);
				collided.active = false;
				IncreaseGPA(Grades.B);
				break;
			case 18:
				AudioSource.PlayClipAtPoint(pickupSound, transform.position, 0.4f);
				collided.active = false;
				IncreaseGPA(Grades.C);
				break;
			case 19:
				AudioSource.PlayClipAtPoint(pickupSound, transform.position, 0.4f);
				collided.active = false;
				IncreaseGPA(Grades.D);
				break;
			case 20:
				AudioSource.PlayClipAtPoint(pickupSound, transform.position, 0.4f);
				collided.active = false;
				IncreaseGPA(Grades.F);
				break;
		}
		
		if(collided.CompareTag("DoorLeft"))
		StartCoroutine(RotateLeftDoor(other));
		if(collided.CompareTag("DoorRight"))
		StartCoroutine(RotateRightDoor(other));	
	}

	public virtual IEnumerator RotateLeftDoor(Collider door)
	{
  		// Blocks a second left-door swing while one is running.
  		if(!leftRotated)
  		{
	  		leftRotated = true;
	
	  		//Door opening
	  		if(!enviro1.active || !enviro2.active)
	  		ActivateEnviro();
	
			// Turns at 75 degrees per second until the local y angle drops below 10. After 2.5
			// seconds, the collider is re-enabled and the door snaps back to 90.
			while(door.transform.localEulerAngles.y >= 10)
			{
				door.transform.Rotate(0, -75 *Time.deltaTime, 0);
				yield return null;
			}
			yield return new WaitForSeconds(2.5f);
			door.enabled = true;
			door.transform.eulerAngles = new Vector3(0, 90, 0);
			leftRotated = false;
		}

	}
	
	public virtual IEnumerator RotateRightDoor(Collider door)
	{
		if(!rightRotated)
  		{
  		rightRotated = true;

  		//Door opening
		if(!enviro1.active || !enviro2.active)
	  	ActivateEnviro();

  		// Turns the other way from its rest angle of 270 until it passes 350, then after 2.5
  		// seconds snaps back to 270.
  		while(door.transform.localEulerAngles.y <= 350)
    	{
    		door.transform.Rotate(0, 75 *Time.deltaTime, 0);
    		yield return null;
    	}
    	yield return new WaitForSeconds(2.5f);
    	door.enabled = true;
    	door.transform.eulerAngles = new Vector3(0, 270, 0);
    	rightRotated = false;
		}
	}

	public virtual void IncreaseGPA(Grades grade)
	{
		switch(grade)
		{
			case Grades.A:
				GPAUpdate.gradesA++;
				break;
			case Grades.B:
				GPAUpdate.gradesB++;
				break;
			case Grades.C:
				GPAUpdate.gradesC++;
				break;
			case Grades.D:
				GPAUpdate.gradesD++;
				break;
			case Grades.F:
				GPAUpdate.gradesF++;
				break;
		}

		InGameUI.pickupNum++;
		pickupsCollected++;
		GPAUpdate.UpdateGPA();
		//Give the player an extra lives
		if(pickupsCollected >= 45 && InGameUI.lives != 0)
		{
			InGameUI.lives++;
			livesUpdate.UpdateLives();
			pickupsCollected = 0;
		}
	}

	public virtual void ActivateEnviro()
	{
		//Activate enviro
		if(enviro1.gameObject.active == false)
		enviro1.gameObject.active = true;
		
		if(enviro2.gameObject.active == false)
		enviro2.gameObject.active = true;
	}
}
