using UnityEngine;

/// <summary>
/// Adding this component adds no behaviour, because both callbacks are empty.
/// </summary>
public class soundPláyhip : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
