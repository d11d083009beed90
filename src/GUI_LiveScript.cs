/*
 * Shows the lives image by copying livesTexture onto the attached GUITexture.
 */
using System;
using UnityEngine;

[Serializable]
public partial class GUI_LiveScript : MonoBehaviour
{
    public Texture2D livesTexture;

    public void Update()
    {
        // Reassigned every frame, so swapping livesTexture changes the display on the next Update.
        guiTexture.texture = livesTexture;
    }
    public void Main() {}
}
