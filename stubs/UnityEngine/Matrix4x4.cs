// Stand-in for the Unity engine (UnityEngine): Matrix4x4, a row-major 4x4 float matrix with real math.
namespace UnityEngine
{
	public struct Matrix4x4
	{
		public float m00, m01, m02, m03;
		public float m10, m11, m12, m13;
		public float m20, m21, m22, m23;
		public float m30, m31, m32, m33;

		public static Matrix4x4 identity
		{
			get { return new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f }; }
		}

		public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
		{
			Matrix4x4 r;
			r.m00 = a.m00 * b.m00 + a.m01 * b.m10 + a.m02 * b.m20 + a.m03 * b.m30;
			r.m01 = a.m00 * b.m01 + a.m01 * b.m11 + a.m02 * b.m21 + a.m03 * b.m31;
			r.m02 = a.m00 * b.m02 + a.m01 * b.m12 + a.m02 * b.m22 + a.m03 * b.m32;
			r.m03 = a.m00 * b.m03 + a.m01 * b.m13 + a.m02 * b.m23 + a.m03 * b.m33;
			r.m10 = a.m10 * b.m00 + a.m11 * b.m10 + a.m12 * b.m20 + a.m13 * b.m30;
			r.m11 = a.m10 * b.m01 + a.m11 * b.m11 + a.m12 * b.m21 + a.m13 * b.m31;
			r.m12 = a.m10 * b.m02 + a.m11 * b.m12 + a.m12 * b.m22 + a.m13 * b.m32;
			r.m13 = a.m10 * b.m03 + a.m11 * b.m13 + a.m12 * b.m23 + a.m13 * b.m33;
			r.m20 = a.m20 * b.m00 + a.m21 * b.m10 + a.m22 * b.m20 + a.m23 * b.m30;
			r.m21 = a.m20 * b.m01 + a.m21 * b.m11 + a.m22 * b.m21 + a.m23 * b.m31;
			r.m22 = a.m20 * b.m02 + a.m21 * b.m12 + a.m22 * b.m22 + a.m23 * b.m32;
			r.m23 = a.m20 * b.m03 + a.m21 * b.m13 + a.m22 * b.m23 + a.m23 * b.m33;
			r.m30 = a.m30 * b.m00 + a.m31 * b.m10 + a.m32 * b.m20 + a.m33 * b.m30;
			r.m31 = a.m30 * b.m01 + a.m31 * b.m11 + a.m32 * b.m21 + a.m33 * b.m31;
			r.m32 = a.m30 * b.m02 + a.m31 * b.m12 + a.m32 * b.m22 + a.m33 * b.m32;
			r.m33 = a.m30 * b.m03 + a.m31 * b.m13 + a.m32 * b.m23 + a.m33 * b.m33;
			return r;
		}

		public Vector3 MultiplyPoint3x4(Vector3 v)
		{
			return new Vector3(m00 * v.x + m01 * v.y + m02 * v.z + m03, m10 * v.x + m11 * v.y + m12 * v.z + m13, m20 * v.x + m21 * v.y + m22 * v.z + m23);
		}

		public Vector3 MultiplyVector(Vector3 v)
		{
			return new Vector3(m00 * v.x + m01 * v.y + m02 * v.z, m10 * v.x + m11 * v.y + m12 * v.z, m20 * v.x + m21 * v.y + m22 * v.z);
		}

		// Translation * rotation * scale.
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
		{
			float xx = q.x * q.x * 2f, yy = q.y * q.y * 2f, zz = q.z * q.z * 2f;
			float xy = q.x * q.y * 2f, xz = q.x * q.z * 2f, yz = q.y * q.z * 2f;
			float wx = q.w * q.x * 2f, wy = q.w * q.y * 2f, wz = q.w * q.z * 2f;
			Matrix4x4 m = identity;
			m.m00 = (1f - yy - zz) * s.x;
			m.m01 = (xy - wz) * s.y;
			m.m02 = (xz + wy) * s.z;
			m.m10 = (xy + wz) * s.x;
			m.m11 = (1f - xx - zz) * s.y;
			m.m12 = (yz - wx) * s.z;
			m.m20 = (xz - wy) * s.x;
			m.m21 = (yz + wx) * s.y;
			m.m22 = (1f - xx - yy) * s.z;
			m.m03 = pos.x;
			m.m13 = pos.y;
			m.m23 = pos.z;
			return m;
		}

		// Gauss-Jordan elimination; a singular matrix gives the zero matrix, as in the engine.
		public Matrix4x4 inverse
		{
			get
			{
				double[,] a = new double[4, 8];
				float[] src = { m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33 };
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						a[i, j] = src[i * 4 + j];
					}
					a[i, i + 4] = 1.0;
				}
				for (int col = 0; col < 4; col++)
				{
					int pivot = col;
					for (int i = col + 1; i < 4; i++)
					{
						if (System.Math.Abs(a[i, col]) > System.Math.Abs(a[pivot, col]))
						{
							pivot = i;
						}
					}
					if (System.Math.Abs(a[pivot, col]) < 1e-12)
					{
						return new Matrix4x4();
					}
					for (int j = 0; j < 8; j++)
					{
						(a[col, j], a[pivot, j]) = (a[pivot, j], a[col, j]);
					}
					double p = a[col, col];
					for (int j = 0; j < 8; j++)
					{
						a[col, j] /= p;
					}
					for (int i = 0; i < 4; i++)
					{
						if (i != col && a[i, col] != 0.0)
						{
							double f = a[i, col];
							for (int j = 0; j < 8; j++)
							{
								a[i, j] -= f * a[col, j];
							}
						}
					}
				}
				float[] r = new float[16];
				for (int i = 0; i < 4; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						r[i * 4 + j] = (float)a[i, j + 4];
					}
				}
				return new Matrix4x4
				{
					m00 = r[0], m01 = r[1], m02 = r[2], m03 = r[3],
					m10 = r[4], m11 = r[5], m12 = r[6], m13 = r[7],
					m20 = r[8], m21 = r[9], m22 = r[10], m23 = r[11],
					m30 = r[12], m31 = r[13], m32 = r[14], m33 = r[15]
				};
			}
		}
	}
}
