using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// Taggeldbuchung
    /// </summary>
    [Serializable]
    public class TaggeldBuchung : Buchung
    {
        /// <summary>
        /// parameterless constructor
        /// </summary>
        public TaggeldBuchung() { }
    }
}
