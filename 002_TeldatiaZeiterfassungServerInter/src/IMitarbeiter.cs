/*
 * Read-only master record for a person, with dates, identifiers, name parts and an IFirma.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IMitarbeiter : IStammdatenBase
    {
        String Anrede { get; }
        DateTime AustrittsDatum { get; }
        DateTime EintrittsDatum { get; }
        String AusweisNummer { get; }
        /// <summary>
        /// Typed as a string rather than a number, so callers must parse it before any arithmetic.
        /// </summary>
        String Stundenlohn { get; }

        IFirma Firma { get; }
        byte[] Sha1Passwort { get; }
        String Titel { get; }
        String Vorname { get; }
        String Zuname { get; }
    }
}
