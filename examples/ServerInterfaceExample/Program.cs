/*
 * Builds objects of the server interface library from command-line arguments and prints what they
 * report. The "buchung" mode needs exactly six arguments: it fills a ProjektBeginnBuchung, wraps
 * it in a ManagerProjektBuchung, sets the end time, and prints both sides and the status values.
 * The "gruppe" mode creates a group of the named kind through GruppenInterfaceObjectsFactory, adds
 * the given Guid ids and checks each one with Contains.
 */
using System;
using System.Globalization;
using Teldatia.Zeiterfassung.Server.Interface;

namespace ServerInterfaceExample
{
    /// <summary>
    /// Übernimmt den Teil eines Aufrufers der Schnittstellenbibliothek: bildet einen
    /// Projektbuchungsblock oder eine Gruppe und gibt aus, was Block und Gruppe melden.
    /// Aufruf: ServerInterfaceExample buchung ausweisnummer kostenstelle kostengruppe beginn ende
    ///         ServerInterfaceExample gruppe mitarbeiter|projekt|konto|bas name beschreibung [id...]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // The only exception handled is FormatException, which new Guid raises in
            // GruppeAusgeben for an id that is not a Guid. The times are checked with TryParse and
            // never throw here.
            try
            {
                if (args.Length == 6 && args[0] == "buchung")
                {
                    return BuchungAusgeben(args);
                }
                if (args.Length >= 4 && args[0] == "gruppe")
                {
                    IGruppe gruppe = GruppeErzeugen(args[1], args[2], args[3]);
                    if (gruppe == null)
                    {
                        Console.WriteLine("Unbekannter Gruppentyp: " + args[1]);
                        return 1;
                    }
                    GruppeAusgeben(gruppe, args);
                    return 0;
                }
            }
            catch (FormatException)
            {
                Console.WriteLine("Ungültige Id (Guid erwartet)");
                return 1;
            }
            // Reached when neither mode matches, for example "buchung" with five arguments or
            // "gruppe" with only a type and a name.
            Console.WriteLine("Aufruf: ServerInterfaceExample buchung <ausweisnummer> <kostenstelle> <kostengruppe> <beginn> <ende>");
            Console.WriteLine("        ServerInterfaceExample gruppe mitarbeiter|projekt|konto|bas <name> <beschreibung> [<id>...]");
            return 1;
        }

        static int BuchungAusgeben(string[] args)
        {
            DateTime zeitBeginn, ende;
            // Both times are parsed with the invariant culture, so the accepted formats do not
            // depend on the machine's regional settings. If either time fails to parse, nothing is
            // built.
            if (!DateTime.TryParse(args[4], CultureInfo.InvariantCulture, DateTimeStyles.None, out zeitBeginn)
                || !DateTime.TryParse(args[5], CultureInfo.InvariantCulture, DateTimeStyles.None, out ende))
            {
                Console.WriteLine("Ungültige Zeitangabe: {0} bis {1}", args[4], args[5]);
                return 1;
            }
            ProjektBeginnBuchung beginn = new ProjektBeginnBuchung();
            beginn.AusweisNummer = args[1];
            beginn.KostenStellenNummer = args[2];
            beginn.KostenGruppenNummer = args[3];
            beginn.UhrZeit = zeitBeginn;

            ManagerProjektBuchung block = new ManagerProjektBuchung(beginn, null);
            block.SetBuchungsende(ende);

            Console.WriteLine("Buchungstyp: {0}", block.GetBuchungstyp());
            // SeiteAusgeben takes a ProjektBuchung, so both sides are cast. An object of another
            // type would raise InvalidCastException, which Main does not catch.
            SeiteAusgeben("Beginn", (ProjektBuchung)block.BeginnBuchung);
            SeiteAusgeben("Ende", (ProjektBuchung)block.EndeBuchung);
            Console.WriteLine("Status: {0}, Status Ende: {1}, Valid: {2}", block.Status, block.StatusEndeBuchung, block.Valid);
            return 0;
        }

        static void SeiteAusgeben(string seite, ProjektBuchung buchung)
        {
            // The time is shown in 24-hour form down to the minute; seconds are not printed.
            Console.WriteLine("{0}: Ausweis {1}, Kostenstelle {2}/{3}, {4:yyyy-MM-dd HH:mm}", seite,
                buchung.AusweisNummer, buchung.KostenStellenNummer, buchung.KostenGruppenNummer, buchung.UhrZeit);
        }

        static IGruppe GruppeErzeugen(string typ, string name, string beschreibung)
        {
            // Type words must match exactly and in lower case. Anything else gives null, which
            // Main reports as an unknown group type.
            switch (typ)
            {
                case "mitarbeiter":
                    return GruppenInterfaceObjectsFactory<IMitarbeitergruppe>.Create(name, beschreibung);
                case "projekt":
                    return GruppenInterfaceObjectsFactory<IProjektgruppe>.Create(name, beschreibung);
                case "konto":
                    return GruppenInterfaceObjectsFactory<IKontengruppe>.Create(name, beschreibung);
                case "bas":
                    return GruppenInterfaceObjectsFactory<IBasGruppe>.Create(name, beschreibung);
                default:
                    return null;
            }
        }

        static void GruppeAusgeben(IGruppe gruppe, string[] args)
        {
            // Ids start at args[4] because the first four arguments are mode, type, name and
            // description. All ids are added before any output, so one malformed id means nothing
            // about the group is printed.
            for (int i = 4; i < args.Length; i++)
            {
                gruppe.Add(new Guid(args[i]));
            }
            Console.WriteLine("Gruppe {0}: {1} ({2})", gruppe.GetType().Name, gruppe.Name, gruppe.Beschreibung);
            Console.WriteLine("Mitglieder: {0}, Status: {1}", gruppe.HasMembers(), gruppe.Status);
            for (int i = 4; i < args.Length; i++)
            {
                Console.WriteLine("Enthält {0}: {1}", args[i], gruppe.Contains(new Guid(args[i])));
            }
        }
    }
}
