/*
 * Holds a circle as a float centre and a double radius, plus one shared scratch instance that
 * toCircleTemp overwrites on every call.
 */
using System;
using UnityEngine;
using Boo.Lang;
[Serializable]
public class Circle
{
    public Circle(double pX, double pY, double pRadius)
    {
        x = (float)pX;
        y = (float)pY;
        radius = pRadius;
    }
    
    /// <summary>
    /// Returns the same static object each time, so a caller must finish using the result before
    /// the next call replaces its values.
    /// </summary>
    public static Circle toCircleTemp(double x, double y, double radius)
    {
        Circle.circleTemp.x = (float)x;
        Circle.circleTemp.y = (float)y;
        Circle.circleTemp.radius = radius;
        return Circle.circleTemp;
    }
    
    public float x = 0;
    
    public float y = 0;
    
    public double radius = 0;
    
    [NonSerialized]
    public static Circle circleTemp = new Circle(0, 0, 0);
}
