/*
 * Watches the four mixer truck puzzle pieces and, once all are placed, runs an ending timed from
 * that moment. Fireworks show at once, and from 5 seconds the concrete particles and the
 * MovieCameraNode animation start. The title scene loads at 15.5 seconds, and every stage is
 * driven from Update by comparing Time.time with animOKTime.
 */
using UnityEngine;

public class Gamemanager_2 : MonoBehaviour {

	//オブジェトを取得
	GameObject tsuchikemuri;
	GameObject nowObj3D;
	GameObject nowObj_bg; //ボードアニメーション用
	GameObject cfxFirework; //花火アニメーション用
	GameObject concrete; //コンクリート演出用
	GameObject nowObj_1;	//ボード備え付け用
	GameObject nowObj_2;	//ボード備え付け用
	GameObject nowObj_3;	//ボード備え付け用
	GameObject nowObj_4;	//ボード備え付け用

	GameObject mainCamera;
	GameObject mtCameraObj;//カメラアニメ用


	//PuzzleBehaviourを取得
	PuzzleBehaviour puzz_mt1;
	PuzzleBehaviour puzz_mt2;
	PuzzleBehaviour puzz_mt3;
	PuzzleBehaviour puzz_mt4;

	/// <summary>
	/// Zero until completion, and the timed stages check that before measuring elapsed time.
	/// </summary>
	float animOKTime;
	bool animOK=false;
	bool rotRight = false;
	bool rotLeft = false;

	Animator animator;

	void Awake(){	//Initの（前）です。
		tsuchikemuri = GameObject.Find("Tsuchikemuri");
		nowObj3D = GameObject.Find("concrete_mixer");
		nowObj_bg = GameObject.Find("Mixertruck_bg");
		cfxFirework = GameObject.Find("CFX_Firework");
		nowObj_1 = GameObject.Find("MT_1");
		nowObj_2 = GameObject.Find("MT_2");
		nowObj_3 = GameObject.Find("MT_3");
		nowObj_4 = GameObject.Find("MT_4");

		puzz_mt1= GameObject.Find("MT_1_P").GetComponent<PuzzleBehaviour>();
		puzz_mt2= GameObject.Find("MT_2_P").GetComponent<PuzzleBehaviour>();
		puzz_mt3= GameObject.Find("MT_3_P").GetComponent<PuzzleBehaviour>();
		puzz_mt4= GameObject.Find("MT_4_P").GetComponent<PuzzleBehaviour>();

		mainCamera = GameObject.Find("Main Camera");
		mtCameraObj = GameObject.Find ("MovieCameraNode");
		animator = mtCameraObj.GetComponent<Animator>();

		concrete = GameObject.Find("ConcreteParticle");

	}
	
	/// <summary>
	/// Runs after Awake, since GameObject.Find only finds active objects, so these are found before
	/// being hidden here.
	/// </summary>
	void Start(){
		//最初にオブジェクトを非表示
		if(tsuchikemuri){ tsuchikemuri.SetActive(false); }
		//アイテム用花火アニメを非表示
		if(cfxFirework){ cfxFirework.SetActive(false); }
		if(concrete){ concrete.SetActive(false); }
	}

	//カメラのアニメーションをスタート
	public void AnimStart(){
		//animationスタート
		mtCameraObj.animation.Play("MTAnimation");
	}

	void Update () {
		
		//ゲーム終了の完成ならば、アニメーションを再生
		if (puzz_mt1.isMT1 && puzz_mt2.isMT2 && puzz_mt3.isMT3 && puzz_mt4.isMT4) {
			//ボード備え付きボード非表示
			nowObj_bg.SetActive(false);
			nowObj_1.SetActive(false);
			nowObj_2.SetActive(false);
			nowObj_3.SetActive(false);
			nowObj_4.SetActive(false);
			
			//完成時刻を記録し、花火を表示
			if(!animOK) { animOKTime = Time.time; animOK=true; }
			cfxFirework.SetActive(true);		
		} 
		
		// This follows the block above in the same frame, so the firework is switched off again
		// from 5 seconds while the concrete effect stays on.
		if (animOKTime != 0 && Time.time - animOKTime > 5) {
			//花火終わり、見えなくなる
			cfxFirework.SetActive(false);
			concrete.SetActive(true);
			AnimStart ();
		}
		
		// There is no scripted camera turn here, unlike the excavator scene, and the title scene
		// loads 15.5 seconds after completion.
		if (animOKTime != 0 && Time.time - animOKTime > 15.5) {
			Application.LoadLevel ("Title");
		}
		
	}
}
