/*
 * Deactivates any object tagged hidecoin that enters this object's trigger collider.
 */
using UnityEngine;

public class HidecoinEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {

    }
	
    void OnTriggerEnter(Collider coll)
    {
        if(coll.gameObject.tag=="hidecoin")
        {
            coll.gameObject.SetActive(false);
        }
    }
}
