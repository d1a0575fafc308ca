// Stand-in for the Unity engine (old 3.x/4.x API), not the engine: silent audio. A clip has a name
// and a length; a source plays it in real time and stops being isPlaying at its end.
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public readonly float length;

		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;
		bool playing;
		float position;
		bool oneShot;

		public bool isPlaying { get { return playing; } }

		/// <summary>Seconds into the clip; back at 0 once it ends or stops, kept while paused.</summary>
		public float time { get { return position; } }

		/// <summary>Goes on from where Pause left it.</summary>
		public void Play()
		{
			playing = clip != null;
		}

		public void Pause()
		{
			playing = false;
		}

		public void Stop()
		{
			playing = false;
			position = 0;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			PlayClipAtPoint(clip, position, 1);
		}

		/// <summary>A temporary object plays the clip once and is destroyed at its end.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
		{
			GameObject gameObject = new GameObject("One shot audio");
			gameObject.transform.position = position;
			AudioSource source = gameObject.AddComponent<AudioSource>();
			source.clip = clip;
			source.volume = volume;
			source.oneShot = true;
			source.Play();
		}

		internal void Advance(float seconds)
		{
			if (!playing)
				return;
			position += seconds;
			if (position < clip.length)
				return;
			if (loop)
			{
				position -= clip.length;
				return;
			}
			Stop();
			if (oneShot)
				Destroy(gameObject);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}
}
