/*
 * Public handlers that each replace the current scene with one puzzle scene by name, while Start
 * and Update do nothing.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour {

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//パワーショベルのシーンへ
	public void PowerShovelScene () {
		Application.LoadLevel("quest_1_1");
	}
	
	//ミキサー車のシーンへ
	public void MixerTruckScene () {
		Application.LoadLevel ("quest_1_2");
	}
}
