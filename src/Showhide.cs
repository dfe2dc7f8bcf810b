/*
 * Turns this component on while its renderer is seen, off otherwise.
 */
using UnityEngine;

public class Showhide : MonoBehaviour{
    void OnBecameVisible()
    {
        Debug.Log("lock here");    
        enabled = true;
    }

    void OnBecameInvisible()
    {
        enabled = false;
    }
}
