/*
 * Runs a two-item pick-and-drop task through 2D trigger contacts: touching KantaLeft or KantaRight
 * destroys that object and marks it carried, and touching TrayForClip puts the carried item on the
 * tray. The two bools allow only one carried item at a time, and clipTaskCompleted counts the
 * drops. The second drop calls OnClipTaskCompleted, which ends this stage and enables the
 * injection drag through ExampleManagerLevel3.
 */
using DG.Tweening;
using UnityEngine;

public class ClipCollider : MonoBehaviour {
    /// <summary>
    /// Set while the left item is carried and cleared when it is dropped on the tray; while set,
    /// the right item cannot be picked.
    /// </summary>
    bool isKanteeOnePicked;
    bool isKanteeTwoPicked;
    /// <summary>
    /// Counts drops on the tray; reaching exactly 2 triggers OnClipTaskCompleted.
    /// </summary>
    int clipTaskCompleted;

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "KantaLeft")
        {
            // Refuses the pickup while the other item is carried, so the left object stays in
            // place for a later contact.
            if (isKanteeTwoPicked)
            {
                return;
            }
            isKanteeOnePicked = true;
            Destroy(other.gameObject);

            Destroy(ExampleManagerLevel2.sharedManager.leftClipMouthHint);

            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            // The sprite id is looked up through this object's tk2dSprite and then applied to the
            // shared Clip sprite, switching it to its closed look.
            ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker.close"));
        }

        else if (other.name == "KantaRight")
        {
            if (isKanteeOnePicked)
            {
                return;
            }
            Destroy(other.gameObject);

            Destroy(ExampleManagerLevel2.sharedManager.rightClipMouthHint);

            isKanteeTwoPicked = true;
            SoundManager.instance.PlaySingle(SoundManager.instance.PlunkMusic);
            ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker.close"));
        }

        else if (other.name == "TrayForClip")
        {
            // Left is checked first, but because the pickups exclude each other at most one flag
            // can be set here; with neither set, touching the tray does nothing.
            if (isKanteeOnePicked)
            {
                GameObject.Find("TrayKantee1").GetComponent<MeshRenderer>().enabled = true;
                isKanteeOnePicked = false;
                ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
                clipTaskCompleted++;
                // Example: the counter goes 1 on the first drop and 2 on the second, so completion
                // fires only on the second drop.
                if (clipTaskCompleted == 2)
                {
                    OnClipTaskCompleted();
                }
            }

            else if (isKanteeTwoPicked)
            {
                GameObject.Find("TrayKantee2").GetComponent<MeshRenderer>().enabled = true;
                isKanteeTwoPicked = false;
                ExampleManagerLevel2.sharedManager.Clip.GetComponent<tk2dSprite>().SetSprite(this.gameObject.GetComponent<tk2dSprite>().GetSpriteIdByName("pin-piker"));
                clipTaskCompleted++;
                if (clipTaskCompleted == 2)
                {
                    OnClipTaskCompleted();
                }
            }
        }
    }

    private void OnClipTaskCompleted()
    {
        // Removes the DragLevelTwo component from Clip, then tweens Clip back to
        // GameManager.Instance.oldPosClip over 0.5 seconds.
        Destroy(ExampleManagerLevel2.sharedManager.Clip.GetComponent<DragLevelTwo>());
        ExampleManagerLevel2.sharedManager.Clip.transform.DOMove(GameManager.Instance.oldPosClip, 0.5f);


        DOTweenAnimation TrayAnimation = GameObject.Find("TrayForClip").GetComponent<DOTweenAnimation>();
        TrayAnimation.DOPlayById("TrayDisapear");

        // Hands control to the next stage: the injection gets a DragLevelThree component and its
        // hint objects are shown.
        ExampleManagerLevel3.sharedManager.Injection.AddComponent<DragLevelThree>();

        ExampleManagerLevel3.sharedManager.InjectionHint.SetActive(true);
        ExampleManagerLevel3.sharedManager.InjectionTextHint.SetActive(true);

    }
}
