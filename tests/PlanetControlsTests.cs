/*
 * Each test builds a fresh scene and drives it with space-separated Scene.Play steps. It then
 * asserts on the main camera's direction, field of view and animator flags, the controls' speed,
 * and whether the four buttons are shown.
 */
using UnityEngine;
using Xunit;

public class PlanetControlsTests {

	/// <summary>
	/// Each Build adds new objects to the stub's static list and makes a new main camera, so
	/// Camera.main and GameObject.Find see only the latest scene.
	/// </summary>
	readonly PlanetControls controls = Scene.Build ().GetComponent<PlanetControls> ();
	static Transform View => Camera.main.transform;
	static Animator Animator => Camera.main.GetComponent<Animator> ();
	static float Fov => Camera.main.fieldOfView;

	bool InManualMode => !Animator.enabled && controls.Left.activeSelf && controls.Right.activeSelf && controls.Plus.activeSelf && controls.Minus.activeSelf;

	void Play (string steps) { foreach (var step in steps.Split (' ')) Scene.Play (controls.gameObject, step); }

	[Fact]
	public void FollowPlanet () {
		Play ("LookAtPlanet: 1 ActiveManualRotation 31 LookAtPlanet:Jupiter 1");
		Assert.Equal (0.995f, View.forward.Z, 0.0002f); // turned 0.1 radian
		Assert.False (InManualMode);
		Play ("40");
		Assert.Equal (1, Vector3.Dot (View.forward, Vector3.Normalize (GameObject.Find ("Jupiter").transform.position)), 0.0001f);
	}

	[Fact]
	public void ManualMode () {
		// 1 + 28 frames is 2.9 s and two more make 3.1 s, on either side of the 3 s that
		// StartSequence counts down.
		Play ("1 ActiveManualRotation 28");
		Assert.False (InManualMode);
		Play ("2");
		Assert.True (InManualMode);
	}

	[Fact]
	public void TurnByHand () {
		Play ("ActiveManualRotation 31 RotateLeftOn 28");
		Assert.InRange (controls.speed, 6, 6.2f);
		Play ("RotateLeftOff 30");
		Assert.InRange (controls.speed, 0.9f, 1);
		// Each pair gives the steps and the sign by which the camera's forward X must change.
		foreach (var (steps, turn) in new [] { ("RotateLeftOn 1 RotateLeftOff", -1), ("+w 1 -w", -1), ("RotateRightOn 1 RotateRightOff", 1), ("+s 1 -s", 1) }) {
			var x = View.forward.X;
			Play (steps);
			Assert.True (turn * (View.forward.X - x) > 0);
		}
	}

	[Fact]
	public void ZoomByHand () {
		Play ("ActiveManualRotation 31 PlusOn 10");
		Assert.Equal (55, Fov, 0.01f);
		Play ("200");
		Assert.InRange (Fov, 9.4f, 10);
		Play ("PlusOff MinusOn 200");
		Assert.InRange (Fov, 60, 60.6f);
	}

	[Fact]
	public void AnimatedZoom () {
		Play ("farZoom closeZoom");
		Assert.True (Animator.GetBool ("close") && !Animator.GetBool ("far"));
		Play ("farZoom");
		Assert.True (Animator.GetBool ("far") && !Animator.GetBool ("close"));
	}
}
