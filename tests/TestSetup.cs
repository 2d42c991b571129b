// The game keeps its state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
    // The tests keep their saved data apart from the example host's.
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void UseOwnDataFolder() =>
        System.Environment.SetEnvironmentVariable("GAME_DATA", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests-data"));
}
