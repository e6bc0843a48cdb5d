/*
 * Makes a level-three tool follow the mouse and reacts to it by the object's name. On press it
 * records how far the object sits from the cursor. Each drag frame it moves the object, raises the
 * move event, and shows or hides hints held by ExampleManagerLevel3.sharedManager. The bandage
 * finishes its task when dragged inside a target rectangle. On release the hints come back and the
 * tool tweens back to a start position stored on GameManager.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Simple example attaching this script to a gameObject will make it able to follow the mouse.
/// </summary>

[RequireComponent(typeof(BoxCollider))]

public class DragLevelThree : MonoBehaviour
{
    /// <summary>
    /// Optional listeners: each event is raised only when a handler is attached. The move event
    /// fires after the new position is applied.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;


    void OnMouseDown()
    {
        // Keeps the grab point, so the object does not jump to the cursor. Example: object at
        // (2,1) and cursor mapping to (1.5,1) give an offset of (0.5,0), so the object stays half
        // a unit right of the cursor.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        Cursor.visible = true;
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
       
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        // Depth is pinned to 15 whatever z the camera conversion returns.
        Vector3 Movepos  = new Vector3(curPosition.x, curPosition.y, 15);
        transform.position = Movepos;
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
        // The branches key on the GameObject's exact name. Renaming "Injection" or "Bandge" in the
        // scene silently turns them off.
        if (gameObject.transform.name == "Injection")
        {
            
            ExampleManagerLevel3.sharedManager.InjectionHint.SetActive(false);
            ExampleManagerLevel3.sharedManager.InjectionTextHint.SetActive(false);

            // OnClickInjectionManager destroys leftInjectionMouthHint, and a destroyed Unity
            // object compares equal to null, so this check skips it afterwards.
            if (ExampleManagerLevel3.sharedManager.leftInjectionMouthHint != null)
            {
                ExampleManagerLevel3.sharedManager.leftInjectionMouthHint.SetActive(true);
            }

            if (ExampleManagerLevel3.sharedManager.rightInjectionMouthHint != null)
            {
                ExampleManagerLevel3.sharedManager.rightInjectionMouthHint.SetActive(true);
            }

        
        } else if (gameObject.transform.name == "Bandge")
        {

            ExampleManagerLevel3.sharedManager.BandegeHint.SetActive(false);
            ExampleManagerLevel3.sharedManager.BandegeTextHint.SetActive(false);


            // Strict test that the bandage's x and y lie inside the rectangle with BandegeBL at
            // the bottom-left and BandegeTR at the top-right. z is ignored.
            if (gameObject.transform.position.x > ExampleManagerLevel3.sharedManager.BandegeBL.transform.position.x &&
                gameObject.transform.position.y > ExampleManagerLevel3.sharedManager.BandegeBL.transform.position.y &&
                gameObject.transform.position.x < ExampleManagerLevel3.sharedManager.BandegeTR.transform.position.x &&
                gameObject.transform.position.y < ExampleManagerLevel3.sharedManager.BandegeTR.transform.position.y
                )
            {

                // A zero-length tween snaps the bandage straight to its fixed dressing position.
                gameObject.transform.DOLocalMove(new Vector3(4.374262f, -2.343019f, 2), 0f);
                // Removing this component ends dragging for the bandage, so it keeps the snapped
                // position instead of being dragged or returned again.
                Destroy(gameObject.GetComponent<DragLevelThree>());
                GameObject.Find("GameOverCanvas/Panel").GetComponent<DOTweenAnimation>().DOPlay();
                SoundManager.instance.PlaySingle(SoundManager.instance.ButtonPressMusic);

            }
      
        } 
    }
    void OnMouseUp()
    {
        Cursor.visible = true;

        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }

        // Undoes the drag-time hint changes and tweens the injection home over 0.5 s. DOLocalMove
        // means oldPosInjection must be a local position.
        if(gameObject.transform.name == "Injection"){

            ExampleManagerLevel3.sharedManager.InjectionHint.SetActive(true);

            if (ExampleManagerLevel3.sharedManager.leftInjectionMouthHint != null)
            {
                ExampleManagerLevel3.sharedManager.leftInjectionMouthHint.SetActive(false);
            }

            if (ExampleManagerLevel3.sharedManager.rightInjectionMouthHint != null)
            {
                ExampleManagerLevel3.sharedManager.rightInjectionMouthHint.SetActive(false);
            }

            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosInjection, 0.5f);


        } else if(gameObject.transform.name == "Bandge")
        {
            ExampleManagerLevel3.sharedManager.BandegeHint.SetActive(true);
            // Local-space return as well, so oldPosBandege is a local position.
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosBandege, 0.5f);
        }


    }

}
