/*
 * Provides a public entry point named for a dropper animation's completion.
 */
using DG.Tweening;
using UnityEngine;

public class LevelThreeOnCompleteManager : MonoBehaviour
{

    public void DropperAnimComplete()
    {
        

    }
    
}
