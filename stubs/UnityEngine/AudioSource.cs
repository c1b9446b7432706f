// Stand-in for the Unity engine's AudioSource (see README, "Stand-ins"): no sound is made.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
