// A plain stand-in for the Unity engine: only what src/ and example/ call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		static readonly List<GameObject> all = new ();
		readonly List<Component> components = new ();
		public string name;
		public Transform transform = new ();
		public bool activeSelf = true;
		public GameObject (string name) { this.name = name; all.Add (this); }
		public void SetActive (bool value) => activeSelf = value;
		public T AddComponent<T> () where T : Component, new () { var c = new T { gameObject = this }; components.Add (c); return c; }
		public T GetComponent<T> () => (T) (object) components.Find (c => c is T);
		/// <summary>
		/// Searches inactive objects too and returns the most recently built match, unlike Unity,
		/// which finds only active objects.
		/// </summary>
		public static GameObject Find (string name) => all.FindLast (o => o.name == name);
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components)
				c.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (c, value == null ? null : [value]);
		}
	}
	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}
	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Camera : Behaviour {
		public static Camera main;
		public float fieldOfView = 60;
		/// <summary>
		/// The last camera built becomes main whatever its name or tag, unlike Unity, which uses an
		/// enabled camera tagged MainCamera.
		/// </summary>
		public Camera () => main = this;
	}
	public class Animator : Behaviour {
		readonly Dictionary<string, bool> bools = new ();
		public void SetBool (string name, bool value) => bools[name] = value;
		public bool GetBool (string name) => bools.GetValueOrDefault (name);
	}
	public class Transform {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Identity;
		public Vector3 forward => Vector3.Transform (Vector3.UnitZ, rotation);
		public void Rotate (Vector3 eulers) { var e = eulers * MathF.PI / 180; rotation *= Quaternion.CreateFromYawPitchRoll (e.Y, e.X, e.Z); }
	}
	public static class Time { public static float deltaTime; }
	public static class Input {
		public static readonly HashSet<string> keys = new ();
		public static bool GetKey (string name) => keys.Contains (name);
	}
	/// <summary>
	/// t is not clamped here, unlike Unity, where it is clamped to 0..1.
	/// </summary>
	public static class Mathf { public static float Lerp (float a, float b, float t) => a + (b - a) * t; }
	public class WaitForSeconds { public WaitForSeconds (float seconds) { } }
	public static class UnityMath {
		extension (Vector3) {
			public static Vector3 up => Vector3.UnitY;
			public static Vector3 down => -Vector3.UnitY;
			public static Vector3 RotateTowards (Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta) {
				var axis = Vector3.Cross (current, target);
				return MathF.Atan2 (axis.Length (), Vector3.Dot (current, target)) <= maxRadiansDelta ? target
					: Vector3.Transform (current, Quaternion.CreateFromAxisAngle (Vector3.Normalize (axis), maxRadiansDelta));
			}
		}
		extension (Quaternion) {
			// No roll: +z forward, +y up.
			public static Quaternion LookRotation (Vector3 forward) =>
				Quaternion.CreateFromYawPitchRoll (MathF.Atan2 (forward.X, forward.Z), -MathF.Asin (forward.Y / forward.Length ()), 0);
		}
	}
}

namespace UnityEngine.UI { public class Button : MonoBehaviour { } }
