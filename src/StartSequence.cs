/*
 * Counts down three seconds per Update; startTime stays true until then.
 */
using UnityEngine;

public class StartSequence : MonoBehaviour {

	public bool startTime = true;
	public float duration = 3;

	void Update () {
		duration -= Time.deltaTime;
		startTime = duration > 0;
	}
}
