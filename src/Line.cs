/*
 * Stores a segment between two points and tests it against a circle by solving for where the
 * segment's parametric line meets the circle. A single shared scratch segment, returned by
 * toLineTemp, lets callers avoid allocating.
 */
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
    
    /// <summary>
    /// Returns the same static object on every call, so its values are only valid until the next
    /// call.
    /// </summary>
    public static Line toLineTemp(double x1, double y1, double x2, double y2)
    {
        Line.lineTemp.x1 = x1;
        Line.lineTemp.y1 = y1;
        Line.lineTemp.x2 = x2;
        Line.lineTemp.y2 = y2;
        return Line.lineTemp;
    }
    
    /// <summary>
    /// The segment is P(t) = P1 + t·(P2 − P1). Putting it into |P − C|² = r² gives a·t² + b·t + c =
    /// 0, and roots in [0,1] lie on the segment. A zero-length segment makes a equal 0; the
    /// collision caller only sweeps when movement is at least 0.1, which avoids that.
    /// </summary>
    public static bool intersect(double x1, double y1, double x2, double y2, double x, double y, double radius)
    {
        float offsetX = (float)(x1 - x);
        float offsetY = (float)(y1 - y);
        float dirX = (float)(x2 - x1);
        float dirY = (float)(y2 - y1);
        float a = dirX * dirX + dirY * dirY;
        float b = 2 * (dirX * offsetX + dirY * offsetY);
        float c = (float)(offsetX * offsetX + offsetY * offsetY - radius * radius);
        float discriminant = b * b - 4 * a * c;
        // A negative discriminant means the infinite line misses the circle entirely.
        if (discriminant >= 0)
        {
            double sqrtDiscriminant = Math.sqrt(discriminant);
            double t1 = (-b + sqrtDiscriminant) / (2 * a);
            double t2 = (-b - sqrtDiscriminant) / (2 * a);
            if ((t1 >= 0 && t1 <= 1) || (t2 >= 0 && t2 <= 1))
            {
                return true;
            }
            else
            {
                // a is positive and the square root is not negative, so t1 ≥ t2. Neither root
                // being in range but not both on one side means t2 < 0 and t1 > 1, so the segment
                // lies wholly inside the circle. Example: segment (0,0)-(1,0) and circle (0.5,0)
                // radius 5 give a=1, b=-1, c=-24.75 and roots 5.5 and -4.5, so the result is true.
                if ((t1 < 0 && t2 < 0) || (t1 > 1 && t2 > 1))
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
