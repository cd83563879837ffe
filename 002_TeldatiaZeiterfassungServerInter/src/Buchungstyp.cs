namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// art der buchung
    /// </summary>
    public enum Buchungstyp
    {
        /// <summary>
        /// alle buchungen
        /// </summary>
        Alle = 0,
        /// <summary>
        /// nur projektbuchungen
        /// </summary>
        ProjektBuchung = 1,
        /// <summary>
        /// nur kontobuchungen
        /// </summary>
        KontoBuchung = 2,
        /// <summary>
        /// nur arbeitszeitbuchungen
        /// </summary>
        ArbeitszeitBuchung = 3,
        /// <summary>
        /// nur taggelder
        /// </summary>
        TaggeldBuchung = 4
    }
}
