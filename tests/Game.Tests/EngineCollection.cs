using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The engine stand-in and the contexts are process-wide, so every test runs in this one
    /// collection, one after another.
    /// </summary>
    [CollectionDefinition("Engine", DisableParallelization = true)]
    public class EngineCollection
    {
    }
}
