/*
 * Plays the "ShowAdsPanelAnim" tween on the AdsPopupCanvas panel when a locked item is clicked.
 */
using DG.Tweening;
using UnityEngine;

public class OnClickLockItem : MonoBehaviour
{


    public void OnClickShowAdsPanel()
    {
        DOTweenAnimation doTween = GameObject.Find("AdsPopupCanvas/Panel").GetComponent<DOTweenAnimation>();
        doTween.DOPlayById("ShowAdsPanelAnim");
    }
}
