namespace PelsaTec.Models
{
    /// <summary>
    /// Where a gameplan came from. A plan made in the manager sets none, so Manual comes first.
    /// </summary>
    public enum GameplanSource
    {
        Manual,
        PreExisting,
        Import,
        LiveBroker
    }
}
