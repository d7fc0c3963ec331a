/*
 * Opens the cinematic bar animation as an open/close panel at 15 fps.
 */
using System;
using UnityEngine;

[Serializable]
public class UICinematicBar : UIOpenClose
{
    public UICinematicBar() : base(AnimationFactory.ID_UI_CINEMATIC, 15, 30)
    {
        renderComponent.animView.fps = 15;
    }
}
