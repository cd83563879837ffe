/*
 * Read-only view of a terminal: its Guid, lists of master-data entities and IVerantwortliche,
 * descriptive text and mode flags. Only the list references are getter-only; the lists themselves
 * remain mutable.
 */
using System;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface ITerminal
    {
        Guid Id { get; }

        List<IMitarbeiter> Benutzer { get; }
        List<IFirma> Firmen { get; }
        List<IKostenStelle> KostenStellen { get; }
        List<IKostenGruppe> KostenGruppen { get; }
        List<IKonto> Konten { get; }
        List<IVerantwortliche> Verantwortliche { get; }

        string Name { get; }
        string Beschreibung { get; }
        /// <summary>
        /// A string here, whereas IConfigurationTerminal types the same property as TerminalArt.
        /// </summary>
        string TerminalArt { get; }
        bool DeactivateLogin { get; }
        bool ProjektBuchungen { get; }
        string TerminalMode { get; }
    }
}
