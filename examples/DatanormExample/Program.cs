/*
 * Reads one Datanorm file of the type named by the first argument through a DatanormReader and
 * prints its header and records to the console. Every type follows the same order: get the data
 * file object for the path, call Import, then print the header via KopfAusgeben and walk the
 * records with Count and GetAt. A progress handler keeps only the last percentage reported, and
 * that value is printed once the file has been read. Set files hold a nested structure and are
 * printed by SetAusgeben. Any exception ends the program with its message and exit code 1.
 */
using System;
using DataNormImporter;

namespace DatanormExample
{
    /// <summary>
    /// Liest eine Datanorm-Datei über den DatanormReader ein, wie es ein COM-Client tut,
    /// und gibt Kopf und Datensätze aus.
    /// Aufruf: DatanormExample artikel|rabatt|preis|set|arbeitszeit datei [sortierkriterium]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Every exception from reading or from argument parsing ends here with its message
            // printed and exit code 1. This includes a sort criterion that Enum.Parse rejects.
            try
            {
                return Ausfuehren(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
        }

        static int Ausfuehren(string[] args)
        {
            // Type and path are required. A third argument is only read for article files and is
            // ignored for the other types.
            if (args.Length < 2)
            {
                Console.WriteLine("Aufruf: DatanormExample artikel|rabatt|preis|set|arbeitszeit <datei> [sortierkriterium]");
                return 1;
            }

            DatanormReader reader = new DatanormReader();
            // Starts at -1, so the final output shows -1 when the reader raised no progress event
            // at all. The delegate overwrites the value on each event, so only the last percentage
            // survives.
            int letzterWert = -1;
            reader.ProgressEvent += delegate (int prozentwert) { letzterWert = prozentwert; };

            switch (args[0])
            {
                case "artikel":
                    Sortierkriterium sort = Sortierkriterium.Artikelnummer;
                    // Enum.Parse with ignoreCase true matches member names regardless of case, so
                    // "artikelnummer" selects Artikelnummer. It also accepts a numeric string,
                    // even one that no member has.
                    if (args.Length > 2)
                    {
                        sort = (Sortierkriterium)Enum.Parse(typeof(Sortierkriterium), args[2], true);
                    }
                    // Import runs before the header and the records are read, as in every branch
                    // below.
                    IArtikelDataFile artikel = reader.GetArtikelDataFile(args[1]);
                    artikel.Import(sort);
                    KopfAusgeben(artikel.DataFileProperties);
                    // Records are addressed by zero-based index from 0 to Count - 1. An empty file
                    // prints the header and no record lines.
                    for (int i = 0; i < artikel.Count; i++)
                    {
                        IArtikelRecord a = artikel.GetAt(i);
                        // Only the number of surcharges of each kind is printed, not the surcharge
                        // entries themselves.
                        Console.WriteLine("Artikel {0} [{1}] {2} {3} | {4} {5} je {6} | EAN {7} | Zuschläge {8}/{9}",
                            a.Artikelnummer.Value, a.Status, a.Kurztext1.Value, a.Kurztext2.Value,
                            a.Preis.Value, a.Mengeneinheit.Value, a.Preiseinheit.Value, a.EANnummer.Value,
                            a.ZuschlagTagespreisCount, a.ZuschlagGewichtsanteilCount);
                    }
                    break;
                case "rabatt":
                    IRabattDataFile rabatt = reader.GetRabattDataFile(args[1]);
                    rabatt.Import();
                    KopfAusgeben(rabatt.DataFileProperties);
                    for (int i = 0; i < rabatt.Count; i++)
                    {
                        IRabattRecord r = rabatt.GetAt(i);
                        Console.WriteLine("Rabatt {0} Kz {1}: {2} {3}", r.Rabattgruppe, r.Rabattkennzeichen, r.Wert, r.Rabattgruppenbezeichnung);
                    }
                    break;
                case "preis":
                    IPreisDataFile preis = reader.GetPreisDataFile(args[1]);
                    preis.Import();
                    KopfAusgeben(preis.DataFileProperties);
                    for (int i = 0; i < preis.Count; i++)
                    {
                        IPreisRecord p = preis.GetAt(i);
                        Console.WriteLine("Preis {0}: {1} je {2} | Rabatte {3} {4} {5} | gilt ab {6}",
                            p.Artikelnummer, p.Preis, p.Preiseinheit, p.Wert1, p.Wert2, p.Wert3, p.GiltAb);
                    }
                    break;
                case "set":
                    ISetDataFile set = reader.GetSetDataFile(args[1]);
                    set.Import();
                    KopfAusgeben(set.DataFileProperties);
                    SetAusgeben(set);
                    break;
                case "arbeitszeit":
                    IArbeitszeitDataFile arbeitszeit = reader.GetArbeitszeitDataFile(args[1]);
                    arbeitszeit.Import();
                    KopfAusgeben(arbeitszeit.DataFileProperties);
                    for (int i = 0; i < arbeitszeit.Count; i++)
                    {
                        IArbeitszeitRecord z = arbeitszeit.GetAt(i);
                        Console.WriteLine("Arbeitszeit {0} {1} {2}: {3}", z.Nummernmerker, z.Kuerzel, z.Nummer, z.Arbeitseinheit);
                    }
                    break;
                // An unknown type returns before the progress line. The path is never passed to
                // the reader, so nothing about the file is printed.
                default:
                    Console.WriteLine("Unbekannter Dateityp: " + args[0]);
                    return 1;
            }
            // Printed only after a known type was read completely, since any exception leaves
            // through Main.
            Console.WriteLine("Fortschritt: {0}", letzterWert);
            return 0;
        }

        /// <summary>
        /// Prints the common header part that every file type exposes through DataFileProperties.
        /// </summary>
        static void KopfAusgeben(IDataFile kopf)
        {
            Console.WriteLine("Version: {0}, erstellt {1}, Währung {2}", kopf.Version, kopf.ErstellDatum, kopf.Waehrung);
            // Only the info text has its leading and trailing whitespace trimmed. The other header
            // fields are printed unchanged.
            Console.WriteLine("Infotext: {0}", kopf.Infotext.Trim());
            Console.WriteLine("Ersteller: {0} | {1} | {2}", kopf.DatenErsteller, kopf.ErstellerName, kopf.ErstellerOrt);
            Console.WriteLine("Kunde: {0} {1}", kopf.Kundennummer, kopf.KundenName);
        }

        /// <summary>
        /// Prints the set file as a tree indented by two spaces per level: supplier, then its
        /// positions with their lines and variants, then its activities with their lines.
        /// Afterwards it prints the position numbers with the per-supplier counts.
        /// </summary>
        static void SetAusgeben(ISetDataFile set)
        {
            for (int i = 0; i < set.LieferantCount; i++)
            {
                ILieferantRecord l = set.GetLieferantAt(i);
                Console.WriteLine("Lieferant {0} [{1}]", l.Lieferant, l.Status);
                for (int j = 0; j < l.PositionCount; j++)
                {
                    IPosition pos = l.GetPositionAt(j);
                    Console.WriteLine("  Position {0}", pos.Name);
                    for (int k = 0; k < pos.PositionszeilenCount; k++)
                    {
                        IPositionszeile z = pos.GetPositionsZeileAt(k);
                        Console.WriteLine("    Zeile {0}: {1}", z.Beschreibung, z.Menge);
                    }
                    // Variants are printed after all direct lines of the position, each followed
                    // by its own lines one level deeper.
                    for (int k = 0; k < pos.VariantenCount; k++)
                    {
                        IVariante v = pos.GetVarianteAt(k);
                        Console.WriteLine("    Variante {0} ({1})", v.Name, v.Matchnummer);
                        for (int m = 0; m < v.PositionszeilenCount; m++)
                        {
                            IPositionszeile z = v.GetPositionsZeileAt(m);
                            Console.WriteLine("      Zeile {0}: {1}", z.Beschreibung, z.Menge);
                        }
                    }
                }
                for (int j = 0; j < l.ActivityCount; j++)
                {
                    IActivity act = l.GetActivityAt(j);
                    Console.WriteLine("  Tätigkeit {0}", act.Name);
                    for (int k = 0; k < act.Count; k++)
                    {
                        IActivityZeile z = act.GetActivityZeileAt(k);
                        Console.WriteLine("    Zeile {0}: {1}", z.Beschreibung, z.Menge);
                    }
                }
            }
            // The position group is looked up by the number string returned for index i, not by
            // the index itself, so GetPositionsnummer is called twice for the same i.
            for (int i = 0; i < set.PosNrCount; i++)
            {
                Console.WriteLine("Positionsnummer {0}", set.GetPositionsnummer(i));
                IPositionsgruppenRecord gruppe = set.GetPositionsgruppe(set.GetPositionsnummer(i));
                for (int j = 0; j < gruppe.Count; j++)
                {
                    IPositionsInfo info = gruppe.GetPositionsInfoAt(j);
                    // Each entry pairs one supplier with the number of positions it has under this
                    // position number.
                    Console.WriteLine("  Lieferer {0}: {1} Positionen", info.Lieferer, info.Positionsanzahl);
                }
            }
        }
    }
}
