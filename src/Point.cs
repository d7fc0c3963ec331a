/// <summary>
/// Mutable 2D point; add and clone return new instances and leave the receiver unchanged.
/// </summary>
[System.Serializable]
public class Point
{
    public float x;
    public float y;
    
    public Point()
    {
        x = 0;
        y = 0;
    }
    
    public Point(float pX, float pY)
    {
        x = pX;
        y = pY;
    }
    
    public virtual Point add(Point p)
    {
        return new Point(p.x + x, p.y + y);
    }
    
    public virtual Point clone()
    {
        return new Point(x, y);
    }
    
    public virtual float length
    {
        get
        {
            return Math.sqrt(x * x + y * y);
        }
    }
    
    /// <summary>
    /// Rescales the point to length thickness: (3, 4) with thickness 2 becomes (1.2, 1.6). A zero
    /// vector stays (0, 0), and so does any result flagged as NaN or infinite, such as one from an
    /// infinite component.
    /// </summary>
    public virtual void normalize(int thickness)
    {
        float t = length;
        if (length == 0)
        {
            x = 0;
            y = 0;
        }
        else
        {
            x /= t;
            y /= t;
            x *= thickness;
            y *= thickness;
            if (FlashUtils.myIsNan(x) || FlashUtils.myIsNan(y) || !FlashUtils.myIsFinite(x) || !FlashUtils.myIsFinite(y))
            {
                x = 0;
                y = 0;
            }
        }
    }
}
