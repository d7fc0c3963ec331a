/// <summary>
/// Axis-aligned rectangle stored as an origin and a size, with right and bottom derived from them.
/// </summary>
[System.Serializable]
public class Rectangle
{
    public float x;
    public float y;
    public float width;
    public float height;
    
    public Rectangle()
    {
        x = 0;
        y = 0;
        width = 0;
        height = 0;
    }
    
    public Rectangle(float px, float py, float pw, float ph)
    {
        x = px;
        y = py;
        width = pw;
        height = ph;
    }
    
    public virtual bool contains(float x, float y)
    {
        // Includes all four edges. A NaN coordinate, or a negative width or height, gives false.
        return !(x < left || !(x <= right)) && !(y < top || !(y <= bottom));
    }
    
    public virtual float left
    {
        get
        {
            return x;
        }
        // Moving left keeps the width, so right moves too: x = 10 and width = 5 give right 15, and
        // left = 12 then gives right 17.
        set
        {
            x = value;
        }
    }
    
    public virtual float right
    {
        get
        {
            return x + width;
        }
        set
        {
            width = value - x;
        }
    }
    
    public virtual float top
    {
        get
        {
            return y;
        }
        set
        {
            y = value;
        }
    }
    
    public virtual float bottom
    {
        get
        {
            return y + height;
        }
        set
        {
            height = value - y;
        }
    }
}
