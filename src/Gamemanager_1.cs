/*
 * Watches the four excavator puzzle pieces and, once all are placed, runs an ending timed from
 * that moment: fireworks at once, excavator animation and a camera swing left from 5 seconds, dust
 * and a swing back right from 10.5 seconds, then the title scene at 15.5 seconds.
 */
using UnityEngine;

public class Gamemanager_1 : MonoBehaviour {
	//オブジェトを取得
	GameObject tsuchikemuri;
	GameObject powershovel; //パワーショベルアニメーション用
	GameObject powershovel_bg; //ボードアニメーション用
	GameObject cfxFirework; //花火アニメーション用
	GameObject shovel;	//ボード備え付け用
	GameObject arm_1;	//ボード備え付け用
	GameObject body;	//ボード備え付け用
	GameObject cockpit;	//ボード備え付け用

	GameObject mainCamera;

	//PuzzleBehaviourを取得
	PuzzleBehaviour puzz_shovel;
	PuzzleBehaviour puzz_arm_1;
	PuzzleBehaviour puzz_body;
	PuzzleBehaviour puzz_cockpit;

	/// <summary>
	/// Zero means not yet completed, and each timed stage checks this before measuring elapsed
	/// time.
	/// </summary>
	float animOKTime;
	bool animOK=false;
	bool rotRight = false;
	bool rotLeft = false;

	void Awake(){	//Initの（前）です。
		tsuchikemuri = GameObject.Find("Tsuchikemuri");
		powershovel = GameObject.Find("powershovel");
		powershovel_bg = GameObject.Find("Powershovel_bg");
		cfxFirework = GameObject.Find("CFX_Firework");

		shovel = GameObject.Find("Shovel");
		arm_1 = GameObject.Find("Arm_1");
		body = GameObject.Find("Body");
		cockpit = GameObject.Find("Cockpit");

		puzz_shovel = GameObject.Find("Shovel_P").GetComponent<PuzzleBehaviour>();
		puzz_arm_1 = GameObject.Find("Arm_1_P").GetComponent<PuzzleBehaviour>();
		puzz_body = GameObject.Find("Body_P").GetComponent<PuzzleBehaviour>();
		puzz_cockpit = GameObject.Find("Cockpit_P").GetComponent<PuzzleBehaviour>();

		mainCamera = GameObject.Find("Main Camera");
	}

	/// <summary>
	/// Runs after Awake, because GameObject.Find sees only active objects, so these effects must be
	/// found before they are hidden here.
	/// </summary>
	void Start(){
		//最初にオブジェクトを非表示
		if(tsuchikemuri){ tsuchikemuri.SetActive(false); }
		//アイテム用花火アニメを非表示
		if(cfxFirework){ cfxFirework.SetActive(false); }
	}

	//パワーショベルのアニメーションをスタート
	public void AnimStart(){
		//animationスタート
		powershovel.animation.Play("Take 001");
	}

	void Update () {


		//ゲーム終了の完成ならば、アニメーションを再生（一度アニメしたら、再アニメはしない。）
		if (puzz_shovel.isShovel && puzz_arm_1.isArm_1 && puzz_body.isBody && puzz_cockpit.isCockpit) {
			//ボード備え付きボード非表示
			powershovel_bg.SetActive(false);
			shovel.SetActive(false);
			arm_1.SetActive(false);
			body.SetActive(false);
			cockpit.SetActive(false);

			//完成時刻を記録し、花火を表示
			if(!animOK) { animOKTime = Time.time; animOK=true; }
			cfxFirework.SetActive(true);		
		}

		// This runs after the block above in the same frame, so it switches the firework off again
		// and it stays off from 5 seconds on.
		if (animOKTime != 0 && Time.time - animOKTime > 5) {
			//花火終わり、見えなくなる
			cfxFirework.SetActive(false);
			//カメラ回転アニメーション
			if(mainCamera.transform.eulerAngles.y >= 320 && !rotLeft){
				mainCamera.transform.Rotate(0, -0.5f, 0);
			}else{
				rotLeft = true;
			}

			AnimStart ();
		}

		if (animOKTime != 0 && Time.time - animOKTime > 10.5) {
			//パワーショベルから土埃
			tsuchikemuri.SetActive(true);
			//カメラ回転アニメーション
			if(mainCamera.transform.eulerAngles.y <= 334 && !rotRight){
				mainCamera.transform.Rotate(0, 0.5f, 0);
			}else{
				rotRight = true;
			}
		}
		if (animOKTime != 0 && Time.time - animOKTime > 15.5) {
			Application.LoadLevel ("Title");
		}

	}
}
