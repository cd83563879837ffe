/*
 * Pairs a fixed IKostenGruppe with a TimeSpan total that can be reassigned.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IKostenGruppeStundenSumme
    {
        IKostenGruppe Gruppe { get; }
        TimeSpan Stunden { get; set; }
    }
}
