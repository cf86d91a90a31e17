using UnityEngine;

/// <summary>
/// Sends touches to the object whose collider is under the pointer: OnTouchDown on a press,
/// OnTouchStay while held over it, OnTouchExit when the held pointer leaves it, OnTouchUp on the
/// release.
/// </summary>
public class TouchInput : MonoBehaviour {

	GameObject touched;

	void Update () {
		Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
		GameObject under = hit != null ? hit.gameObject : null;

		if (Input.GetMouseButtonDown(0)) {
			touched = under;
			if (touched != null) {
				touched.SendMessage("OnTouchDown", SendMessageOptions.DontRequireReceiver);
			}
		} else if (Input.GetMouseButton(0) && touched != null) {
			if (under == touched) {
				touched.SendMessage("OnTouchStay", SendMessageOptions.DontRequireReceiver);
			} else {
				touched.SendMessage("OnTouchExit", SendMessageOptions.DontRequireReceiver);
				touched = null;
			}
		}

		if (Input.GetMouseButtonUp(0) && touched != null) {
			touched.SendMessage("OnTouchUp", SendMessageOptions.DontRequireReceiver);
			touched = null;
		}
	}
}
