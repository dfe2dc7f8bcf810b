/*
 * Scrolls the main texture horizontally by elapsed time times scrollSpeed each frame, keeping
 * vertical offset at 100.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour
{
    public Renderer rend;
    public float scrollSpeed = 11.5f;

    void Start()
    {
        rend = GetComponent<Renderer>();
    }
    
    void Update()
    {
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 100.0f));
    }
}
