/*
 * At start, moves this particle system's renderer into the Default sorting layer at order -100.
 */
using UnityEngine;

public class scr_particleLayer : MonoBehaviour {

	void Start () {
		
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Default";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = -100;
		
	}
	
	void Update () {
		
	}
}
