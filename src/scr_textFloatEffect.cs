using UnityEngine;

/// <summary>
/// Drifts the text upward at 1.5 units per second and removes it after half a second.
/// </summary>
public class scr_textFloatEffect : MonoBehaviour {

	// floating x and y effects
	float drawn_y;
	float drawn_x;
	
	void Start() {

		// given loc
		drawn_y = transform.localPosition.y;
		drawn_x = transform.localPosition.x;

		// destroy
		InvokeRepeating ("Destroy", 0.5f, 0.5f);
	}
	
	void Update() {
		
		// floating up
		transform.localPosition = new Vector2(drawn_x, drawn_y);
		drawn_y += 1.5f * Time.deltaTime;
	}

	void Destroy() {
		
		// destroy function
		Destroy (gameObject);
	}
}
