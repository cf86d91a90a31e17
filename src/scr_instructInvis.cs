using UnityEngine;

public class scr_instructInvis : MonoBehaviour {

	// this just makes the invisable thing invisable for the instruction screen going from toggle to toggle.
	public bool invisable;
	
	void Start () {
		// Start overrides any Inspector value, so the object always begins hidden.
		invisable = true;
	}
	
	void Update () {
		if (invisable == false){
			// Only alpha changes; 1 shows it, 0 hides it.
			gameObject.GetComponent<Renderer>().material.color = new Color (1,1,1,1);
		}
		else if (invisable == true){
			gameObject.GetComponent<Renderer>().material.color = new Color (1,1,1,0);
		}
	}
}
