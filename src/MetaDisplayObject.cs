/// <summary>
/// Plain data records for display objects, movie clips and their frames, with -1 and empty strings
/// meaning "not set". The kind of object follows from which fields are set: a prefab id makes a
/// shape, a font name makes a text field and an empty name marks a null entry. A MetaMovieClip maps
/// 1-based frame numbers through frameToMetaId to shared frame records, and each frame record holds
/// its child records.
/// </summary>
[System.Serializable]
public class MetaDisplayObject
{
    public string name;
    public string theClassName;
    public int theClassId;
    public Meta2DTransform transform;
    public bool isButton;
    public bool isAnimAsset;
    public int metaFlaId;
    public int prefabId;
    public string prefabName;
    public int packedSpriteframe;
    public int width;
    public int height;
    public string text;
    public int textSize;
    public int textId;
    public string textAlign;
    public string fontName;
    public float r;
    public float g;
    public float b;
    public int anchorX;
    public int anchorY;
    
    public MetaDisplayObject()
    {
        name = string.Empty;
        theClassName = string.Empty;
        theClassId = -1;
        metaFlaId = -1;
        prefabId = -1;
        prefabName = string.Empty;
        text = string.Empty;
        textSize = 12;
        textId = -1;
        textAlign = "l";
        fontName = string.Empty;
    }
    
    public virtual bool isShape()
    {
        return !(prefabId == -1);
    }
    
    public virtual bool isTextField()
    {
        return !(fontName == string.Empty);
    }
    
    public virtual bool isNull
    {
        get
        {
            return name == string.Empty;
        }
    }
}
[System.Serializable]
public class MetaDisplayObjectContainer : MetaDisplayObject
{
    public int maxDisplayObjects;
}
[System.Serializable]
public class MetaMovieClip : MetaDisplayObjectContainer
{
    public MetaMovieClipFrame[] metaMovieClipFrames;
    public int[] frameToMetaId;
    public bool[] stopOnEnter;
    public string[] frameLabels;
    public int[] frameLabelsId;
    public virtual bool HasFrameLabel(string str)
    {
        if (frameLabels == null)
        {
            return false;
        }
        for (int i = 0; i < frameLabels.Length; i++)
        {
            if (frameLabels[i] == str)
            {
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// frameLabels and frameLabelsId are parallel arrays. The first matching label wins, and a
    /// missing label or a null frameLabels gives frame 1.
    /// </summary>
    public virtual int GetFrame(string str)
    {
        if (frameLabels == null)
        {
            return 1;
        }
        for (int i = 0; i < frameLabels.Length; i++)
        {
            if (frameLabels[i] == str)
            {
                return frameLabelsId[i];
            }
        }
        return 1;
    }
    
    public virtual MetaMovieClipFrame GetMetaFrame(int i)
    {
        // Frame numbers start at 1. For example, frameToMetaId = {0, 0, 1} makes frames 1 and 2
        // share metaMovieClipFrames[0] and frame 3 use [1]. Frame 0 or a number above numFrames
        // throws an index exception.
        return metaMovieClipFrames[frameToMetaId[(i - 1)]];
    }
    
    public virtual int numFrames
    {
        get
        {
            return frameToMetaId.Length;
        }
    }
}
[System.Serializable]
public class MetaMovieClipFrame
{
    public MetaDisplayObject[] metaDisplayObjects;
    public MetaRectangle bounds;
    
    public MetaMovieClipFrame()
    {
        bounds = new MetaRectangle();
    }
    
    public virtual MetaDisplayObject GetChildByName(string name)
    {
        // Null slots are skipped and the first child with the name wins. metaDisplayObjects itself
        // must not be null.
        for (int i = 0; i < metaDisplayObjects.Length; i++)
        {
            MetaDisplayObject mdo = metaDisplayObjects[i];
            if (mdo != null && mdo.name == name)
            {
                return mdo;
            }
        }
        return null;
    }
}
[System.Serializable]
public class MetaRectangle
{
    public float x;
    public float y;
    public float width;
    public float height;
    
    public MetaRectangle()
    {
    }
}
