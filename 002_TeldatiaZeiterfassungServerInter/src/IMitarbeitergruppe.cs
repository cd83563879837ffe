/*
 * A group whose members are exposed only as a read-only Guid collection.
 */
using System;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IMitarbeitergruppe : IGruppe
    {
        ReadOnlyCollection<Guid> Mitarbeiternummern { get; }
    }
}
