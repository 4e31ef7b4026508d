/*
 * Lets the player drag a puzzle piece around the screen and, when the left button is released,
 * checks whether the piece lies inside a small rectangle around its target. A piece inside the
 * rectangle hides its own renderer, shows the matching assembled part found by name in Awake, and
 * sets its flag. A piece outside is sent back to a fixed starting spot. OnMouseDown stores the
 * depth and grab offset that OnMouseDrag reuses each frame. The same script serves every piece and
 * picks its branch by the object's name.
 */
using UnityEngine;

public class PuzzleBehaviour : MonoBehaviour {

	/// <summary>
	/// Screen-space position of the piece when it is grabbed; only its z, the depth from the puzzle
	/// camera, is reused while dragging.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the piece and the cursor when it is grabbed, added back during the
	/// drag so the piece keeps its grab point instead of jumping to the cursor.
	/// </summary>
	private Vector3 offset;

	//camera
	private Camera puzzleCamera;

	//game object
	private GameObject shovel, arm_1, body, cockpit, mt_1, mt_2, mt_3, mt_4;

	//part
	public bool isShovel, isArm_1, isBody, isCockpit, isMT1, isMT2, isMT3, isMT4, isAnimOK;

	void Awake() {
		// Each name must match an active scene object, because Find returns null otherwise and the
		// renderer calls in Update would then use a null reference.
		puzzleCamera = GameObject.Find ("PuzzleCamera").GetComponent<Camera>();

		shovel = GameObject.Find ("Shovel");
		arm_1 = GameObject.Find ("Arm_1");
		body = GameObject.Find ("Body");
		cockpit = GameObject.Find ("Cockpit");
		mt_1 = GameObject.Find ("MT_1");
		mt_2 = GameObject.Find ("MT_2");
		mt_3 = GameObject.Find ("MT_3");
		mt_4 = GameObject.Find ("MT_4");
	}

	// Use this for initialization
	void Start () {
		// Every flag starts false, and only the branch that matches this object's name ever sets
		// one of them to true.
		isAnimOK = false;
		isShovel = false;
		isArm_1 = false;
		isBody = false;
		isCockpit = false;
		isMT1 = false;
		isMT2 = false;
		isMT3 = false;
		isMT4 = false;
	}

	void OnMouseDown() {
		screenPoint = puzzleCamera.WorldToScreenPoint(transform.position);
		// The cursor is projected back into the world at the piece's own depth, so the offset is
		// measured in the piece's plane.
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
	}

	void OnMouseDrag() {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is pinned at -10, so the dragged piece stays on one plane whatever depth the
		// projection gives.
		transform.position = new Vector3(curPosition.x, curPosition.y, -10f);
	}
	
