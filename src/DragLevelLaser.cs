using DG.Tweening;
using UnityEngine;

/// <summary>
/// Lets a laser follow the mouse. Pressing a laser picks it by its name ("Yellow", "Red" or
/// "Blue"), which LaserCollider reads; releasing it sends it back to its rest position.
/// </summary>

[RequireComponent(typeof(BoxCollider))]

public class DragLevelLaser : MonoBehaviour
{
    private Vector3 offset;


    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
        Cursor.visible = true;
        GameManager.Instance.currentLaserPicked = gameObject.transform.name;
    }
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        Vector3 Movepos  = new Vector3(curPosition.x, curPosition.y, 15);
        transform.position = Movepos;
        // Only the yellow laser has hints.
        if (gameObject.transform.name == "Yellow")
        {
            ExampleManagerLaser.sharedManager.YellowHint.SetActive(false);
            ExampleManagerLaser.sharedManager.YellowTextHint.SetActive(false);
            ExampleManagerLaser.sharedManager.YellowMouthHint.SetActive(true);
        }
    }
    void OnMouseUp()
    {
        Cursor.visible = true;

        if (gameObject.transform.name == "Yellow")
        {
            ExampleManagerLaser.sharedManager.YellowHint.SetActive(true);
            ExampleManagerLaser.sharedManager.YellowMouthHint.SetActive(false);
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosYellowLeser, 0.5f);
        }
        else if (gameObject.transform.name == "Red")
        {
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosRedLaser, 0.5f);
        }
        else if (gameObject.transform.name == "Blue")
        {
            gameObject.transform.DOLocalMove(GameManager.Instance.oldPosBlueLaser, 0.5f);
        }
    }
}
