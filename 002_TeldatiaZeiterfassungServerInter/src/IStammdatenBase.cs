/*
 * Base of IFirma, IKonto, IKostenGruppe, IKostenStelle and IMitarbeiter, providing a read-only
 * Guid Id and Name.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IStammdatenBase
    {
        Guid Id { get; }
        string Name { get; }
    }
}
