/*
 * Reads the saved coin and key counts from PlayerPrefs through a static instance that Awake sets.
 */
using UnityEngine;

public class managerdata : MonoBehaviour {
    public static managerdata manager;

    void Awake() {
        manager = this;
    }

    public int Getcoin() {
        return PlayerPrefs.GetInt("coin");
    }

    public int getkey() {
        return PlayerPrefs.GetInt("key");
    }
}
