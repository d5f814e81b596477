// Stand-in for the engine's audio: nothing is heard; AudioSource.Play and Stop write the
// clip's name to the log (Engine.TakeLog), so sound events can be seen. A clip that does not loop ends
// once its length has passed; a source that is disabled or destroyed while it plays stops.
namespace UnityEngine
{
    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear,
        Custom
    }

    public partial class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }

        public float volume { get; set; } = 1f;

        public bool loop { get; set; }

        public bool playOnAwake { get; set; } = true;

        public float maxDistance { get; set; } = 500f;

        public AudioRolloffMode rolloffMode { get; set; }

        private bool playing;

        private float playStartTime;

        public bool isPlaying
        {
            get { return playing && (loop || (clip != null && Time.time - playStartTime < clip.length)); }
        }

        public void Play()
        {
            playing = true;
            playStartTime = Time.time;
            Engine.Log("Audio: Play" + (loop ? " loop " : " ") + ClipName(clip));
        }

        public void Stop()
        {
            if (isPlaying)
            {
                playing = false;
                Engine.Log("Audio: Stop " + ClipName(clip));
            }
        }

        private void OnDisable()
        {
            Stop();
        }

        private static string ClipName(AudioClip audioClip)
        {
            return audioClip == null ? "(none)" : audioClip.name;
        }
    }
}
