/*
 * Read-write contract for a terminal's configuration. It carries a Guid, lists of staff, groups,
 * companies, cost centres and accounts, descriptive text, mode flags, byte-array password and hash
 * fields, and an online time.
 */
using System;
using System.Collections.Generic;
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IConfigurationTerminal
    {
        Guid TerminalId { get; set; }

        List<IMitarbeiter> Benutzer { get; set; }
        List<IMitarbeitergruppe> BenutzerGruppen { get; set; }
        List<IFirma> Firmen { get; set; }
        List<IKostenStelle> KostenStellen { get; set; }
        List<IProjektgruppe> ProjektGruppen { get; set; }
        List<IKonto> Konten { get; set; }
        List<IKontengruppe> KontoGruppen { get; set; }

        String Name { get; set; }
        String Beschreibung { get; set; }

        /// <summary>
        /// Typed as TerminalArt here, whereas ITerminal exposes TerminalArt as a plain string.
        /// </summary>
        TerminalArt TerminalArt { get; set; }
        Boolean DeactivateLogin { get; set; }
        Boolean ProjektBuchungen { get; set; }
        String TerminalMode { get; set; }
        Boolean ConfigurationAvailable { get; set; }

        byte[] Passwort { get; set; }
        DateTime OnlineZeit { get; set; }

        byte[] HashSumme { get; set; }
    }
}
