using UnityEngine;

public class MovingSound : MonoBehaviour
{
    public GameObject head;

    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The body is empty, so entering contacts have no effect.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
       
    }
}
