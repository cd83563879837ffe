using System;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// basgruppe
    /// </summary>
    public interface IBasGruppe : IGruppe
    {
        #region Properties
        /// <summary>
        /// Read-only view of the Guids in this group; callers cannot add or remove entries through
        /// it.
        /// </summary>
        ReadOnlyCollection<Guid> BasNummern { get; }
        #endregion
    }
}
