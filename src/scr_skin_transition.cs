/*
 * Switches between two skin panels: forward moves pos1 to x = -20 and pos2 to the origin, backward
 * reverses that, and count tracks the shown page.
 */
using UnityEngine;

public class scr_skin_transition : MonoBehaviour
{
	public int count;
	public int maxCount;

	public string bg;
	
	public GameObject pos1;
	public GameObject pos2;

	// Use this for initialization
	void Start ()
	{
		// These replace any values set in the inspector.
		count = 1;
		maxCount = 2;

		pos1.transform.position = new Vector3(0, 0, 0);

	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	public void forward ()
	{
		pos1.transform.position = new Vector3(-20, 0, 0);
		pos2.transform.position = new Vector3(0, 0, 0);
		count++;
	}
	
	public void backward ()
	{
		pos1.transform.position = new Vector3(0, 0, 0);
		pos2.transform.position = new Vector3(-20, 0, 0);
		count--;
	}
}
