using UnityEngine;

/// <summary>
/// Adding this component adds no behaviour, because both callbacks are empty.
/// </summary>
public class soundPlayhip : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
