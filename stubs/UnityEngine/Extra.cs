// Stand-in for the rest of the Unity engine types the game names: ScriptableObject, ParticleSystem and
// attributes.
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object { }

    public class ParticleSystem : Component
    {
        /// Seconds of simulated time so far.
        public float SimulatedTime;
        public void Simulate(float t, bool withChildren, bool restart) => SimulatedTime = restart ? t : SimulatedTime + t;
    }

    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
}

namespace UnityEngine.Networking
{
    /// Named by the game's using directives only; the game downloads through WWW.
    public static class UnityWebRequest { }
}
