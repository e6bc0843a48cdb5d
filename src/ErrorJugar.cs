/*
 * Polls every frame whether all three germ count texts read exactly "0". While they do, it calls
 * DOPlay on the DOTweenAnimation of GameOverCanvas/Panel and logs a message, again on each frame.
 */
using DG.Tweening;
using OrbCreationExtensions;
using UnityEngine;
using UnityEngine.UI;

public class ErrorJugar : MonoBehaviour {
   


    public Text yellowGermTxt;
    public Text greenGermTxt;
    public Text blueGermTxt;

    void Update()
    {
        if (yellowGermTxt.text == "0" && greenGermTxt.text == "0" && blueGermTxt.text == "0")
        {
            GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
            Debug.Log("Show GameOver Canvas");
        }
    }
}
