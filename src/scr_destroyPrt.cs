using UnityEngine;

public class scr_destroyPrt : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Removes this object two seconds after its Start.
        Invoke("Death", 2);

    }

    // Update is called once per frame
    void Update()
    {

    }

    void Death()
    {
        Destroy(gameObject);
    }
}
