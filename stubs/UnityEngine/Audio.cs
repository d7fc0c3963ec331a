// Stand-in for the Unity engine (UnityEngine): AudioClip and AudioSource; play and stop are printed, nothing is heard.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		public float length { get; private set; }
	}

	public class AudioSource : Behaviour
	{
		bool _playing;
		float _startTime;

		public AudioClip clip;

		public bool loop;

		float _volume = 1f;

		// A player hears a playing sound fall silent or come back.
		public float volume
		{
			get { return _volume; }
			set
			{
				if (_playing && clip != null && (value == 0f) != (_volume == 0f))
				{
					PlayerLoop.Print("sound: " + (value == 0f ? "silent " : "audible ") + clip.name);
				}
				_volume = value;
			}
		}

		public float time;

		public bool playOnAwake = true;

		public void Play()
		{
			_playing = true;
			_startTime = Time.time;
			PlayerLoop.Print("sound: play " + ClipName());
		}

		// Only a sound still sounding is reported stopped.
		public void Stop()
		{
			if (_playing && (loop || clip is null || Time.time - _startTime < clip.length))
			{
				PlayerLoop.Print("sound: stop " + ClipName());
			}
			_playing = false;
		}

		string ClipName()
		{
			return clip is null ? "none" : clip.name;
		}
	}
}
