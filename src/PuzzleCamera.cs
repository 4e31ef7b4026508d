/*
 * Handles clicks in the puzzle scene. On a left press it raycasts from the puzzle camera and
 * enlarges whichever piece was hit, or loads the title scene when the home button is hit. On
 * release it shrinks every found piece back to its resting size. The pieces and the camera are
 * looked up by name in Awake, and SelectObject turns the cursor position into the name of the
 * object that was hit.
 */
using UnityEngine;

public class PuzzleCamera : MonoBehaviour {

	Ray ray;
	RaycastHit hit;
	/// <summary>
	/// Holds the object from the latest SelectObject hit, or null after a miss. It is overwritten
	/// on every press.
	/// </summary>
	public GameObject selectedGameObject;

	//camera
	private GameObject puzzleCamera;

	//pieces
	private GameObject shovel_p, arm_1_p, body_p, cockpit_p, mt_1p, mt_2p, mt_3p, mt_4p;

	void Awake() {
		puzzleCamera = GameObject.Find ("PuzzleCamera");

		shovel_p = GameObject.Find ("Shovel_P");
		arm_1_p = GameObject.Find ("Arm_1_P");
		body_p = GameObject.Find ("Body_P");
		cockpit_p = GameObject.Find ("Cockpit_P");
		mt_1p = GameObject.Find ("MT_1_P");
		mt_2p = GameObject.Find ("MT_2_P");
		mt_3p = GameObject.Find ("MT_3_P");
		mt_4p = GameObject.Find ("MT_4_P");

	}

	// Use this for initialization
	void Start () {
	
	}

	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			// An empty string from a miss matches no case, so a press on empty space changes
			// nothing.
			switch(SelectObject()) {
			case "Shovel_P":
				// The pressed size is well above the resting size set on release; for example, the
				// shovel's x scale goes from about 0.52 to 1.34.
				shovel_p.transform.localScale = new Vector3(1.343827f, 1.429463f, 1.307588f);
				break;
			case "Arm_1_P":
				arm_1_p.transform.localScale = new Vector3(1.333382f, 1.646618f, 1.467384f);
				break;
			case "Body_P":
				body_p.transform.localScale = new Vector3(1.282983f, 1.807168f, 1.551915f);
				break;
			case "Cockpit_P":
				cockpit_p.transform.localScale = new Vector3(0.9589296f, 1.277532f, 1f);
				break;
			case "MT_1_P":
				mt_1p.transform.localScale = new Vector3(2.233196f, 1.218727f, 1.307588f);
				break;
			case "MT_2_P":
				mt_2p.transform.localScale = new Vector3(0.8624815f, 1.373971f, 1.467384f);
				break;
			case "MT_3_P":
				mt_3p.transform.localScale = new Vector3(2.292761f, 0.7780452f, 1.582953f);
				break;
			case "MT_4_P":
				mt_4p.transform.localScale = new Vector3(2.046556f, 1.535002f, 1f);
				break;
			case "HomeButton":
				// Switches to the scene named Title.
				Application.LoadLevel("Title");
				break;
			}
		}

		// Every piece is reset, not just the pressed one, because the press does not record which
		// piece was enlarged.
		if(Input.GetMouseButtonUp(0)) {
			// Unity's boolean test skips a piece that was not found in Awake or has since been
			// destroyed, so its scale is not set.
			if(shovel_p) {
				shovel_p.transform.localScale = new Vector3(0.5171412f, 0.557623f, 0.5100805f);
			}
			if(arm_1_p) {
				arm_1_p.transform.localScale = new Vector3(0.5592958f, 0.6912707f, 0.6406694f);
			}
			if(body_p) {
				body_p.transform.localScale = new Vector3(0.6316988f, 0.8778146f, 0.7641121f);
			}
			if(cockpit_p) {
				cockpit_p.transform.localScale = new Vector3(0.5595614f, 0.7667064f, 0.6001464f);
			}
			if(mt_1p) {
				mt_1p.transform.localScale = new Vector3(0.6510102f, 0.4278834f, 0.6421219f);
			}
			if(mt_2p) {
				mt_2p.transform.localScale = new Vector3(0.4450996f, 0.6296847f, 0.5835915f);
			}
			if(mt_3p) {
				mt_3p.transform.localScale = new Vector3(0.8691154f, 0.4571949f, 0.7641121f);
			}
			if(mt_4p) {
				mt_4p.transform.localScale = new Vector3(0.5595614f, 0.5039386f, 0.6001464f);
			}
		}
	}

	public string SelectObject() {
		ray = puzzleCamera.camera.ScreenPointToRay (Input.mousePosition);
		// The ray reaches at most 1000 units, and the closest collider it meets becomes the
		// selection.
		if(Physics.Raycast(ray, out hit, 1000) ) 
			selectedGameObject = hit.collider.gameObject;
		else
			selectedGameObject = null;
		if(selectedGameObject == null) return string.Empty;
		return selectedGameObject.name;
	}
}
