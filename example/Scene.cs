// Does what the game's scenes do in Unity: creates the game objects with the game's real components.
// Shared by the example host and the tests.
using UnityEngine;

public static class Scene
{
    public static void Load()
    {
        EngineHost.Reset();
        new GameObject("VmaxAdManager").AddComponent<VmaxAdManager>();
    }
}
