/*
 * Turns a loaded color record into a shader-ready color and combines it with a parent's combined
 * color, so tinting builds up through a hierarchy. LoadFromColorTransform copies the record into
 * color and concatColor. Concat then rescales each channel and mixes it with parent.concatColor,
 * so the parent's Concat must run first. Loading, Dispose and SetAlpha set alphaDirty, and no
 * method here clears it.
 */
using UnityEngine;

[System.Serializable]
public class ColorTransform
{
    public float redOffset;
    public float redMultiplier;
    public float greenOffset;
    public float greenMultiplier;
    public float blueOffset;
    public float blueMultiplier;
    public float alphaOffset;
    public float alphaMultiplier;
    public bool mustUpdateColor;
    public Color color;
    public Color colorForShader;
    public Color concatColor;
    public bool alphaDirty;
    
    public ColorTransform()
    {
        alphaOffset = 1;
        alphaMultiplier = 1;
        color = new Color(0.5f, 0.5f, 0.5f, 1);
        colorForShader = new Color(0.5f, 0.5f, 0.5f, 1);
        concatColor = new Color(0.5f, 0.5f, 0.5f, 1);
    }
    
    public virtual void MetaColorTransform()
    {
    }
    
    /// <summary>
    /// Rewrites colorForShader and concatColor on every call and returns a copy of concatColor,
    /// because Color is a struct.
    /// </summary>
    public virtual Color Concat(ColorTransform parent)
    {
        colorForShader.r = convertToShaderChannel(color.r);
        colorForShader.g = convertToShaderChannel(color.g);
        colorForShader.b = convertToShaderChannel(color.b);
        colorForShader.a = color.a;
        concatColor.r = this.concatColorValue(colorForShader.r, parent.concatColor.r);
        concatColor.g = this.concatColorValue(colorForShader.g, parent.concatColor.g);
        concatColor.b = this.concatColorValue(colorForShader.b, parent.concatColor.b);
        concatColor.a = colorForShader.a * parent.concatColor.a;
        return concatColor;
    }
    
    private float concatColorValue(float a, float b)
    {
        // 0.5 is the neutral value. With b = 0.5 the result is (a + 0.5) * 1 - 0.5 = a, and a = b
        // = 1.5 gives 2 * 2 - 0.5 = 3.5.
        return (a + 0.5f) * (b + 0.5f) - 0.5f;
    }
    
    public virtual void LoadFromColorTransform(MetaColorTransform metaColor)
    {
        color.r = metaColor.r;
        color.g = metaColor.g;
        color.b = metaColor.b;
        // Alpha comes from metaColor.alpha, not metaColor.a. concatColor holds the unconverted
        // values until the next Concat.
        color.a = metaColor.alpha;
        concatColor.r = color.r;
        concatColor.g = color.g;
        concatColor.b = color.b;
        concatColor.a = color.a;
        alphaDirty = true;
    }
    
    public static float convertToShaderChannel(float n)
    {
        // Centres offsets on 0.5: 0 gives 0.5, 255 gives 1.5 and -255 gives -0.5.
        return n / 255f + 0.5f;
    }
    
    public virtual void LoadFromString(string s)
    {
        if (s == null)
        {
            Dispose();
        }
    }
    
    public virtual void Dispose()
    {
        color.r = color.g = color.b = 0;
        color.a = 1;
        alphaDirty = true;
    }
    
    public virtual void SetAlpha(float n)
    {
        color.a = n;
        alphaDirty = true;
    }
}
