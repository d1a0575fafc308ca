/*
 * Plays runs and checks the timing and numbers of each mechanic. Most tests turn the spawner off
 * and use Meet to put one pooled object just ahead of the player, then allow 0.2 s for the hit.
 * Each frame moves game time by 0.02 x timeScale, so a timeScale of 0 freezes the run until
 * something sets it back to 1.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>A run: its start, the tutorial, steering, spawning, hazards, pickups, doors and score.</summary>
public class RunTests : Play
{
	[Fact]
	public void ARunStartsWithTheFadeTheTutorialAndFootsteps()
	{
		Tap("Start Game");
		Tap("Beat the Beat Up Instrumental");
		Host.Wait(0.3f);
		Assert.True(Shows("texture \"Black\""));
		Assert.True(GameObject.Find("Tutorial Controls") != null);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Player.audio.isPlaying);
		Host.Wait(1);
		Assert.False(Shows("texture \"Black\""));
	}

	[Fact]
	public void TheTutorialShowsEachCardAndEndsAtTheLast()
	{
		StartRun();
		foreach (string card in new[] { "Controls:", "Alcohol:", "Baby:", "Drugs:", "Powerup Protection:", "Powerup Blast:", "Powerup Ghost:", "Grades:" })
		{
			// Every 2.5 s of play brings the next card, which stops game time and footsteps until
			// it is tapped.
			Host.Wait(2.5f);
			Assert.Equal(0, Time.timeScale);
			Assert.False(Player.audio.isPlaying);
			Tap(card);
			Assert.Equal(1, Time.timeScale);
			Assert.True(Player.audio.isPlaying);
		}
		Assert.Equal(0, MenuGUI.tutorial);
		Assert.True(GameObject.Find("Pause") != null);
		Host.Wait(2.1f);
		Assert.True(GameObject.Find("Tutorial") == null);
	}

	[Fact]
	public void SkipEndsTheTutorialAtOnce()
	{
		StartRun();
		SkipTutorial();
		Assert.Equal(0, MenuGUI.tutorial);
		Assert.True(GameObject.Find("Tutorial") == null);
		Assert.True(GameObject.Find("Jump") != null);
		Host.Wait(3);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TiltSteersWithinTheLaneAndJumpJumps()
	{
		StartRun();
		SkipTutorialWithoutSpawning();
		float z = Player.transform.position.z;
		Host.Tilt(1);
		Host.Wait(0.5f);
		// Full tilt moves x at 10 a second, so 0.5 s gives 5, while z gains more than 9.
		Assert.Equal(5, Player.transform.position.x, 1);
		Assert.True(Player.transform.position.z > z + 9);
		Host.Wait(1);
		// One more second would reach 15, but x stops at the lane edge, 8.5; tilting back for 0.2
		// s gives 8.5 - 10 x 0.2 = 6.5.
		Assert.Equal(8.5f, Player.transform.position.x);
		Host.Tilt(-1);
		Host.Wait(0.2f);
		Assert.Equal(6.5f, Player.transform.position.x, 1);
		Host.Tilt(0);
		Tap("Jump");
		Host.Wait(0.2f);
		Assert.True(Player.transform.position.y > 2);
		Host.Wait(1.2f);
		Assert.Equal(0, Player.transform.position.y);
	}

	[Fact]
	public void ButtonsSteerOnlyUnderTheButtonStyle()
	{
		Tap("Options");
		Tap("Button Controls");
		Tap("Back");
		StartRun();
		SkipTutorialWithoutSpawning();
		Host.Tilt(1);
		Host.Hold("Left", 0.5f);
		// Under the button style the tilt of 1 is ignored: holding Left for 0.5 s gives -5, and
		// Right brings x back to 0.
		Assert.Equal(-5, Player.transform.position.x, 1);
		Host.Hold("Right", 0.5f);
		Assert.Equal(0, Player.transform.position.x, 1);
	}

	[Fact]
	public void SpawningStartsAfterTheTutorial()
	{
		StartRun();
		Host.Wait(1);
		Assert.DoesNotContain(Engine.objects, o => o.layer >= 8 && o.active && o.transform.position.z > 100);
		SkipTutorial();
		Host.Wait(2.1f);
		// During the tutorial nothing of layer 8 or above is active beyond z 100. 2.1 s after the
		// skip, objects of layers 8 to 10 stand more than 100 ahead of the player, and objects of
		// layer 11 or 17 and up more than 300 ahead.
		Assert.Contains(Engine.objects, o => o.layer >= 8 && o.layer <= 10 && o.active && o.transform.position.z > Player.transform.position.z + 100);
		Assert.Contains(Engine.objects, o => (o.layer == 11 || o.layer >= 17) && o.active && o.transform.position.z > Player.transform.position.z + 300);
	}

	[Fact]
	public void DrinksMakeTheCameraDrunkThenSober()
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		CameraDrunk drunk = Find<CameraDrunk>("Main Camera");
		GameObject drink = Meet(spawn.obstacle1Array);
		Assert.False(drink.active);
		// A drink is used up on the hit and costs one life.
		Assert.Equal(4, InGameUI.lives);
		Assert.True(Shows("Lives : 4"));
		Assert.True(drunk.enabled);
		Assert.Equal(18, drunk.rotationBounds);
		Meet(spawn.obstacle1Array);
		Assert.Equal(27, drunk.rotationBounds);
		Host.Wait(1);
		Assert.NotEqual(0, drunk.transform.eulerAngles.z);
		Host.Wait(14);
		Assert.False(drunk.enabled);
		Assert.True(Find<CameraSober>("Main Camera").enabled);
		Host.Wait(10);
		Assert.False(Find<CameraSober>("Main Camera").enabled);
		float roll = drunk.transform.eulerAngles.z;
		Assert.True(roll < 1 || roll > 359);
		Meet(spawn.obstacle1Array);
		// The roll bound grows with each drink, from 18 to 27, and sobering up does not reset it,
		// so the third drink takes it to 35.
		Assert.Equal(35, drunk.rotationBounds);
	}

	[Fact]
	public void DrugsSpeedUpByLevelAndWearOff()
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		Meet(spawn.obstacle3Array);
		Meet(spawn.obstacle3Array);
		Assert.Equal(3, InGameUI.lives);
		// Each drug multiplies speed by 1.6: two give 10 x 1.6 x 1.6 = 25.6, and 0.2 s of full
		// tilt moves x by 25.6 x 0.2 = 5.1.
		Assert.Equal(25.6f, Move.horizontalSpeed, 3);
		Host.Tilt(1);
		Host.Wait(0.2f);
		Assert.Equal(5.1f, Player.transform.position.x, 1);
		Host.Wait(8);
		// One factor wears off every 8 s, 25.6 to 16 to 10, and speed then stays at 10.
		Assert.Equal(16, Move.horizontalSpeed, 3);
		Host.Wait(8);
		Assert.Equal(10, Move.horizontalSpeed, 3);
		Host.Wait(8);
		Assert.Equal(10, Move.horizontalSpeed, 3);
	}

	[Fact]
	public void BabiesHangOnSlowAndDropOffEveryEightSeconds()
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		GameObject baby = Meet(spawn.obstacle2Array);
		Assert.Equal(4, InGameUI.lives);
		Assert.True(baby.collider.isTrigger);
		Assert.Same(baby.rigidbody, Player.GetComponent<HingeJoint>().connectedBody);
		Meet(spawn.obstacle2Array);
		Meet(spawn.obstacle2Array);
		GameObject fourth = Meet(spawn.obstacle2Array);
		Assert.False(fourth.active);
		// At most three babies hang on, each dividing speed by 1.6; the fourth is used up without
		// joining, so speed stays at 10 / 1.6 / 1.6 / 1.6.
		Assert.Equal(10 / 1.6f / 1.6f / 1.6f, Move.horizontalSpeed, 3);
		Host.Wait(9);
		Assert.Equal(10 / 1.6f / 1.6f, Move.horizontalSpeed, 3);
		Host.Wait(16);
		Assert.Null(Player.GetComponent<HingeJoint>());
		Assert.Equal(10, Move.horizontalSpeed, 3);
		// Two babies drop off, leaving slot 3 next while it is empty; one more in slot 1 still drops.
		InGameUI.lives = 5;
		Meet(spawn.obstacle2Array);
		Meet(spawn.obstacle2Array);
		Host.Wait(16);
		Meet(spawn.obstacle2Array);
		Host.Wait(16);
		Assert.Null(Player.GetComponent<HingeJoint>());
		Assert.Equal(10, Move.horizontalSpeed, 3);
	}

	[Fact]
	public void TheBubbleKnocksHazardsAwayAndHoldsLongerForASecondShield()
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		Meet(spawn.protectionArray);
		Host.Wait(1);
		GameObject bubble = GameObject.Find("Protection Bubble");
		Assert.True(StatusEffects.protection);
		Assert.Equal(Player.transform.position.z, bubble.transform.position.z);
		GameObject drink = Meet(spawn.obstacle1Array);
		Assert.Equal(5, InGameUI.lives);
		Assert.True(drink.active);
		// Inside the bubble a drink costs no life; it stays active with its rigidbody freed, so it
		// is knocked away.
		Assert.Equal(RigidbodyConstraints.None, drink.rigidbody.constraints);
		Host.Wait(6);
		Assert.False(StatusEffects.protection);
		Meet(spawn.protectionArray);
		Host.Wait(1);
		Meet(spawn.protectionArray);
		Host.Wait(6);
		// A second shield taken while one holds adds time: it still holds 6 s after that pickup,
		// ends within 3 s more, and additionalTime is back at 0.
		Assert.True(StatusEffects.protection);
		Host.Wait(3);
		Assert.False(StatusEffects.protection);
		Assert.Equal(0, StatusEffects.additionalTime);
	}

	[Fact]
	public void GhostLetsHazardsPassAndBlastSpreads()
	{
		StartRun();
		ObstacleSpawn spawn = SkipTutorialWithoutSpawning();
		Meet(spawn.ghostArray);
		Assert.True(Player.collider.isTrigger);
		Meet(spawn.obstacle3Array);
		// Ghost makes the player's collider a trigger, so a drug passes without costing a life;
		// the effect ends within 6 s.
		Assert.Equal(5, InGameUI.lives);
		Host.Wait(6);
		Assert.False(Player.collider.isTrigger);
		Meet(spawn.blastArray);
		Host.Wait(0.3f);
		Assert.True(Find<SphereCollider>("Blast").radius > 10);
		Host.Wait(2);
		Assert.True(GameObject.Find("Blast") == null);
	}

	[Fact]
	public void GradesSetTheGPAAndEvery45thGivesALife()
	{
		StartRun();
		SkipTutorialWithoutSpawning();
		Meet(ObstacleSpawn.pickupArray);
		Meet(ObstacleSpawn.pickupArrayF);
		Meet(ObstacleSpawn.pickupArrayC);
		Assert.Equal(2, InGameUI.GPA);
		Assert.True(Shows("GPA : 2.00"));
		for (int i = 3; i < 45; i++)
			Meet(ObstacleSpawn.pickupArrayB);
		// The loop adds 42 grades, making 45 in all, and the 45th brings a sixth life.
		Assert.Equal(6, InGameUI.lives);
		Assert.True(Shows("Lives : 6"));
	}

	[Fact]
	public void ADoorSwingsTurnsTheEnvironmentsOnAndCloses()
	{
		StartRun();
		Assert.True(GameObject.Find("Environment 1") == null);
		Host.Wait(1.5f);
		Transform door = GameObject.Find("Door Left").transform;
		// 1.5 s in, the doors have barely swung. The first card then stops time, so the swing to
		// 90 and 270 degrees finishes only after it is tapped.
		Assert.True(door.eulerAngles.y < 10);
		Assert.True(GameObject.Find("Environment 2") != null);
		Host.Wait(1);
		Tap("Controls:");
		Host.Wait(1.8f);
		Assert.Equal(90, door.eulerAngles.y, 1);
		Assert.Equal(270, GameObject.Find("Door Right").transform.eulerAngles.y, 1);
	}

	[Fact]
	public void ScoreCountsTenASecond()
	{
		StartRun();
		SkipTutorial();
		double score = ScoreUpdate.score;
		Host.Wait(2);
		// The score gains ten a second, so 2 s add 20; the shown finalScore trails it by less than
		// 5.1, about half a second of counting.
		Assert.Equal(score + 20, ScoreUpdate.score, 1);
		Assert.True(Shows("Score : " + GPAUpdate.finalScore.ToString("000000")));
		Assert.True(ScoreUpdate.score - GPAUpdate.finalScore < 5.1);
	}
}
