/*
 * The local 2D transform of a display object, kept both as position, rotation and scale and as a
 * Unity 4x4 matrix, plus a ColorTransform. Setters change the parts and set _isDirty and
 * mustUpdateConcatenated. GetMatrix rebuilds _matrix from the parts only while _isDirty is set.
 * Loading from a Meta2DTransform or from a matrix works the other way: it fills the parts and the
 * matrix together and clears _isDirty. While isUniform is false, the matrix keeps its loaded 2x2
 * entries and only the translation follows the parts.
 */
using UnityEngine;

[System.Serializable]
public class Transform2D
{
    public ColorTransform colorTransform;
    public Matrix4x4 _matrix;
    public Matrix4x4 concatenatedMatrix;
    public float concatenatedRot;
    /// <summary>
    /// Radians, with the opposite sign to the rotation property, which is in degrees.
    /// </summary>
    public float _rotation;
    public float _scaleX;
    public float _scaleY;
    public float _x;
    public float _y;
    public bool isUniform;
    public bool _isDirty;
    /// <summary>
    /// This type sets _isConcatenatedDirty and mustUpdateConcatenated but never clears them.
    /// </summary>
    public bool _isConcatenatedDirty;
    public bool mustUpdateConcatenated;
    private Matrix _matrix2D;
    
    public Transform2D()
    {
        colorTransform = new ColorTransform();
        _matrix = Matrix4x4.identity;
        concatenatedMatrix = Matrix4x4.identity;
        _scaleX = 1;
        _scaleY = 1;
        isUniform = true;
        _isConcatenatedDirty = true;
        mustUpdateConcatenated = true;
        _matrix2D = new Matrix();
    }
    
    public virtual void LoadFromTransform(Meta2DTransform metaTransform)
    {
        // Clearing _isDirty keeps the next GetMatrix from rebuilding over the loaded matrix.
        _isDirty = false;
        _isConcatenatedDirty = true;
        concatenatedRot = 0;
        // Resets only the six 2D entries to identity.
        concatenatedMatrix.m00 = 1;
        concatenatedMatrix.m10 = 0;
        concatenatedMatrix.m01 = 0;
        concatenatedMatrix.m11 = 1;
        concatenatedMatrix.m03 = 0;
        concatenatedMatrix.m13 = 0;
        if (metaTransform.isUniform)
        {
            _rotation = metaTransform.rotation;
            _scaleX = metaTransform.scaleX;
            _scaleY = metaTransform.scaleY;
            _x = metaTransform.matrix.tx;
            _y = metaTransform.matrix.ty;
            isUniform = true;
            _matrix = metaTransform.GetMatrix();
        }
        else
        {
            this.LoadFromMatrix(metaTransform.GetMatrix());
        }
        colorTransform.LoadFromColorTransform(metaTransform.colorTransform);
        mustUpdateConcatenated = true;
    }
    
    public virtual void LoadFromMatrix(Matrix4x4 m)
    {
        float a = m.m00;
        float b = m.m01;
        float c = m.m10;
        float d = m.m11;
        _x = m.m03;
        _y = m.m13;
        _matrix.m00 = a;
        _matrix.m01 = b;
        _matrix.m10 = c;
        _matrix.m11 = d;
        _matrix.m03 = _x;
        _matrix.m13 = _y;
        // Reads the rotation from the angle of (a, c), so the scale does not enter it.
        _rotation = Math.atan2(c, Math.abs(a));
        // Example: a rotation of 30 degrees with scale 2 has a = d ≈ 1.732, c = 1 and b = -1. Here
        // -b equals c, the angle is atan2(1, 1.732) ≈ 0.524, and cos ≈ 0.866 gives scaleX = scaleY
        // = 2.
        if (-b == c && !FlashUtils.myIsNan(_rotation))
        {
            isUniform = true;
            float cos = Mathf.Cos(_rotation);
            // Dividing by cos recovers the scale, because CalcMatrix's uniform form sets a =
            // scaleX·cos and d = scaleY·cos.
            _scaleX = a / cos;
            _scaleY = d / cos;
        }
        else
        {
            isUniform = false;
            _rotation = 0;
            _matrix.m01 = -c;
            _matrix.m10 = -b;
            _scaleX = Math.sqrt(a * a + b * b);
            _scaleY = Math.sqrt(c * c + d * d);
        }
        _isDirty = false;
    }
    
