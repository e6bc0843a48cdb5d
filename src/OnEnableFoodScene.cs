/*
 * MonoBehaviour that hooks Unity's OnEnable callback, run each time its object becomes active.
 */
using UnityEngine;

public class OnEnableFoodScene : MonoBehaviour {

    void OnEnable()
    {
    }

   
}
