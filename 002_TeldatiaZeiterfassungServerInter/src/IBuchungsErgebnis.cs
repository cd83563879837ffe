using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// enthält informationen über die durchgeführte buchung
    /// </summary>
    public interface IBuchungsErgebnis
    {
        #region Properties
        /// <summary>
        /// buchungsid (auch externe id)
        /// </summary>
        Guid BuchungsId { get; }
        /// <summary>
        /// buchung erfolgreich?
        /// </summary>
        bool Success { get; }
        /// <summary>
        /// infomessage
        /// </summary>
        string Msg { get; }

        #endregion
    }
}