	// Update is called once per frame
	void Update () {
		// This runs on every left-button release, whether or not this piece was dragged, so each
		// piece re-checks its position after any click.
		if(Input.GetMouseButtonUp(0)) {
			//shovel
			if(this.name == "Shovel_P") {
				// x must lie strictly inside -0.50542 plus or minus 0.05. For example, x = -0.5
				// passes, while x = -0.45 fails and sends the piece back to its start.
				if(gameObject.transform.position.x > -0.55542f && gameObject.transform.position.x <  -0.45542f) {
					if(gameObject.transform.position.y > 2.5246f && gameObject.transform.position.y <  2.6246f) {
						// Only renderers are switched: the loose piece becomes invisible and the
						// assembled part appears, but neither object is disabled.
						gameObject.renderer.enabled = false;
						shovel.renderer.enabled = true;
						isShovel = true;
					}
					else
						gameObject.transform.position = new Vector3(0.6229f, 1.4109f,-10.551f);
					
				}
				else
					gameObject.transform.position = new Vector3(0.6229f, 1.4109f,-10.551f);
			}

			//arm_1
			else if(this.name == "Arm_1_P") {
				if(gameObject.transform.position.x > -0.32226f && gameObject.transform.position.x <  -0.22226f) {
					if(gameObject.transform.position.y > 3.8724f && gameObject.transform.position.y <  3.9724f) {
						gameObject.renderer.enabled = false;
						arm_1.renderer.enabled = true;
						isArm_1 = true;
					}
					else
						gameObject.transform.position = new Vector3(1.2638f, 1.3574f,-10.551f);

				}
				else
					gameObject.transform.position = new Vector3(1.2638f, 1.3574f,-10.551f);
			}

			//body
			else if(this.name == "Body_P") {
				if(gameObject.transform.position.x > 0.2241f && gameObject.transform.position.x <  0.3241f) {
					if(gameObject.transform.position.y > 3.0744f && gameObject.transform.position.y <  3.1744f) {
						gameObject.renderer.enabled = false;
						body.renderer.enabled = true;
						isBody = true;
					}
					else
						gameObject.transform.position = new Vector3(-0.073141f, 1.3294f,-10.551f);

				}
				else
					gameObject.transform.position = new Vector3(-0.073141f, 1.3294f,-10.551f);
			}

			//cockpit
			else if(this.name == "Cockpit_P") {
				if(gameObject.transform.position.x > 0.94745f && gameObject.transform.position.x <  1.04745f) {
					if(gameObject.transform.position.y > 2.7086f && gameObject.transform.position.y <  2.8086f) {
						gameObject.renderer.enabled = false;
						cockpit.renderer.enabled = true;
						isCockpit = true;
					}
					else
						gameObject.transform.position = new Vector3(-0.86938f, 1.3253f,-10.551f);

				}
				else
					gameObject.transform.position = new Vector3(-0.86938f, 1.3253f,-10.551f);
			}

			//MT_1
			else if(this.name == "MT_1_P") {
				// Motor pieces get a wider window of plus or minus 0.1 around the centre, here x =
				// -0.11331 and y = 2.9018. Their start positions use z = -10 instead of -10.551.
				if(gameObject.transform.position.x > -0.21331f && gameObject.transform.position.x <  -0.01331f) {
					if(gameObject.transform.position.y > 2.8018f && gameObject.transform.position.y <  3.0018f) {
						gameObject.renderer.enabled = false;
						mt_1.renderer.enabled = true;
						isMT1 = true;
					}
					else
						gameObject.transform.position = new Vector3(1.198f, 1.4109f,-10f);
					
				}
				else
					gameObject.transform.position = new Vector3(1.198f, 1.4109f,-10f);
			}

			//MT_2
			else if(this.name == "MT_2_P") {
				if(gameObject.transform.position.x > 1.02f && gameObject.transform.position.x <  1.22f) {
					if(gameObject.transform.position.y > 3.7128f && gameObject.transform.position.y <  3.9128f) {
						gameObject.renderer.enabled = false;
						mt_2.renderer.enabled = true;
						isMT2 = true;
					}
					else
						gameObject.transform.position = new Vector3(0.54539f, 1.3574f,-10f);
					
				}
				else
					gameObject.transform.position = new Vector3(0.54539f, 1.3574f,-10f);
			}

			//MT_3
			else if(this.name == "MT_3_P") {
				if(gameObject.transform.position.x > 0.34272f && gameObject.transform.position.x <  0.54272f) {
					if(gameObject.transform.position.y > 4.3361f && gameObject.transform.position.y <  4.5361f) {
						gameObject.renderer.enabled = false;
						mt_3.renderer.enabled = true;
						isMT3 = true;
					}
					else
						gameObject.transform.position = new Vector3(-0.78554f, 1.416f,-10f);
					
				}
				else
					gameObject.transform.position = new Vector3(-0.78554f, 1.416f,-10f);
			}

			//MT_4
			else if(this.name == "MT_4_P") {
				if(gameObject.transform.position.x > -0.37758f && gameObject.transform.position.x <  -0.17758f) {
					if(gameObject.transform.position.y > 3.5508f && gameObject.transform.position.y <  3.7508f) {
						gameObject.renderer.enabled = false;
						mt_4.renderer.enabled = true;
						isMT4 = true;
					}
					else
						gameObject.transform.position = new Vector3(-0.06589f, 1.2645f,-10f);
					
				}
				else
					gameObject.transform.position = new Vector3(-0.06589f, 1.2645f,-10f);
			}

		}
	}
}
