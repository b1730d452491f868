namespace PelsaTec
{
    /// <summary>
    /// How a link window sits beside the main window (CustomLink.dock).
    /// </summary>
    public enum DockMode
    {
        tightDock = 0,
        magneticDock = 1,
        noDock = 2
    }
}
