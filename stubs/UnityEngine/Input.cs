// Stand-in for the Unity engine (UnityEngine): Input, touches and keys fed by the start one frame at a time; no mouse (Android player).
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;

		public Vector2 position;

		public TouchPhase phase;

		public Touch(int fingerId, Vector2 position, TouchPhase phase)
		{
			this.fingerId = fingerId;
			this.position = position;
			this.phase = phase;
		}
	}

	public enum KeyCode
	{
		Escape = 27,
		A = 97,
		D = 100,
		S = 115,
		W = 119,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276
	}

	public static class Input
	{
		static Touch[] _touches = new Touch[0];
		static Touch[] _nextTouches = new Touch[0];
		static HashSet<KeyCode> _down = new HashSet<KeyCode>();
		static HashSet<KeyCode> _up = new HashSet<KeyCode>();
		static HashSet<KeyCode> _nextDown = new HashSet<KeyCode>();

		// The touches of the next frame (screen pixels, origin bottom-left).
		public static void SetTouches(params Touch[] touches)
		{
			_nextTouches = touches;
		}

		// Pressed during the next frame (GetKeyDown, GetKey), released the frame after (GetKeyUp).
		public static void PressKey(KeyCode key)
		{
			_nextDown.Add(key);
		}

		internal static void BeginFrame()
		{
			_touches = _nextTouches;
			_nextTouches = new Touch[0];
			_up = _down;
			_down = _nextDown;
			_nextDown = new HashSet<KeyCode>();
		}

		public static Touch[] touches
		{
			get { return (Touch[])_touches.Clone(); }
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return _down.Contains(key);
		}

		public static bool GetKey(KeyCode key)
		{
			return _down.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return _up.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return false;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return false;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return false;
		}

		public static Vector3 mousePosition
		{
			get { return Vector3.zero; }
		}

		// A phone lying flat.
		public static Vector3 acceleration
		{
			get { return new Vector3(0f, 0f, -1f); }
		}
	}
}
