using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The splash panel is shown at start and hidden after 1.5 s.
/// </summary>
public class HideSplashScreen : MonoBehaviour
{
    public GameObject splashScreenPanel;
    // Start is called before the first frame update
    void Start()
    {
        splashScreenPanel.SetActive(true);
        StartCoroutine(HideSplashPanel());
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator HideSplashPanel()
    {
        yield return new WaitForSeconds(1.5f);
        splashScreenPanel.SetActive(false);
    }
}
