/*
 * Draws a full-screen colour fade with a one-pixel white GUITexture that is kept across scene
 * loads. getInstance lazily builds the shared object sized to the screen. The Fade methods set a
 * target colour and a per-frame step. Update adds that step each frame until the frame count runs
 * out, then runs the callback and hides the texture if the fade ended nearly transparent. Target
 * alphas are halved before use.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeGUI : MonoBehaviour
{
	[NonSerialized]
	private static FadeGUI _newFadeGui;

	public GUITexture gui;

	private Color _gotoColor;

	private Color _modColor;

	private int _numFrames;

	private bool _finished;

	private Callback _callback;

	/// <summary>
	/// Alpha-zero target for the "ToNothing" fades; its RGB is overwritten with the current colour
	/// so that only alpha changes.
	/// </summary>
	private Color _nothingColor = new Color(0.5f, 0.5f, 0.5f, 0f);

	public virtual void Start()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Update()
	{
		if (!_finished)
		{
			_numFrames--;
			gui.color = gui.color + _modColor;
			if (_numFrames <= 0)
			{
				_finished = true;
				if (_callback != null)
				{
					_callback.DoCallback();
					_callback = null;
				}
				// Hides the overlay after fades that end at alpha 0.2 or below, such as fades to
				// nothing.
				if (gui.color.a <= 0.2f)
				{
					gui.enabled = false;
				}
			}
		}
	}

	public virtual void FadeToNothing(int numFrames, Callback callback)
	{
		_nothingColor.r = gui.color.r;
		_nothingColor.g = gui.color.g;
		_nothingColor.b = gui.color.b;
		FadeTo(numFrames, _nothingColor, callback);
	}

	public virtual void FadeFromToNothing(int numFrames, Color colorFrom, Callback callback)
	{
		_nothingColor.r = gui.color.r;
		_nothingColor.g = gui.color.g;
		_nothingColor.b = gui.color.b;
		FadeFromTo(numFrames, colorFrom, _nothingColor, callback);
	}

	public virtual void FadeTo(int numFrames, Color color, Callback callback)
	{
		// Alpha is halved, so a fade to Color.white ends at alpha 0.5.
		_gotoColor = new Color(color.r, color.g, color.b, color.a * 0.5f);
		_modColor = _gotoColor - gui.color;
		_callback = callback;
		_numFrames = numFrames;
		_finished = false;
		gui.enabled = true;
		if (numFrames > 0)
		{
			// The step is linear: going from alpha 0 to a target of 0.5 over 16 frames adds
			// 0.03125 alpha each frame.
			_modColor *= 1f / numFrames;
		}
		else
		{
			// A count of zero or less still runs one Update, which adds the full unscaled
			// difference and lands on the target.
			_numFrames = 1;
		}
	}

	public virtual void FadeFromTo(int numFrames, Color colorFrom, Color color, Callback callback)
	{
		gui.color = new Color(colorFrom.r, colorFrom.g, colorFrom.b, colorFrom.a * 0.5f);
		FadeTo(numFrames, color, callback);
	}

	public virtual bool getIsFading()
	{
		return !_finished;
	}

	public static FadeGUI getInstance()
	{
		if (_newFadeGui == null)
		{
			GameObject gameObject = new GameObject("FadeScreen");
			_newFadeGui = gameObject.AddComponent(typeof(FadeGUI)) as FadeGUI;
			_newFadeGui.gui = gameObject.AddComponent(typeof(GUITexture)) as GUITexture;
			gameObject.transform.position = new Vector3(0f, 0f, 1000f);
			_newFadeGui.gui.color = new Color(0.5f, 0.5f, 0.5f, 0f);
			Rect pixelInset = _newFadeGui.gui.pixelInset;
			pixelInset.x = 0f;
			_newFadeGui.gui.pixelInset = pixelInset;
			pixelInset = _newFadeGui.gui.pixelInset;
			pixelInset.y = 0f;
			_newFadeGui.gui.pixelInset = pixelInset;
			pixelInset = _newFadeGui.gui.pixelInset;
			pixelInset.width = Screen.width;
			_newFadeGui.gui.pixelInset = pixelInset;
			pixelInset = _newFadeGui.gui.pixelInset;
			pixelInset.height = Screen.height;
			_newFadeGui.gui.pixelInset = pixelInset;
		}
		if (_newFadeGui.gui.texture == null)
		{
			Texture2D texture2D = new Texture2D(1, 1);
			texture2D.SetPixel(0, 0, Color.white);
			texture2D.Apply();
			_newFadeGui.gui.texture = texture2D;
		}
		return _newFadeGui;
	}

	public virtual void Main()
	{
	}
}
