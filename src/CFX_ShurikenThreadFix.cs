/*
 * Keeps every particle system under the object silent for one frame after enabling, then restarts
 * them from the array stored in OnEnable.
 */
using UnityEngine;
	using System.Collections;

	// This script stops emission of all child particle systems when the GameObject is enabled
	// and restarts them one frame later.

	public class CFX_ShurikenThreadFix : MonoBehaviour
	{
		private ParticleSystem[] systems;

		void OnEnable()
		{
			systems = GetComponentsInChildren<ParticleSystem>();
			foreach(ParticleSystem system in systems)
			{
				system.enableEmission = false;
			}
			StartCoroutine("WaitFrame");
		}

		IEnumerator WaitFrame()
		{
			yield return null;
			
			foreach(ParticleSystem system in systems)
			{
				system.enableEmission = true;
				// Passing true also restarts each system's own children.
				system.Play(true);
			}
		}

	}
