namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// Enumeration für Servicebetriebsmodus.
    /// </summary>
    public enum ServiceModes
    {
        /// <summary>
        /// Explicit values fix the numeric representation; keep them unchanged when adding modes.
        /// </summary>
        OwnDatabaseOnlyMode = 0,
        SidusOnlyMode = 1,
        SidusAndOwnDatabaseMode = 2
    }
}
