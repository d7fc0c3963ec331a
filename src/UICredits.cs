/*
 * Credits panel that blocks mouse input and closes with a click sound when the close button inside
 * its back clip is pressed.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class UICredits : UIOpenClose
{
    public UICredits() : base(AnimationFactory.ID_UI_CREDITS, 15, 28)
    {
        base.registerClick(closeBtn, onBack);
        base.blockMouseInput();
    }

    private void onBack()
    {
      close();
      SfxFactory.onClickSound();
    }

    public virtual MovieClip back
    {
        get
        {
            return visual.getChildByName("back") as MovieClip;
        }
    }

    public virtual MovieClip closeBtn
    {
        get
        {
            return back.getChildByName("closeBtn") as MovieClip;
        }
    }
}
