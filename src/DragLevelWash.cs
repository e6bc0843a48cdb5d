/*
 * Drags a wash tool with the mouse and drives the shared foam and water from where the tool is.
 * OnMouseDown stores the gap between the tool and the pointer. Each OnMouseDrag moves the tool by
 * that gap, swaps its hints by object name and lets PlayFoamInside play or pause the foam
 * DOTweenAnimation on sharedManager.SoapJhag. OnMouseUp pauses the foam, shows the hint again and
 * tweens the tool back to its rest position in GameManager.Instance. Every scene reference comes
 * from ExampleManagerLevelWash.sharedManager, so one must be in the scene.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Lets a wash tool follow the mouse. Soap and shampoo inside SoapBL..SoapTR grow the foam
/// (SoapJhag's "SoapJhagScaleUp"); the water sucker inside WatersuckerBL..WatersuckerTR starts the
/// water and shrinks it ("SoapJhagScaleDown"). Outside, the foam pauses. LevelWashOnCompleteManager
/// adds and destroys this component as the turns go.
/// </summary>

[RequireComponent(typeof(BoxCollider))]

public class DragLevelWash : MonoBehaviour
{
    /// <summary>
    /// World-space gap between the tool and the pointer at press time; adding it on each drag keeps
    /// the tool from jumping so its centre sits under the pointer.
    /// </summary>
    private Vector3 offset;


    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        Cursor.visible = true;
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // z is forced to 15 whatever ScreenToWorldPoint returned, so only x and y follow the
        // mouse.
        Vector3 Movepos  = new Vector3(curPosition.x, curPosition.y, 15);
        transform.position = Movepos;

        DOTweenAnimation doTween = ExampleManagerLevelWash.sharedManager.SoapJhag.GetComponent<DOTweenAnimation>();
        if (gameObject.transform.name == "Soap")
        {
            ExampleManagerLevelWash.sharedManager.SoapHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.SoapTextHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.SoapMouthHint.SetActive(true);
            PlayFoamInside(doTween, ExampleManagerLevelWash.sharedManager.SoapBL, ExampleManagerLevelWash.sharedManager.SoapTR, "SoapJhagScaleUp");
        }
        else if (gameObject.transform.name == "Shampoo")
        {
            ExampleManagerLevelWash.sharedManager.ShampooHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.ShampooTextHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.ShampooMouthHint.SetActive(true);
            PlayFoamInside(doTween, ExampleManagerLevelWash.sharedManager.SoapBL, ExampleManagerLevelWash.sharedManager.SoapTR, "SoapJhagScaleUp");
        }
        else if (gameObject.transform.name == "Watersucker")
        {
            ExampleManagerLevelWash.sharedManager.WatersuckerHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.WatersuckerTextHint.SetActive(false);
            ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.SetActive(true);
            // The water starts only while the sucker is inside its area, and nothing in this class
            // stops it when the sucker leaves or is released.
            if (PlayFoamInside(doTween, ExampleManagerLevelWash.sharedManager.WatersuckerBL, ExampleManagerLevelWash.sharedManager.WatersuckerTR, "SoapJhagScaleDown"))
            {
                ExampleManagerLevelWash.sharedManager.WaterAnimation.SetActive(true);
                ExampleManagerLevelWash.sharedManager.WaterAnimation.GetComponent<tk2dSpriteAnimator>().Play();
                if (!ExampleManagerLevelWash.sharedManager.WaterParticleSystem.isPlaying)
                {
                    ExampleManagerLevelWash.sharedManager.WaterParticleSystem.Play();
                }
            }
        }
    }

    /// <summary>
    /// Plays the foam animation while the tool is inside the open rectangle between BL and TR, and
    /// pauses it outside.
    /// </summary>
    bool PlayFoamInside(DOTweenAnimation doTween, GameObject BL, GameObject TR, string animationId)
    {
        // The comparisons are strict, so the edges count as outside: with BL at (0, 0) and TR at
        // (4, 2), a tool at (2, 1) is inside and one at (4, 1) is not.
        bool inside = gameObject.transform.position.x > BL.transform.position.x &&
            gameObject.transform.position.y > BL.transform.position.y &&
            gameObject.transform.position.x < TR.transform.position.x &&
            gameObject.transform.position.y < TR.transform.position.y;
        if (inside)
        {
            doTween.DOPlayById(animationId);
        }
        else
        {
            // Outside the area the animation pauses where it is rather than rewinding, so the foam
            // keeps the size it had reached.
            doTween.DOPause();
        }
        return inside;
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        // The foam is paused whichever tool is released, since any of them may have been playing
        // it.
        ExampleManagerLevelWash.sharedManager.SoapJhag.GetComponent<DOTweenAnimation>().DOPause();

        if (gameObject.transform.name == "Soap")
        {
            ExampleManagerLevelWash.sharedManager.SoapHint.SetActive(true);
            ExampleManagerLevelWash.sharedManager.SoapMouthHint.SetActive(false);
            // DOLocalMove treats the rest position as a local position, while dragging set the
            // world position. A tool with any other name is left where it was dropped.
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosSoapLevelWash, 0.5f);
        }
        else if (gameObject.transform.name == "Shampoo")
        {
            ExampleManagerLevelWash.sharedManager.ShampooHint.SetActive(true);
            ExampleManagerLevelWash.sharedManager.ShampooMouthHint.SetActive(false);
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosShampooLevelWash, 0.5f);
        }
        else if (gameObject.transform.name == "Watersucker")
        {
            ExampleManagerLevelWash.sharedManager.WatersuckerHint.SetActive(true);
            ExampleManagerLevelWash.sharedManager.WatersuckerMouthHint.SetActive(false);
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosWaterSuckerLevelWash, 0.5f);
        }
    }
}
