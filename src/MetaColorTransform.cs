/// <summary>
/// Color values for ColorTransform, which reads r, g, b and alpha (default 1).
/// </summary>
[System.Serializable]
public class MetaColorTransform
{
    public float r;
    public float g;
    public float b;
    public float a;
    public float alpha;
    
    public MetaColorTransform()
    {
        alpha = 1;
    }
}
