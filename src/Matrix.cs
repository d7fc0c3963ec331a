/// <summary>
/// Mutable 2D affine matrix that starts as identity. translate adds to tx and ty, and scale
/// multiplies only a and d, leaving b and c unchanged.
/// </summary>
[System.Serializable]
public class Matrix
{
    public float a;
    public float b;
    public float c;
    public float d;
    public float tx;
    public float ty;
    
    public Matrix()
    {
        a = 1;
        d = 1;
    }
    
    public virtual void translate(float x, float y)
    {
        tx += x;
        ty += y;
    }
    
    public virtual void scale(float x, float y)
    {
        a *= x;
        d *= y;
    }
    
    public virtual void rotate(float rot)
    {
    }
    
    public virtual void concat(Matrix m)
    {
    }
}
