// Stand-in for the 2D Toolkit (tk2d) sprite and button kit: a sprite keeps its colour and the frame
// it shows out of the sprite names its host gives it; a button sends its message to its target
// object when it is pressed and released while enabled. Nothing is drawn.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);

    /// <summary>The frames of the sprite's collection, by name; set by the host.</summary>
    public string[] spriteNames = new string[0];

    public int spriteId;

    public void SetSprite(int newSpriteId)
    {
        spriteId = newSpriteId;
    }

    /// <summary>The frame of that name; an unknown name gives frame 0.</summary>
    public int GetSpriteIdByName(string name)
    {
        return Math.Max(0, Array.IndexOf(spriteNames, name));
    }
}

public class tk2dButton : MonoBehaviour
{
    /// <summary>The object that gets the message, and the message's name; set by the host.</summary>
    public GameObject targetObject;
    public string messageName;

    bool pressed;

    void OnMouseDown()
    {
        pressed = true;
    }

    void OnMouseUp()
    {
        if (pressed && enabled)
        {
            targetObject.SendMessage(messageName);
        }
        pressed = false;
    }
}
