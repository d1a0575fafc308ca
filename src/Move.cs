using UnityEngine;

/// <summary>
/// Runs the player forward along +z and steers it along x at horizontalSpeed, by tilt or by the
/// left and right buttons as InGameUI.controlStyle says, within boundary. A tap on the jump button
/// jumps, and the player falls back to the height it started at.
/// </summary>
[System.Serializable]
public class Move : MonoBehaviour
{
	// StatusEffects multiplies and divides this for drugs and babies.
	public static float horizontalSpeed;

	public float forwardSpeed = 20;

	public float jumpSpeed = 16;

	public float gravity = 30;

	public Boundary boundary;

	public GUITexture leftButton;

	public GUITexture rightButton;

	public GUITexture jumpButton;

	float groundY;

	float verticalSpeed;

	public virtual void Start()
	{
		// Statics outlive a level reload, so every run starts from the base speed.
		horizontalSpeed = 10;
		groundY = transform.position.y;
	}

	public virtual void Update()
	{
		// Nothing moves outside a run or while a tutorial card has stopped time.
		if(InGameUI.gameState != GameState.Game || Time.timeScale == 0)
			return;
		float steer = 0;
		if(InGameUI.controlStyle == ControlStyle.Tilt)
			steer = Input.acceleration.x;
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				continue;
			if(InGameUI.controlStyle == ControlStyle.Buttons && Pressed(leftButton, touch))
				steer = -1;
			if(InGameUI.controlStyle == ControlStyle.Buttons && Pressed(rightButton, touch))
				steer = 1;
			if(touch.phase == TouchPhase.Began && Pressed(jumpButton, touch) && transform.position.y <= groundY)
				verticalSpeed = jumpSpeed;
		}
		Vector3 position = transform.position;
		position.x = Mathf.Clamp(position.x + steer * horizontalSpeed * Time.deltaTime, boundary.min.x, boundary.max.x);
		position.z += forwardSpeed * Time.deltaTime;
		position.y += verticalSpeed * Time.deltaTime;
		verticalSpeed -= gravity * Time.deltaTime;
		if(position.y <= groundY)
		{
			position.y = groundY;
			verticalSpeed = 0;
		}
		transform.position = position;
	}

	// A hidden button takes no touches.
	bool Pressed(GUITexture button, Touch touch)
	{
		return button.gameObject.active && button.HitTest(touch.position);
	}

	public virtual void PlayFootsteps()
	{
		audio.Play();
	}

	public virtual void PauseFootsteps()
	{
		audio.Pause();
	}
	public virtual void Main() {}
}
