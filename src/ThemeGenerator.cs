/*
 * Cycles three groups of scene objects on a timer, so that each tick shows one group and hides the
 * other two, in the order first, second, third, then back to first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ThemeGenerator : MonoBehaviour
{
    public GameObject[] theme1;
    public GameObject[] theme2;
    public GameObject[] theme3;

    public float waitTime;

    /// <summary>
    /// Index of the group to show on the next tick; it starts at 0 and only ever takes 0, 1 or 2.
    /// </summary>
    int activeThemeCount;

    void Start()
    {
        // The method is found by its name string, so renaming it stops the cycle; the first tick
        // comes after 0.1 seconds, then one every waitTime seconds.
        InvokeRepeating("Generating_Theme_For_Every_WaitTime", 0.1f, waitTime);
    }

    /// <summary>
    /// It switches to the next theme in turn by activating it after every wait time defined.
    /// </summary>
    void Generating_Theme_For_Every_WaitTime()
    {
        
        switch (activeThemeCount)
            {
            case 0:

                    // Activation runs before deactivation, so an object listed in two groups ends
                    // up inactive.
                    ActivatingThemes(theme1);
                    DeactivatingThemes(theme2);
                    DeactivatingThemes(theme3);
                    activeThemeCount = 1;
                    break;

            case 1:

                    ActivatingThemes(theme2);
                    DeactivatingThemes(theme1);
                    DeactivatingThemes(theme3);
                    activeThemeCount = 2;
                    break;
                    
            case 2:

                    ActivatingThemes(theme3);
                    DeactivatingThemes(theme1);
                    DeactivatingThemes(theme2);
                    activeThemeCount = 0;
                    break;

                default:
                    break;

            }
    }

    void ActivatingThemes(GameObject[] Theme)
    {
        for (int i = 0; i < Theme.Length; i++)
        {
            Theme[i].SetActive(true);
        }
    }
    void DeactivatingThemes(GameObject[] Theme)
    {
        for (int i = 0; i < Theme.Length; i++)
        {
            Theme[i].SetActive(false);
        }
    }
}
