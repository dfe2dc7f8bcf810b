/*
 * Shares a Text through a static instance; each Awake overwrites it.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImanager : MonoBehaviour {
    public static UImanager uimanager;
    public Text yourkeytxt;

    void Awake() {
        uimanager = this;
    }
}
