/*
 * These tests check the 2D display math and the loading of movie clips. Meta2DTransform is loaded
 * from two rows and split into position, rotation and scale, and two Transform2D paths must
 * rebuild the same matrix. A small FLA description then checks where buttons stop between frames.
 */
using UnityEngine;
using Xunit;

public class DisplayRuntimeTests
{
	static void Load(Meta2DTransform meta, float a, float b, float c, float d, float tx, float ty)
	{
		// Each row (a, b, translation) goes into x, y and w, and z is left unset. So the rows are
		// (a, b | tx) and (c, d | ty).
		meta.LoadFromRows(new Vector4 { x = a, y = b, w = tx }, new Vector4 { x = c, y = d, w = ty });
	}

	static void SameLinearPart(Matrix4x4 expected, Matrix4x4 actual)
	{
		Assert.Equal(expected.m00, actual.m00, 4);
		Assert.Equal(expected.m01, actual.m01, 4);
		Assert.Equal(expected.m10, actual.m10, 4);
		Assert.Equal(expected.m11, actual.m11, 4);
	}

	[Fact]
	public void TransformsFollowNewRowsAndKeepScaleOutOfTheRotation()
	{
		Meta2DTransform meta = new Meta2DTransform();
		Load(meta, 1, 0, 0, 1, 5, -7);
		// The matrix is read once before reloading, so the next assertions check that new rows
		// replace an already computed result.
		meta.GetMatrix();
		// This is a rotation of 0.5 rad scaled by 2, with cos ≈ 1.755 and sin ≈ 0.959. The test
		// expects rotation 0.5 and scaleX 2 back.
		float sin = 2 * Mathf.Sin(0.5f), cos = 2 * Mathf.Cos(0.5f);
		Load(meta, cos, -sin, sin, cos, 3, 4);
		Matrix4x4 m = meta.GetMatrix();
		Assert.Equal(cos, m.m00);
		Assert.Equal(3f, meta.x);
		Assert.Equal(4f, meta.y);
		Assert.Equal(0.5f, meta.rotation, 4);
		Assert.Equal(2f, meta.scaleX, 4);

		Transform2D copied = new Transform2D();
		copied.LoadFromTransform(meta);
		copied.x = 10;
		// x is changed after copying, and only the 2×2 part is compared. The translation may
		// differ, but the rotation and scale must survive both the copy and the decomposition.
		SameLinearPart(m, copied.GetMatrix());
		Transform2D decomposed = new Transform2D();
		decomposed.LoadFromMatrix(m);
		decomposed.x = 10;
		SameLinearPart(m, decomposed.GetMatrix());

		Load(meta, 2, 1, 0, 3, 0, 0);
		meta.GetMatrix();
		Assert.False(meta.isUniform);
		// The test expects scaleX to be the length of the first row, √(2²+1²) = √5 ≈ 2.236, and
		// scaleY the length of the second, 3. Because they differ, the transform is not uniform.
		Assert.Equal(System.MathF.Sqrt(5), meta.scaleX, 4);
		Assert.Equal(3f, meta.scaleY, 4);
	}

	[Fact]
	public void ButtonsLoadWithoutALabelOrWithOutPastTheEndAndStopBeforeEachLabel()
	{
		const string child = " transform=\"1,0,0,1,0,0\" colorTransform=\"255,255,255,1\" alpha=\"1\"/>";
		MetaFla fla = new MetaFla(0);
		fla.Init("<All docName=\"T\" numTexture=\"0\">"
			+ "<Symbol theClass=\"A\" theClassId=\"0\" isButton=\"1\" isAnimAsset=\"0\"><FrameLabel i=\"1\" name=\"up\"/><FrameLabel i=\"2\" name=\"down\"/>"
			+ "<FrameLabel i=\"3\" name=\"out\"/><FrameLabel i=\"5\" name=\"selected\"/><Frame i=\"1,2,3,4,5,6\" bounds=\"0,0,1,1\">"
			+ "<DisplayObject name=\"lost\" theClass=\"undefined\"" + child + "<DisplayObject name=\"kept\" theClass=\"B\" theClassId=\"1\"" + child + "</Frame></Symbol>"
			+ "<Symbol theClass=\"B\" theClassId=\"1\" isButton=\"1\" isAnimAsset=\"0\"><FrameLabel i=\"1\" name=\"up\"/><FrameLabel i=\"2\" name=\"down\"/>"
			+ "<FrameLabel i=\"3\" name=\"over\"/><FrameLabel i=\"9\" name=\"out\"/><Frame i=\"1,2,3,4\" bounds=\"0,0,1,1\"></Frame></Symbol></All>");
		MetaMovieClip button = (MetaMovieClip)fla.GetMetaDisplayObject(0);
		// Frame n stops when frame n+1 carries a label or n is the last frame. Labels at 2, 3 and
		// 5 make frames 1, 2 and 4 true, and frame 6 is true as the last one.
		Assert.Equal(new[] { true, true, false, true, false, true }, button.stopOnEnter);
		Assert.Equal("kept", button.GetMetaFrame(1).GetChildByName("kept").name);
		// Symbol B has labels at 2 and 3 within its four frames, and its "out" label at 9 lies
		// past the end. So only frames 1, 2 and the last frame, 4, stop.
		Assert.Equal(new[] { true, true, false, true }, ((MetaMovieClip)fla.GetMetaDisplayObject(1)).stopOnEnter);
	}
}
