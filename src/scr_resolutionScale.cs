/*
 * Stretches the sprite to fill the main orthographic camera's view, scaling x and y separately;
 * objects without a SpriteRenderer are skipped.
 */
using UnityEngine;

public class scr_resolutionScale : MonoBehaviour 
{
	void Start() 
	{
		SpriteRenderer sr = GetComponent<SpriteRenderer>();
		if (sr == null)
			return;
		
		// Resetting the scale first makes bounds report the unscaled sprite size.
		transform.localScale = new Vector3(1, 1, 1);
		
		float width = sr.bounds.size.x;
		float height = sr.bounds.size.y;
		
		float worldScreenHeight = Camera.main.orthographicSize * 2f;
		// Example: size 5 gives height 10; at 1920×1080, width is about 17.78.
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		Vector3 xWidth = transform.localScale;
		xWidth.x = worldScreenWidth / width;
		transform.localScale = xWidth;

		Vector3 xHeight = transform.localScale;
		xHeight.y = worldScreenHeight / height;
		transform.localScale = xHeight;
	}
	
	void Update() 
	{
		
	}
}
