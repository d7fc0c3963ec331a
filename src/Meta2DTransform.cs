/*
 * Holds a 2D affine transform read from data, plus its color record, and decomposes it into
 * position, rotation and scale. LoadFromRows fills matrix, x and y and marks the cache dirty.
 * GetMatrix rebuilds the Unity 4x4 and the decomposition only while the cache is dirty. So
 * isUniform, rotation, scaleX and scaleY match the latest rows only after GetMatrix has run;
 * before the first run they read false, 0, 1 and 1.
 */
using UnityEngine;

[System.Serializable]
public class Meta2DMatrix
{
    public float a;
    public float b;
    public float c;
    public float d;
    public float tx;
    public float ty;
    public Meta2DMatrix() 
    {
        a = 1;
        d = 1;
    }
}
// the following variables are readonly
[System.Serializable]
public class Meta2DTransform
{
    public Meta2DMatrix matrix;
    public MetaColorTransform colorTransform;
    private float _rotation;
    private float _scaleX;
    private float _scaleY;
    private float _x;
    private float _y;
    private bool _isUniform;
    private bool _isDirty;
    /// <summary>
    /// Starts as identity, and only the six 2D entries are ever written, so the z row and column
    /// and m33 stay as identity.
    /// </summary>
    private Matrix4x4 _matrix3D;
    
    public Meta2DTransform()
    {
        _scaleX = 1;
        _scaleY = 1;
        _isDirty = true;
        _matrix3D = Matrix4x4.identity;
        matrix = new Meta2DMatrix();
        colorTransform = new MetaColorTransform();
    }
    
    /// <summary>
    /// Row 0 gives a, b and tx; row 1 gives c, d and ty. The matrix is built again on the next
    /// GetMatrix.
    /// </summary>
    public virtual void LoadFromRows(Vector4 row0, Vector4 row1)
    {
        matrix.a = row0.x;
        matrix.b = row0.y;
        matrix.c = row1.x;
        matrix.d = row1.y;
        matrix.tx = row0.w;
        matrix.ty = row1.w;
        _x = row0.w;
        _y = row1.w;
        _isDirty = true;
    }
    
    /// <summary>
    /// Built once and cached until LoadFromRows loads new rows.
    /// </summary>
    public virtual Matrix4x4 GetMatrix()
    {
        if (!(_isDirty))
        {
            return _matrix3D;
        }
        else
        {
            _matrix3D.m00 = matrix.a;
            _matrix3D.m01 = matrix.b;
            _matrix3D.m10 = matrix.c;
            _matrix3D.m11 = matrix.d;
            _matrix3D.m03 = matrix.tx;
            _matrix3D.m13 = matrix.ty;
            // Example: a = 2, b = c = 0, d = 3 gives rotation 0, cos 1, scaleX 2 and scaleY 3.
            // With a = -2 and d = 2, |a| keeps the angle at 0 and the flip shows up as scaleX =
            // -2.
            _rotation = Math.atan2(matrix.c, Math.abs(matrix.a));
            // Decomposes the same way as Transform2D.LoadFromMatrix: uniform only when b = -c.
            if (-matrix.b == matrix.c && !FlashUtils.myIsNan(rotation))
            {
                _isUniform = true;
                float cos = Mathf.Cos(_rotation);
                _scaleX = matrix.a / cos;
                _scaleY = matrix.d / cos;
            }
            else
            {
                // Example: the shear a = 1, b = 1, c = 0, d = 1 fails -b == c, so rotation is 0,
                // scaleX = √2 ≈ 1.414 and scaleY = 1.
                _isUniform = false;
                _rotation = 0;
                _scaleX = Math.sqrt(matrix.a * matrix.a + matrix.b * matrix.b);
                _scaleY = Math.sqrt(matrix.c * matrix.c + matrix.d * matrix.d);
            }
            _isDirty = false;
            return _matrix3D;
        }
    }
    
    public virtual bool isUniform
    {
        get
        {
            return _isUniform;
        }
    }
    
    public virtual float rotation
    {
        get
        {
            return _rotation;
        }
    }
    
    public virtual float scaleX
    {
        get
        {
            return _scaleX;
        }
    }
    
    public virtual float scaleY
    {
        get
        {
            return _scaleY;
        }
    }
    
    public virtual float x
    {
        get
        {
            return _x;
        }
    }
    
    public virtual float y
    {
        get
        {
            return _y;
        }
    }
}