    /// <summary>
    /// Resets the matrices and parts to identity; colorTransform and _isDirty are left as they are.
    /// </summary>
    public virtual void Dispose()
    {
        isUniform = true;
        _isConcatenatedDirty = true;
        _matrix.m00 = 1;
        _matrix.m10 = 0;
        _matrix.m01 = 0;
        _matrix.m11 = 1;
        _matrix.m03 = 0;
        _matrix.m13 = 0;
        concatenatedMatrix.m00 = 1;
        concatenatedMatrix.m10 = 0;
        concatenatedMatrix.m01 = 0;
        concatenatedMatrix.m11 = 1;
        concatenatedMatrix.m03 = 0;
        concatenatedMatrix.m13 = 0;
        mustUpdateConcatenated = true;
        _rotation = 0;
        _scaleX = 1;
        _scaleY = 1;
        _x = 0;
        _y = 0;
    }
    
    public virtual void CalcMatrix()
    {
        // Example: scaleX 2, scaleY 3 and _rotation = π/2 give m00 ≈ 0, m10 = 2, m01 = -3 and m11
        // ≈ 0.
        if (isUniform)
        {
            if (_rotation == 0)
            {
                _matrix.m00 = _scaleX;
                _matrix.m10 = 0;
                _matrix.m01 = -_matrix.m10;
                _matrix.m11 = _scaleY;
            }
            else
            {
                float cos = Mathf.Cos(_rotation);
                _matrix.m00 = _scaleX * cos;
                _matrix.m10 = _scaleX * Mathf.Sin(_rotation);
                _matrix.m01 = -_scaleY * Mathf.Sin(_rotation);
                _matrix.m11 = _scaleY * cos;
            }
            _matrix.m03 = _x;
            _matrix.m13 = _y;
        }
        else
        {
            _matrix.m03 = _x;
            _matrix.m13 = _y;
        }
        _isDirty = false;
    }
    
    public virtual Matrix4x4 GetMatrix()
    {
        if (!(_isDirty))
        {
            return _matrix;
        }
        this.CalcMatrix();
        return _matrix;
    }
    
    public virtual float x
    {
        get
        {
            return _x;
        }
        set
        {
            // The comparison is exact, so assigning the current value leaves both flags untouched.
            if (_x != value)
            {
                _x = value;
                _isDirty = true;
                mustUpdateConcatenated = true;
            }
        }
    }
    
    public virtual float y
    {
        get
        {
            return _y;
        }
        set
        {
            if (_y != value)
            {
                _y = value;
                _isDirty = true;
                mustUpdateConcatenated = true;
            }
        }
    }
    
    public virtual float scaleX
    {
        get
        {
            return _scaleX;
        }
        set
        {
            if (_scaleX != value)
            {
                _scaleX = value;
                _isDirty = true;
                mustUpdateConcatenated = true;
            }
        }
    }
    
    /// <summary>
    /// Returns the raw m00 entry of concatenatedMatrix rather than a decomposed scale.
    /// </summary>
    public virtual float scaleXFromMatrix
    {
        get
        {
            return concatenatedMatrix.m00;
        }
    }
    
    public virtual float scaleYFromMatrix
    {
        get
        {
            return concatenatedMatrix.m11;
        }
    }
    
    public virtual float scaleY
    {
        get
        {
            return _scaleY;
        }
        set
        {
            if (_scaleY != value)
            {
                _scaleY = value;
                _isDirty = true;
                mustUpdateConcatenated = true;
            }
        }
    }
    
    public virtual float rotation
    {
        get
        {
            // Example: _rotation = -π/2 reads as 90 degrees, and setting rotation to 90 stores
            // -π/2.
            return -_rotation / Math.PI * 180;
        }
        set
        {
            float newRotation = -value / 180 * Math.PI;
            if (_rotation != newRotation)
            {
                _rotation = newRotation;
                _isDirty = true;
                mustUpdateConcatenated = true;
            }
        }
    }
    
    public virtual Matrix matrix2d
    {
        get
        {
            if (_matrix2D == null)
            {
                _matrix2D = new Matrix();
            }
            return _matrix2D;
        }
    }
}
