/*
 * When the injection's trigger touches RedGermLeft, dragging ends and the injection snaps to a
 * fixed local position. Its tk2dButton is then enabled so clicks reach
 * OnClickInjectionManager.OnClickInjectionLeftRedGerm.
 */
using DG.Tweening;
using UnityEngine;

public class InjectionCollider : MonoBehaviour
{

    private bool isKanteeOnePicked;
    private bool isKanteeTwoPicked;
    private int clipTaskCompleted;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "RedGermLeft")
        {
            Destroy(ExampleManagerLevel3.sharedManager.Injection.GetComponent<DragLevelThree>());
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().enabled = true;
            // The message name must match the OnClickInjectionManager method exactly for clicks to
            // reach it.
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().messageName = "OnClickInjectionLeftRedGerm";
            ExampleManagerLevel3.sharedManager.Injection.transform.DOLocalMove(new Vector3(1.2f, -6.4f, 2), 0f);

        }
    }


    void OnClipTaskCompleted()
    {
       

    }

}
