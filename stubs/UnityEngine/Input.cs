// Stand-in for the Unity engine's Input (see README, "Stand-ins").
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode? pressed;

        // The host presses the key for the next frame only.
        public static void Press(KeyCode key)
        {
            pressed = key;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }
    }
}
