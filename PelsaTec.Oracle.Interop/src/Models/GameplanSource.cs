namespace PelsaTec.Models
{
    /// <summary>
    /// Where a gameplan came from. A plan made in the manager sets none, so Manual comes first.
    /// The plans the manager builds from a broadcast account's orders on every open go by three
    /// names in the code: LiveBroker when built, Import when picked (they can be captured as a
    /// Manual plan) and PreExisting when the manager closes and drops them; one value.
    /// </summary>
    public enum GameplanSource
    {
        Manual,
        LiveBroker, Import = LiveBroker, PreExisting = LiveBroker
    }
}
