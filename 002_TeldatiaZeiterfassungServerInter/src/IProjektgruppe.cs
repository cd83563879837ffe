/*
 * A group whose members are exposed only as a read-only Guid collection.
 */
using System;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IProjektgruppe : IGruppe
    {
        ReadOnlyCollection<Guid> Projektnummern { get; }
    }
}
