/*
 * Counts clicks on the injection against the left red germ. The first click shrinks the germ to
 * half and shows the filled syringe sprite. The second removes the germ and its hint, disables the
 * button and tweens the injection home. Once home, the bandage stage is unlocked. Further clicks
 * only play the sound and raise the counter.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class OnClickInjectionManager : MonoBehaviour
{

    private int leftClickRecord;
    private int rightClickRecord;

    public void OnClickInjectionLeftRedGerm()
    {
        SoundManager.instance.PlaySingle(SoundManager.instance.InjectionMusic);
  
        // Example: leftClickRecord 0 takes this branch and becomes 1, so the next click takes the
        // else-if. From 2 on neither branch runs.
        if (leftClickRecord == 0)
        {
            ExampleManagerLevel3.sharedManager.leftTransparentRedGerm.transform.DOScale(new Vector3(0.5f, 0.5f, 0.5f), 0.1f);
           
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dSprite>().GetSpriteIdByName("injectionfilling"));
        }
        else if (leftClickRecord == 1)
        {
            ExampleManagerLevel3.sharedManager.leftTransparentRedGerm.transform.DOScale(new Vector3(0f, 0f, 0f), 0.1f);
            Destroy(ExampleManagerLevel3.sharedManager.leftInjectionMouthHint);
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dButton>().enabled = false;

            // OnComplete runs after the 0.5 s return tween, so the bandage only becomes draggable
            // once the injection is back.
            ExampleManagerLevel3.sharedManager.Injection.transform.DOLocalMove(GameManager.Instance.oldPosInjection, 0.5f).OnComplete(() =>
            {
                AddDragLevelFourGermSucker();
            });
            ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dSprite>().SetSprite(ExampleManagerLevel3.sharedManager.Injection.GetComponent<tk2dSprite>().GetSpriteIdByName("injaction"));
        }
        leftClickRecord++;
    }



    /// <summary>
    /// The bandage gets a DragLevelThree, whose bandage branch only runs while the object is named
    /// "Bandge". Its hints are shown and the MagicCubeClip lock button becomes clickable.
    /// </summary>
    public void AddDragLevelFourGermSucker()
    {
        ExampleManagerLevel3.sharedManager.Bandege.AddComponent<DragLevelThree>();
        ExampleManagerLevel3.sharedManager.BandegeHint.SetActive(true);
        ExampleManagerLevel3.sharedManager.BandegeTextHint.SetActive(true);
        GameObject.Find("MagicCubeClip/LockedCanvas/Panel/Button").GetComponent<Button>().interactable = true;

    }



}
