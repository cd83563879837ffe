/*
 * Links one VerantwortlichenAusweis string to three string lists: MitarbeiterNummer,
 * KostenStellenNummer and KostenGruppenNummer.
 */
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IVerantwortliche
    {
        string VerantwortlichenAusweis { get; }

        List<string> MitarbeiterNummer { get; }
        List<string> KostenStellenNummer { get; }
        List<string> KostenGruppenNummer { get; }
    }
}
