/*
 * Makes a level-two tool follow the mouse, with behaviour picked by the object's name (Brush, Clip
 * or Cotton). Press records the object-to-cursor offset. Drag moves the object at fixed depth,
 * raises the move event, and updates hints in ExampleManagerLevel2.sharedManager. It also plays or
 * pauses a DOTween animation depending on where the tool is. Release undoes the drag-time visual
 * changes and tweens the tool back to a start position stored on GameManager.
 * LevelTwoOnCompleteManager removes this component when a stage ends and adds it to the next tool.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Simple example attaching this script to a gameObject will make it able to follow the mouse.
/// </summary>

[RequireComponent(typeof(BoxCollider))]

public class DragLevelTwo : MonoBehaviour
{
    /// <summary>
    /// Optional listeners, raised only when attached. The move event fires after the position
    /// update.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;


    void OnMouseDown()
    {
        // Offset between the object and the cursor's world point. Adding it back while dragging
        // keeps the original grab point under the cursor.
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
        // z is forced to 15 so the tool stays at one depth.
        Vector3 Movepos  = new Vector3(curPosition.x, curPosition.y, 15);
        transform.position = Movepos;
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
        // While dragging, the brush hides its own collider and renderer and shows its first child
        // instead. The hit test below uses that child's position, so the child must exist at index
        // 0 with both components.
        if (gameObject.transform.name == "Brush")
        {
            gameObject.GetComponent<Collider>().enabled = false;
            gameObject.GetComponent<MeshRenderer>().enabled = false;
            gameObject.transform.GetChild(0).GetComponent<Collider>().enabled = true;
            gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = true;
            ExampleManagerLevel2.sharedManager.BrushMouthHint.GetComponent<MeshRenderer>().enabled = true;

            ExampleManagerLevel2.sharedManager.BrushHint.SetActive(false);
            ExampleManagerLevel2.sharedManager.BrushTextHint.SetActive(false);
            ExampleManagerLevel2.sharedManager.BrushMouthHint.SetActive(true);

            // Found by name on every drag frame. A scene object named RedGermBrush with a
            // DOTweenAnimation is required.
            DOTweenAnimation doTween = GameObject.Find("RedGermBrush").GetComponent<DOTweenAnimation>();

            // Strict inside-rectangle test from BrushBL (bottom-left) to BrushTR (top-right) on x
            // and y only. Inside, the scrubbing sound plays and the fade tween plays. Outside,
            // music stops and the tween pauses, so the fade only advances while the brush tip
            // stays over the area.
            if (gameObject.transform.GetChild(0).position.x > ExampleManagerLevel2.sharedManager.BrushBL.transform.position.x &&
                gameObject.transform.GetChild(0).position.y > ExampleManagerLevel2.sharedManager.BrushBL.transform.position.y &&
                gameObject.transform.GetChild(0).position.x < ExampleManagerLevel2.sharedManager.BrushTR.transform.position.x &&
                gameObject.transform.GetChild(0).position.y < ExampleManagerLevel2.sharedManager.BrushTR.transform.position.y  )
            {
                SoundManager.instance.PlaySingleAtEnd(SoundManager.instance.SandSctrechMusic);
                doTween.DOPlayById("RedGermBrushFading");
            }
            else
            {
                SoundManager.instance.StopPlayingMusicWithVolume();
                doTween.DOPause();
            }
            
        } else if (gameObject.transform.name == "Clip")
        {
            
            ExampleManagerLevel2.sharedManager.ClipHint.SetActive(false);
            ExampleManagerLevel2.sharedManager.ClipTextHint.SetActive(false);

            // Null checks let this run when either clip mouth hint is unassigned or already
            // destroyed, since destroyed Unity objects compare equal to null.
            if (ExampleManagerLevel2.sharedManager.leftClipMouthHint != null)
            {
                ExampleManagerLevel2.sharedManager.leftClipMouthHint.SetActive(true);
            }

            if (ExampleManagerLevel2.sharedManager.rightClipMouthHint != null)
            {
                ExampleManagerLevel2.sharedManager.rightClipMouthHint.SetActive(true);
            }

            DOTweenAnimation doTween = GameObject.Find("TrayForClip").GetComponent<DOTweenAnimation>();
            // Replayed on every drag frame while the clip moves, not just once.
            doTween.DOPlayById("TrayAppear");
        } else if (gameObject.transform.name == "Cotton")
        {
            ExampleManagerLevel2.sharedManager.CottonHint.SetActive(false);
            ExampleManagerLevel2.sharedManager.CottonTextHint.SetActive(false);
            ExampleManagerLevel2.sharedManager.CottonMouthHint.SetActive(true);

            DOTweenAnimation doTween = GameObject.Find("LightRedGerm").GetComponent<DOTweenAnimation>();
     

            // Unlike the brush, the cotton is tested by its own position against CottonBL and
            // CottonTR. Leaving the rectangle pauses the germ fade.
            if (gameObject.transform.position.x > ExampleManagerLevel2.sharedManager.CottonBL.transform.position.x &&
                gameObject.transform.position.y > ExampleManagerLevel2.sharedManager.CottonBL.transform.position.y &&
                gameObject.transform.position.x < ExampleManagerLevel2.sharedManager.CottonTR.transform.position.x &&
                gameObject.transform.position.y < ExampleManagerLevel2.sharedManager.CottonTR.transform.position.y)
            {
                doTween.DOPlayById("FadeOutLightRedGerm");
            }
            else
            {
                doTween.DOPause();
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

        // Reverses the drag-time swap: the parent brush is visible and clickable again and the
        // child is hidden, before the brush tweens home.
        if(gameObject.transform.name == "Brush"){

            DOTweenAnimation doTween = GameObject.Find("RedGermBrush").GetComponent<DOTweenAnimation>();
            doTween.DOPause();

            gameObject.GetComponent<Collider>().enabled = true;
            gameObject.GetComponent<MeshRenderer>().enabled = true;
            gameObject.transform.GetChild(0).GetComponent<Collider>().enabled = false;
            gameObject.transform.GetChild(0).GetComponent<MeshRenderer>().enabled = false;

            ExampleManagerLevel2.sharedManager.BrushHint.SetActive(true);
            ExampleManagerLevel2.sharedManager.BrushMouthHint.SetActive(false);

            // The brush returns in local space, so oldPosBrush is a local position.
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosBrush, 0.5f);


        } else if(gameObject.transform.name == "Clip")
        {
            ExampleManagerLevel2.sharedManager.ClipHint.SetActive(true);
            if(ExampleManagerLevel2.sharedManager.leftClipMouthHint != null)
            {
                ExampleManagerLevel2.sharedManager.leftClipMouthHint.SetActive(false);
            }

            if (ExampleManagerLevel2.sharedManager.rightClipMouthHint != null)
            {
                ExampleManagerLevel2.sharedManager.rightClipMouthHint.SetActive(false);
            }

            // Clip and cotton return with DOMove, in world space, so oldPosClip and oldPosCotton
            // must be world positions, unlike oldPosBrush.
            gameObject.transform.DOMove(GameManager.Instance.oldPosClip, 0.5f);
        } else if (gameObject.transform.name == "Cotton")
        {
            ExampleManagerLevel2.sharedManager.CottonHint.SetActive(true);
            ExampleManagerLevel2.sharedManager.CottonMouthHint.SetActive(false);
            gameObject.transform.DOMove(GameManager.Instance.oldPosCotton, 0.5f);
        }
    }
}
