/*
 * Applies the player's collision-driven penalties and power-ups. OnCollisionEnter sorts the other
 * object by physics layer: drinks, babies and drugs each cost a life through LoseLife. Drinks also
 * raise drunkLevel, which sets camera sway through Drunk and Sober. Babies are hung from the
 * player by hinge joints that slow Move.horizontalSpeed, and drugs raise drugLevel, which
 * multiplies that speed. Timers started in Start run ComeDown and LoseBaby to undo one drug step
 * and drop one baby per tick. While the static protection flag is set those hazards are knocked
 * away instead; ghost and blast block re-entry with a flag, and a second protection pickup extends
 * the bubble.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class StatusEffects : MonoBehaviour 
{
	public Transform drunkFX;
	public Transform drugFX;
	public Transform babiesFX;

	public AudioClip glassBreaking;
	public AudioClip babyCry;
	public AudioClip rattle;

	//Player status
	int drunkLevel;
	int drugLevel; 
	Vector3 fxPosition;

	int hingeNum;
	GameObject babiesCollided;
	HingeJoint hj1;
	HingeJoint hj2;
	HingeJoint hj3;
	/// <summary>
	/// Slot (1 to 3) that LoseBaby checks first; it moves forward after each removal and wraps back
	/// to 1.
	/// </summary>
	int latestJoint = 1;

	/// <summary>
	/// Move.horizontalSpeed is divided by this once per attached baby and multiplied back when that
	/// joint is removed or fails.
	/// </summary>
	public float horizontalSpeedMod;

	public InGameUI GUIScript;

	/// <summary>
	/// Static, so every StatusEffects shares it; it stays true for the bubble's whole lifetime and
	/// is read by OnCollisionEnter and Ghost.
	/// </summary>
	public static bool protection;
	public Transform protectionBubble;

	//Particle effect
	public Transform alcoholParticles;
	public Transform[] alcParticlesArray;

	public LivesUpdate livesUpdate;

	public GameObject blastEffect;
	public SphereCollider blastEffectCollider;

	public bool ghost;
	public bool blast;
	public Collider ghostCollider;
	public Renderer playerRenderer;
	public Material playerMaterial;
	public Material playerMaterialAlpha;

	public CameraDrunk CameraDrunk;
	public CameraSober CameraSober;

	/// <summary>
	/// Seconds added to the bubble's hold by extra protection pickups; reset to 0 when the bubble
	/// closes.
	/// </summary>
	public static float additionalTime;

	public virtual void Start()
	{
		drunkLevel = 0;
		drugLevel = 0;
		// Both timers first fire after 10 seconds and then every 8 seconds, whether or not
		// anything is pending.
		InvokeRepeating("ComeDown", 10, 8);
		InvokeRepeating("LoseBaby", 10, 8);
		hingeNum = 1;
		horizontalSpeedMod = 1.6f;

		protection = false;

		// A pool of five particle copies, created inactive and reused by drink hits instead of
		// instantiating one per hit.
		alcParticlesArray = new Transform[5];

		for(int i = 0; i < 5; i++)
		{
			alcParticlesArray[i] = Instantiate(alcoholParticles, Vector3.zero, Quaternion.identity) as Transform;
			alcParticlesArray[i].gameObject.active = false;
		}
	}

	public virtual void OnCollisionEnter(Collision collision) 
	{
		if(!protection)
		{
		    //Drink
		    if(collision.gameObject.layer == 8)
		    {
				StartCoroutine(LoseLife());

				AudioSource.PlayClipAtPoint(glassBreaking, transform.position, 0.7f);
				// Capped at 5: further drinks still cost a life and show effects but no longer
				// change camera sway.
				if(drunkLevel < 5)
				{
					drunkLevel++;
					Drunk();
				}
				
				drunkFX.gameObject.SetActiveRecursively(true);

				//Find next available alcohol particle GameObject
				for(int i = 0; i < 5; i++)
				{
					if(!alcParticlesArray[i].gameObject.active)
					{
						alcParticlesArray[i].position = collision.transform.position;
						alcParticlesArray[i].gameObject.active = true;
						break;
					}
				}
				
				//Despawn drink
				collision.gameObject.active = false;
		    }
		    
			//Baby
		    if (collision.gameObject.layer == 9)
			{
				StartCoroutine(LoseLife());

				AudioSource.PlayClipAtPoint(babyCry, transform.position, 0.6f);
				babiesCollided = collision.gameObject;
				BabiesAttach();
		    }

		    //Drug
		    if (collision.gameObject.layer == 10)
			{
				StartCoroutine(LoseLife());
	
				AudioSource.PlayClipAtPoint(rattle, transform.position);
				
				drugFX.gameObject.SetActiveRecursively(true);
				if(drugLevel < 5)
				{
				    drugLevel++;
				    GetHigh();
				}
				collision.gameObject.active = false;
		    }
		}
		else
		{
			// Under protection, any body with a rigidbody gets a small push and loses its
			// constraints, so it tumbles away instead of being handled by layer.
			if(collision.gameObject.rigidbody != null)
			{
				collision.rigidbody.AddForce(new Vector3(0, 2.5f, 2));
				collision.rigidbody.constraints = RigidbodyConstraints.None;
			}
		}
		
		// Power-up layers are checked even while protected.
		if(collision.gameObject.layer == 14)
		{
			StartCoroutine(Protection());
			collision.gameObject.active = false;
		}
		
		if(collision.gameObject.layer == 13)
		{
			StartCoroutine(Ghost());
			collision.gameObject.active = false;		
		}
		
		if(collision.gameObject.layer == 12)
		{
			StartCoroutine(Blast());
			collision.gameObject.active = false;
		}
	}

	public virtual void Drunk()
	{
		// Sway grows with level; levels 4 and 5 share the same bound of 40.
		switch(drunkLevel)
		{
			case 1:
				CameraDrunk.rotationBounds = 18;
				break;
			case 2:
				CameraDrunk.rotationBounds = 27;
				break;
			case 3:
				CameraDrunk.rotationBounds = 35;
				break;
			case 4:
				CameraDrunk.rotationBounds = 40;
				break;
			case 5:
				CameraDrunk.rotationBounds = 40;
				break;
		}

		// The Sober sequence starts only when neither camera script is running, so drinks during a
		// sequence just change rotationBounds.
		if(!CameraDrunk.enabled && !CameraSober.enabled)
		{
			CameraDrunk.enabled = true;
			StartCoroutine(Sober());
		}
	}

	public virtual IEnumerator Sober()
	{
		//Become sober from drunkness
		yield return new WaitForSeconds(15);
		CameraDrunk.enabled = false;
		CameraSober.enabled = true;
		yield return new WaitForSeconds(10);
		CameraSober.enabled = false;
		// Only levels above 2 drop, and by one step: 4 becomes 3, while 1 or 2 stay as they are.
		if(drunkLevel > 2)
		drunkLevel--;
	}

	public virtual void BabiesAttach()
	{
		//Reset the hingenum
		if(hj1 != null && hj2 != null && hj3 != null)
		hingeNum = 0;
		else if(hj1 == null)
		hingeNum = 1;
		else if(hj2 == null)
		hingeNum = 2;
		else if(hj3 == null)
		hingeNum = 3;
		
		babiesCollided.gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);

		//Add babies to player
		switch(hingeNum)
		{
			// With three babies attached, the new one is shrunk and hidden instead.
			case 0:
				babiesCollided.gameObject.transform.localScale = new Vector3(0.7f,0.7f,0.7f);
				
				babiesCollided .gameObject.active = false;
				break;
				
			case 1:
				// Speed is cut before the joint is made; if the baby has no rigidbody, the joint
				// is destroyed and the speed restored, so nothing changes. Example: 10 / 1.6 =
				// 6.25.
				Move.horizontalSpeed /= horizontalSpeedMod;
				hj1 = gameObject.AddComponent("HingeJoint") as HingeJoint;
				hj1.connectedBody = babiesCollided.gameObject.rigidbody;
				// Turned into a trigger so the carried baby does not keep colliding with the
				// player.
				babiesCollided.gameObject.collider.isTrigger = true;
				if(hj1.connectedBody == null)
				{
					Destroy(hj1);
					Move.horizontalSpeed *= horizontalSpeedMod;
					babiesCollided.gameObject.active = false;
				}
				else
					babiesCollided.transform.rigidbody.constraints = RigidbodyConstraints.None;
				break;
				
			case 2:
				Move.horizontalSpeed /= horizontalSpeedMod;
				hj2 = gameObject.AddComponent("HingeJoint") as HingeJoint;
				hj2.connectedBody = babiesCollided.gameObject.rigidbody;
				babiesCollided.gameObject.collider.isTrigger = true;
				if(hj2.connectedBody == null)
				{
					Destroy(hj2);
					Move.horizontalSpeed *= horizontalSpeedMod;
					babiesCollided.gameObject.active = false;
				}
				else
					babiesCollided.transform.rigidbody.constraints = RigidbodyConstraints.None;
				break;
				
			case 3:
				Move.horizontalSpeed /= horizontalSpeedMod;
				hj3 = gameObject.AddComponent("HingeJoint") as HingeJoint;
				hj3.connectedBody = babiesCollided.gameObject.rigidbody;
				babiesCollided.gameObject.collider.isTrigger = true;
				if(hj3.connectedBody == null)
				{
					Destroy(hj3);
					Move.horizontalSpeed *= horizontalSpeedMod;
					babiesCollided.gameObject.active = false;
				}
				else
					babiesCollided.transform.rigidbody.constraints = RigidbodyConstraints.None;
				break;
		}
	}

	public virtual void GetHigh()
	{
		// Every level multiplies by 1.6, so the effect compounds: two drugs give 1.6 × 1.6 = 2.56
		// times the base speed.
		switch(drugLevel)
		{
			case 1:
				Move.horizontalSpeed *= 1.6f;
				break;
			case 2:
				Move.horizontalSpeed *= 1.6f;
				break;
			case 3:
				Move.horizontalSpeed *= 1.6f;
				break;
			case 4:
				Move.horizontalSpeed *= 1.6f;
				break;
			case 5:
				Move.horizontalSpeed *= 1.6f;
				break;
		}
	}

	public virtual void ComeDown()
	{
		// Each tick undoes exactly one GetHigh step by dividing by the same 1.6.
		if(drugLevel > 0 && drugLevel < 6) 
		{
			drugLevel--;
			Move.horizontalSpeed /= 1.6f;
		}
	}
		
	public virtual void LoseBaby()
	{
		// An empty slot falls through to the next one with goto, so each call removes at most one
		// joint. After slot 3, the search restarts at 1.
		switch(latestJoint)
		{
		  case 1:
			if(hj1 != null)
			{
				Destroy(hj1);
				latestJoint++;
				Move.horizontalSpeed *= horizontalSpeedMod;
				break;
			}
			goto case 2;
		  case 2:
			if(hj2 != null)
			{
				Destroy(hj2);
				latestJoint++;
				Move.horizontalSpeed *= horizontalSpeedMod;
				break;
			}
			goto case 3;
		  case 3:
			if (hj3 != null) 
			{
				Destroy(hj3);
				Move.horizontalSpeed *= horizontalSpeedMod;
			}
			latestJoint = 1;
			break;
		}
	}

	public virtual IEnumerator LoseLife()
	{
		// Runs straight through unless lives reach 0; then lives are clamped there and the GUI
		// state change waits 2 seconds.
		InGameUI.lives--;
		livesUpdate.UpdateLives();
		//Remove a life
		if (InGameUI.lives <= 0) 
		{
			InGameUI.lives = 0;
			livesUpdate.UpdateLives();
			rigidbody.constraints = RigidbodyConstraints.None;
			InGameUI.gameState = GameState.GameOver;
			yield return new WaitForSeconds(2);
			GUIScript.StartCoroutine(GUIScript.ChangeState());
		}
	}

	public virtual IEnumerator Protection()
	{
		float yieldTime = 3;

		if(!protection)
		{
			protection = true;
			Vector3 newScale = new Vector3(8, 7.9f, 8);
			Vector3 oldScale = new Vector3(0.1f, 0.1f, 0.1f);
			protectionBubble.active = true;
			// Lerp only approaches its target, so growth stops within 0.1 of 8 instead of waiting
			// for an exact match.
			while(protectionBubble.transform.localScale.x < newScale.x - 0.1f)
			{
				protectionBubble.transform.localScale = Vector3.Lerp(protectionBubble.transform.localScale, newScale, Time.deltaTime * 2);
				yield return null;
			}
			yield return new WaitForSeconds(yieldTime);
			// Holds for 3 seconds plus any time added by pickups before this wait begins.
			yield return new WaitForSeconds(additionalTime);
			while(protectionBubble.transform.localScale.x > oldScale.x + 0.3f)
			{
				protectionBubble.transform.localScale = Vector3.Lerp(protectionBubble.transform.localScale, oldScale, Time.deltaTime * 2);
				yield return null;
			}
			protectionBubble.active = false;
			protection = false;
			additionalTime = 0;
		}
		else
		additionalTime += 3;
	}

	public virtual IEnumerator Ghost()
	{
		// Ghost does not start while the protection bubble is up.
		if(!ghost && !protection)
		{
			ghost = true;
			collider.isTrigger = true;
			ghostCollider.active = true;
			playerRenderer.material = playerMaterialAlpha;
			Color color = playerRenderer.material.color;
			// Fades toward 0.6 and stops at 0.61, since lerp never quite reaches its target.
			while(color.a > 0.61f)
			{
				color.a = Mathf.Lerp(color.a, 0.6f, Time.deltaTime * 2);
				playerRenderer.material.color = color;
				yield return null;
			}
			yield return new WaitForSeconds(3);
			while(color.a < 1)
			{
				// Aims at 1.1 so alpha actually passes 1 and the loop ends.
				color.a = Mathf.Lerp(color.a, 1.1f, Time.deltaTime * 2);
				playerRenderer.material.color = color;
				yield return null;
			}
			playerRenderer.material = playerMaterial;
			collider.isTrigger = false;
			ghostCollider.active = false;
			ghost = false;
		}
	}

	public virtual IEnumerator Blast()
	{
		if(!blast)
		{
			blast = true;
			blastEffect.active = true;
			while(blastEffectCollider.radius < 50)
			{
				// Targeting 55 lets the radius pass 50 in finite time; afterwards it is collapsed
				// to 0.001 and hidden.
				blastEffectCollider.radius = Mathf.Lerp(blastEffectCollider.radius, 55, Time.deltaTime * 4);
				yield return null;
			}
			yield return new WaitForSeconds(0.5f);
			blastEffectCollider.radius = 0.001f;
			blastEffect.active = false;
			blast = false;
		}
	}
}
