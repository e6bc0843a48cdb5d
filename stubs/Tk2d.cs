// Stand-in for 2D Toolkit (tk2d): sprites by name from their collection, the sprite animator and
// the button; nothing is drawn.
using UnityEngine;

public class tk2dSpriteCollectionData : Object
{
    public string[] spriteNames = new string[0];
}

public class tk2dSprite : MonoBehaviour
{
    public tk2dSpriteCollectionData Collection;
    public int spriteId;

    public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }

    /// <summary>The sprite's index in the collection, or -1.</summary>
    public int GetSpriteIdByName(string name) { return System.Array.IndexOf(Collection.spriteNames, name); }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public string currentClip;
    public bool Playing { get; private set; }

    public void Play() { Playing = true; }

    public void Play(string name)
    {
        currentClip = name;
        Playing = true;
    }

    public void StopAndResetFrame() { Playing = false; }
}

/// <summary>A click on the object, while the button is enabled, sends messageName to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";

    void OnMouseUp()
    {
        if (enabled && targetObject != null) targetObject.SendMessage(messageName);
    }
}
