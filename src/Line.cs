using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class Line
{
    public Line(double pX1, double pY1, double pX2, double pY2)
    {
        x1 = pX1;
        y1 = pY1;
        x2 = pX2;
        y2 = pY2;
    }
    
    public virtual bool intersectWithCircle(Circle c)
    {
        return Line.intersect(x1, y1, x2, y2, c.x, c.y, c.radius);
    }
    
    public static Line toLineTemp(double x1, double y1, double x2, double y2)
    {
        Line.lineTemp.x1 = x1;
        Line.lineTemp.y1 = y1;
        Line.lineTemp.x2 = x2;
        Line.lineTemp.y2 = y2;
        return Line.lineTemp;
    }
    
    /// <summary>
    /// Solves |P1 + t(P2-P1) - C|² = r² for t. A discriminant below 0 means the infinite line
    /// misses the circle.
    /// </summary>
    public static bool intersect(double x1, double y1, double x2, double y2, double x, double y, double radius)
    {
        float num = (float)(x1 - x);
        float num2 = (float)(y1 - y);
        float num3 = (float)(x2 - x1);
        float num4 = (float)(y2 - y1);
        float num5 = num3 * num3 + num4 * num4;
        float num6 = 2 * (num3 * num + num4 * num2);
        float num7 = (float)(num * num + num2 * num2 - radius * radius);
        float num8 = num6 * num6 - 4 * num5 * num7;
        if (num8 >= 0)
        {
            double num9 = Math.sqrt(num8);
            double num10 = (-num6 + num9) / (2 * num5);
            double num11 = (-num6 - num9) / (2 * num5);
            // A root in [0,1] means the segment crosses the circle boundary.
            if ((num10 >= 0 && num10 <= 1) || (num11 >= 0 && num11 <= 1))
            {
                return true;
            }
            else
            {
                // When both roots fall on the same side outside [0,1], the circle lies beyond the
                // segment. Otherwise t=0 and t=1 sit between the roots, so the whole segment is
                // inside the circle.
                if ((num10 < 0 && num11 < 0) || (num10 > 1 && num11 > 1))
                {
                    return false;
                }
                return true;
            }
        }
        return false;
    }
    
    public double x1;
    
    public double y1;
    
    public double x2;
    
    public double y2;
    
    [NonSerialized]
    public static Line lineTemp = new Line(0, 0, 0, 0);
}
