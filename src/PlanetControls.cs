/*
 * Drives the main camera in a planet view: UI button callbacks set flags, and Update reads them
 * every frame. When manualRotation is on and StartSequence's startTime is false, the camera
 * Animator is disabled, the four control objects are shown, and the camera yaws or changes its
 * field of view. When manualRotation is off, the controls are hidden, the Animator is re-enabled,
 * and the camera turns step by step toward the object named in following.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class PlanetControls : MonoBehaviour {

	public Button[] planets;
	public GameObject panel;
	public string following;
	public bool manualRotation = false;
	public GameObject Left;
	public GameObject Right;
	public GameObject Plus;
	public GameObject Minus;
	bool left = false;
	bool right = false;
	bool plus = false;
	bool minus = false;

	public float speed = 1;

	// Use this for initialization
	void Start () {
	}

	public void ActiveManualRotation()
	{
		if (manualRotation == false)
		{
			manualRotation = true;
		}
	}
	/// <summary>
	/// Clearing manualRotation lets Update resume turning toward the object with this name, which
	/// is looked up with GameObject.Find every frame.
	/// </summary>
	public void LookAtPlanet(string name)
	{
		manualRotation = false;
		following = name;
	}

	public void  RotateLeftOn(){
		left = true;
	}	
	public void RotateLeftOff(){
		left = false;
	}
	public void RotateRightOn(){
		right = true;
	}
	public void RotateRightOff(){
		right = false;
	}
	public void PlusOn(){
		plus = true;
	}	
	public void PlusOff(){
		plus = false;
	}
	public void MinusOn(){
		minus = true;
	}	
	public void MinusOff(){
		minus = false;
	}
	public void closeZoom(){
		Camera.main.GetComponent<Animator> ().SetBool ("close", true);
		Camera.main.GetComponent<Animator> ().SetBool ("far", false);

	}
	public void farZoom(){
		Camera.main.GetComponent<Animator> ().SetBool ("far", true);
		Camera.main.GetComponent<Animator> ().SetBool ("close", false);
	}

	//FOV control test
	IEnumerator closeZoomCor(){
		Camera.main.fieldOfView -= Time.deltaTime;
		yield return new WaitForSeconds (500);
	}
	IEnumerator farZoomCor(){
		Camera.main.fieldOfView = Mathf.Lerp (20f,60f,1f);
		yield return null;
	}

	// Update is called once per frame
	void Update () {

		// While a rotate button is held, speed grows by its own fraction each frame (1 at
		// deltaTime 0.02 becomes 1.02) until it reaches 6. Once released, it decays back toward 1.
		if (left == true || right == true) {
			if (speed < 6){
				speed += speed * Time.deltaTime; 
			}
		} else {
			if (speed > 1){
				speed -= speed * Time.deltaTime;
			}
		}
			

		if (manualRotation == true && GetComponent<StartSequence>().startTime == false) {
			Camera.main.GetComponent<Animator> ().enabled = false;
			Left.SetActive (true);
			Right.SetActive (true);
			Plus.SetActive (true);
			Minus.SetActive (true);
			// The "w" and "s" keys also rotate the camera, but they do not raise speed.
			if ((left == true) || Input.GetKey("w")){

				Camera.main.transform.Rotate(Vector3.down * Time.deltaTime * speed);

			} 
			if ((right == true) || Input.GetKey("s")) {

				Camera.main.transform.Rotate(Vector3.up * Time.deltaTime * speed);
			}
			if (plus == true) {
				// Field of view changes by 5 per second. The bound is checked before each step, so
				// it can end just below 10 or just above 60.
				if (Camera.main.fieldOfView >= 10f) {
					Camera.main.fieldOfView -= Time.deltaTime *5;
				}

			} 
			if (minus == true) {
				if (Camera.main.fieldOfView <= 60f) {
					Camera.main.fieldOfView += Time.deltaTime *5;
				}

			}

		} 
		else if (manualRotation == false) {
			Left.SetActive (false);
			Right.SetActive (false);
			Plus.SetActive (false);
			Minus.SetActive (false);
			Camera.main.GetComponent<Animator> ().enabled = true;
		}

		// maxRadiansDelta is deltaTime, so the camera turns at most one radian per second toward
		// the target.
		if (following != string.Empty && !manualRotation) {
			Vector3 targetDir = GameObject.Find(following).transform.position - Camera.main.transform.position;                              

			// Rotate the forward vector towards the target direction by one step
			Vector3 newDir = Vector3.RotateTowards(Camera.main.transform.forward, targetDir, Time.deltaTime, 90f);
			
			// Calculate a rotation a step closer to the target and applies rotation to this object
			Camera.main.transform.rotation = Quaternion.LookRotation(newDir);
		}
	}
}
