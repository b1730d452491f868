namespace PelsaTec.Models
{
    /// <summary>
    /// Where a gameplan came from.
    /// </summary>
    public enum GameplanSource
    {
        PreExisting,
        Import,
        LiveBroker,
        Manual
    }
}
