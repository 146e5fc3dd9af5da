/*
 * Starts an iTween shake of this object's z rotation that keeps looping.
 */
using UnityEngine;

/// <summary>
/// Shakes its object's rotation.
/// </summary>
public class ShakeRotation : MonoBehaviour {	
	
	void Start() {
		// Each one-second cycle shakes around z by an amount of 10.
		iTween.ShakeRotation(gameObject, iTween.Hash("z", 10f, "time", 1.0f, "loopType", iTween.LoopType.loop, "oncomplete", string.Empty, "oncompletetarget", gameObject));	
	}

	void Update(){
		
	}
}
