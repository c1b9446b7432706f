// Stand-in for the Unity engine's Object (see README, "Stand-ins").
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // Takes effect at the end of the frame: until then the object keeps its place among its
        // parent's children.
        public static void Destroy(Object obj)
        {
            EngineLoop.toDestroy.Add((GameObject)obj);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Component component in EngineLoop.Components())
            {
                if (type.IsInstanceOfType(component)) return component;
            }
            return null;
        }
    }
}
