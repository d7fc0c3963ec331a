/*
 * A display object that shows text described by a MetaDisplayObject record. LoadFromMeta sets the
 * font, text, color, size, alignment offset and hit area, and marks the text dirty.
 * LanguageChanged switches the font and drops the cached prefab and metaGo so that the text is
 * built again. Setting text marks it dirty only when the value changes and mirrors the value into
 * a sibling field named with a _drop suffix. Width and height come from metaDisplayObject and read
 * 0 when it is null.
 */
using System;
using UnityEngine;

[System.Serializable]
public class TextField : DisplayObject
{
    public uint textColor;
    public bool multiline;
    public string fontName;
    public string fontNameUsed;
    private string _text;
    public int textId;
    public UnityEngine.Color color;
    public float size;
    public float maxScrollV;
    public float maxScrollH;
    public bool selectable;
    public string autoSize;
    public bool background;
    public uint backgroundColor;
    public string type;
    public bool isDynamic;
    public string align;
    public int xOffset;
    public int yOffset;
    public bool textDirty;
    public string prefabName;
    public int prefabId;
    public bool centerInY;
    private TextFormat _textFormat;
    public bool textColorUsed;
    private bool hasDropShadow;
    private bool hasCheckedForDropShadow;
    public TextField myDropShadow;
    public bool isADropShadow;
    public TextField myMainTxtField;
    
    public TextField() : 
            base()
    {
        this.color = new UnityEngine.Color();
        this.textDirty = true;
        this.prefabName = string.Empty;
        this.prefabId = -1;
        this._textFormat = new TextFormat();
    }
    
    public override void LoadFromMeta(MetaDisplayObject m)
    {
        base.LoadFromMeta(m);
        this.hasDropShadow = false;
        this.hasCheckedForDropShadow = false;
        this.myDropShadow = null;
        this.myMainTxtField = null;
        this.isADropShadow = false;
        // Font names are stored lower-cased; m.fontName must not be null, or ToLower throws.
        this.fontName = m.fontName.ToLower();
        this.fontNameUsed = fontName;
        this.textId = m.textId;
        // A textId other than -1 takes the string from TextFactory and ignores m.text.
        if (textId != -1)
        {
            _text = TextFactory.getinstance().GetMsg(textId);
        }
        else
        {
            _text = m.text;
        }
        // Color indices 0 to 3 are r, g, b and a; alpha is set to 1 here.
        this.color[0] = m.r;
        this.color[1] = m.g;
        this.color[2] = m.b;
        this.color[3] = 1;
        this.size = m.textSize;
        this.textColorUsed = false;
        this.textDirty = true;
        this.isDynamic = false;
        this.align = m.textAlign;
        this.prefabName = string.Empty;
        this.prefabId = -1;
        hitArea.width = m.width;
        hitArea.height = m.height;
        this.textDirty = true;
        // xOffset comes from the width getter: width 200 gives 0 for l, 100 for c and 200 for r.
        // Any other align value leaves xOffset unchanged.
        if (this.align == "l")
        {
            this.xOffset = 0;
        }
        else if (this.align == "c")
        {
            this.xOffset = (int) (this.width * 0.5f);
        }
        else if (this.align == "r")
        {
            this.xOffset = (int) this.width;
        }
    }
    
    public override void onEnterFrame()
    {
    }
    
    public virtual void LanguageChanged()
    {
        if (TextFactory.getinstance().language.useSystemFont)
        {
            this.fontNameUsed = TextFactory.getinstance().language.fontUsed;
        }
        else
        {
            this.fontNameUsed = fontName;
        }
        this.prefabName = string.Empty;
        this.prefabId = -1;
        this.textDirty = true;
        // Clears the back-reference before dropping metaGo, so the old object no longer points at
        // this field.
        if (this.hasMetaGo)
        {
            this.metaGo.displayObject = null;
        }
        this.metaGo = null;
        this.hasMetaGo = false;
    }
    
    /// <summary>
    /// Reads the message again on every call when textId is set, whereas the text getter returns
    /// the stored string.
    /// </summary>
    public virtual string GetText()
    {
        if (textId != -1)
        {
            _text = TextFactory.getinstance().GetMsg(textId);
        }
        return _text;
    }
    
    public virtual TextFormat getTextFormat()
    {
        return _textFormat;
    }
    
    public virtual void setTextFormat(TextFormat tf)
    {
    }
    
    public virtual string text
    {
        get
        {
            return _text;
        }
        set
        {
            // Once dirty, the flag stays true here even if the old value is set back.
            this.textDirty = this.textDirty || _text != value;
            _text = value;
            // The sibling lookup runs only on the first assignment, so if there is no parent at
            // that point, no shadow is linked later. The sibling must be a TextField, or the cast
            // throws.
            if (!(hasCheckedForDropShadow))
            {
                hasCheckedForDropShadow = true;
                if (parent != null)
                {
                    myDropShadow = (TextField) (parent.getChildByName(name + "_drop"));
                    if (myDropShadow != null)
                    {
                        myDropShadow.isADropShadow = true;
                        // Setting the shadow's text runs this same setter on it, so the shadow
                        // also looks once for its own _drop sibling.
                        myDropShadow.text = value;
                        myDropShadow.myMainTxtField = this;
                        hasDropShadow = true;
                    }
                }
            }
            else
            {
                if (hasDropShadow)
                {
                    myDropShadow.text = value;
                }
            }
        }
    }
    
    public override float width
    {
        get
        {
            if (base.metaDisplayObject == null)
            {
                return 0;
            }
            return base.metaDisplayObject.width;
        }
        set
        {
            if (base.metaDisplayObject == null)
            {
                return;
            }
            // Truncates toward zero and writes into the shared record object.
            base.metaDisplayObject.width = (int) value;
        }
    }
    
    public override float height
    {
        get
        {
            if (base.metaDisplayObject == null)
            {
                return 0;
            }
            return base.metaDisplayObject.height;
        }
    }
    
    public virtual float textHeight
    {
        get
        {
            if (base.metaDisplayObject == null)
            {
                return 0;
            }
            return base.metaDisplayObject.height;
        }
    }
    
    public override bool isTextField
    {
        get
        {
            return true;
        }
    }
}
[System.Serializable]
public class TextFormat
{
    public float size;
    public string font;
    public bool bold;
    public bool italic;
    public TextFormat() : 
            base()
    {
    }
}
