// Plays the Unity engine's part (run: see README.md). A step: frames of 0.1 s, +key, -key, or Name[:argument].
using System;
using UnityEngine;

public static class Scene {

	public static GameObject Build () {
		// Input.keys is static, so without this keys held in an earlier build would stay pressed.
		Input.keys.Clear ();
		var camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<Animator> ();
		new GameObject ("Mars").transform.position = new Vector3 (10, 0, 20);
		new GameObject ("Jupiter").transform.position = new Vector3 (-8, 6, 25);
		var controls = new GameObject ("Controls");
		controls.AddComponent<StartSequence> ();
		var c = controls.AddComponent<PlanetControls> ();
		(c.Left, c.Right, c.Plus, c.Minus, c.following) = (new ("Left"), new ("Right"), new ("Plus"), new ("Minus"), "");
		// Sent only after the buttons and following are assigned, and it reaches every component
		// on Controls.
		controls.SendMessage ("Start");
		return controls;
	}

	/// <summary>
	/// A number runs that many frames of 0.1 s each, +w and -w press and release w, and anything
	/// else is a message: LookAtPlanet:Jupiter passes the string Jupiter, while LookAtPlanet:
	/// passes an empty string.
	/// </summary>
	public static void Play (GameObject controls, string step) {
		Time.deltaTime = 0.1f;
		if (int.TryParse (step, out int frames)) {
			for (; frames > 0; frames--)
				controls.SendMessage ("Update");
		} else if (step[0] == '+') {
			Input.keys.Add (step[1..]);
		} else if (step[0] == '-') {
			Input.keys.Remove (step[1..]);
		} else {
			var call = step.Split (':');
			// With no colon the argument is null, so the stub invokes the method with no
			// arguments.
			controls.SendMessage (call[0], call.Length > 1 ? call[1] : null);
		}
	}

	public static void Main (string[] args) {
		var controls = Build ();
		var c = controls.GetComponent<PlanetControls> ();
		var a = Camera.main.GetComponent<Animator> ();
		foreach (var step in args) {
			Play (controls, step);
			Console.WriteLine ($"{step}: faces {Camera.main.transform.forward:F2} fov {Camera.main.fieldOfView:F1} speed {c.speed:F2} animator {a.enabled} close {a.GetBool ("close")} far {a.GetBool ("far")} buttons {c.Left.activeSelf}");
		}
	}
}
