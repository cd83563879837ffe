/*
 * Exercises the Datanorm article import end to end. Each test resolves a fixture under the Daten
 * folder, has DatanormReader open it as an article file, runs Import with a sort criterion and
 * reads records back by index. Lookups go through Artikel, which matches on both article number
 * and status because one number can occur in several records. The tests pin header fields,
 * per-field change and delete flags, long text joining, surcharge records, the order of new
 * records for each sort criterion, and the rejection of bad headers and a missing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataNormImporter;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Artikeldateien über den DatanormReader: Kopf, Sätze, Änderungs- und Löschmerker,
    /// Langtexte, Zuschläge und Sortierung.
    /// </summary>
    public class DatanormArtikelTests
    {
        /// <summary>
        /// Resolves fixtures relative to the app domain's base directory, not the working
        /// directory, so the Daten folder has to sit next to the test assembly. It is internal
        /// because DatanormDateienTests reuses it.
        /// </summary>
        internal static string Datei(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Daten", name);
        }

        /// <summary>
        /// GetArtikelDataFile only opens the file and the records exist only after Import, which
        /// also fixes their order. Every article test therefore goes through this helper before it
        /// reads Count or GetAt.
        /// </summary>
        static IArtikelDataFile Importieren(string name, Sortierkriterium sort = Sortierkriterium.Artikelnummer)
        {
            IArtikelDataFile datei = new DatanormReader().GetArtikelDataFile(Datei(name));
            datei.Import(sort);
            return datei;
        }

        /// <summary>
        /// Linear scan on number and status together, since a number such as X200 can appear in
        /// more than one record. It throws instead of returning null, so a missing record fails
        /// with its number in the message.
        /// </summary>
        static IArtikelRecord Artikel(IArtikelDataFile datei, string nummer, Status status)
        {
            for (int i = 0; i < datei.Count; i++)
            {
                IArtikelRecord a = datei.GetAt(i);
                if (a.Artikelnummer.Value == nummer && a.Status == status)
                {
                    return a;
                }
            }
            throw new InvalidOperationException("Artikel fehlt: " + nummer);
        }

        [Fact]
        public void V5_ArtikelMitKopfLangtextZuschlaegenUndBSaetzen()
        {
            IArtikelDataFile datei = Importieren("artikel_v5.001");
            IDataFile kopf = datei.DataFileProperties;
            // The V5 header is read through DataFileProperties, while the V4 test reads the same
            // kind of values straight off the data file object.
            Assert.Equal(DataNormImporter.Version.V5, kopf.Version);
            Assert.Equal("31.01.2024", kopf.ErstellDatum);
            Assert.Equal("EUR", kopf.Waehrung);
            // Expected values with a double space, as here and in ErstellerName, KundenName and
            // both Ort fields, are several header parts joined by two spaces.
            Assert.Equal("Info1  Info2", kopf.Infotext);
            Assert.Equal("Ersteller", kopf.DatenErsteller);
            Assert.Equal("N1  N2  N3", kopf.ErstellerName);
            Assert.Equal("Strasse 1", kopf.ErstellerStrasse);
            Assert.Equal("DE", kopf.ErstellerLand);
            Assert.Equal("12345  Ort", kopf.ErstellerOrt);
            Assert.Equal("4711", kopf.Kundennummer);
            Assert.Equal("Kunde1  Kunde2  Kunde3", kopf.KundenName);
            Assert.Equal("KStr", kopf.KundenStrasse);
            Assert.Equal("54321  KOrt", kopf.KundenOrt);
            // Five records: B200, A100 and C300 as new, D400 as deleted, and E500 with a changed
            // article number.
            Assert.Equal(5, datei.Count);

            IArtikelRecord b = Artikel(datei, "B200", Status.neu);
            Assert.Equal("Kurz B", b.Kurztext1.Value);
            Assert.Equal("ST", b.Mengeneinheit.Value);
            // Prices are doubles, so equality is checked to six decimal places.
            Assert.Equal(123.45, b.Preis.Value, 6);
            Assert.Equal("RG1", b.Rabattgruppe.Value);
            Assert.Equal("MATCHB", b.Matchcode.Value);
            Assert.Equal(10, b.Verpackungsmenge.Value);
            // In V5 the long text lines are concatenated with no separator, and the umlaut has to
            // survive reading. The V4 test expects CRLF between lines instead.
            Assert.Equal("Zeile eins mit ÜmlautZeile zwei", b.Langtext.Value);
            Assert.Equal("1", b.MwStMerker.Value);

            IArtikelRecord a = Artikel(datei, "A100", Status.neu);
            Assert.Equal(1, a.ZuschlagTagespreisCount);
            IZuschlagRohstofftagespreis tp = a.GetZuschlagTagespreisAt(0);
            Assert.Equal("CU", tp.Rohstoffmerker);
            // The mixed literals make this a double array, so one Assert checks all six surcharge
            // values in order.
            Assert.Equal(new[] { 250, 200, 300, 1.5, 3.75, 2.5 }, new[] { tp.Preis, tp.VonTagespreis, tp.BisTagespreis, tp.Umrechnungsfaktor, tp.Gewichtsanteil, tp.FaktorGewichtsanteil });
            IZuschlagGewichtsanteil ga = a.GetZuschlagGewichtsanteilAt(0);
            Assert.Equal(new[] { 150, 1, 2.5, 1 }, new[] { ga.Bezugspreisbasis, ga.MultiplikatorBezugspreisbasis, ga.Gewichtsanteil, ga.MultiplikatorGewichtsanteil });

            // Ohne Feld Verpackungsmenge gilt bei neuen Sätzen 1.
            Assert.Equal(1, Artikel(datei, "C300", Status.neu).Verpackungsmenge.Value);
            // Only the presence of the deleted record is asserted, because Artikel throws if it is
            // absent.
            Artikel(datei, "D400", Status.deleted);
            IArtikelRecord e = Artikel(datei, "E500", Status.changedArtNr);
            Assert.Equal("E501", e.NeueArtikelnummer.Value);
            // The expiry date stays an unformatted yyyymmdd string, unlike the dd.mm.yyyy header
            // date.
            Assert.Equal("20241231", e.Auslaufdatum.Value);
        }

        [Fact]
        public void V4_ArtikelMitBSatzLangtextUndZuschlaegen()
        {
            IArtikelDataFile datei = Importieren("artikel_v4.001");
            Assert.Equal(DataNormImporter.Version.V4, datei.Version);
            Assert.Equal("31.12.2023", datei.ErstellDatum);
            // Trimmed because the V4 value may carry surrounding spaces, while the V5 info text is
            // compared as is.
            Assert.Equal("Testdatei Version 4", datei.Infotext.Trim());
            Assert.Equal("EUR", datei.Waehrung);
            // The V4 customer number keeps its leading zeros, whereas the V5 header gives 4711.
            Assert.Equal("0000004711", datei.Kundennummer);

            IArtikelRecord x = Artikel(datei, "X100", Status.neu);
            Assert.Equal("Kurz X2", x.Kurztext2.Value);
            Assert.Equal(100, x.Preiseinheit.Value);
            Assert.Equal(123.45, x.Preis.Value, 6);
            Assert.Equal("HW1", x.Hauptwarengruppe.Value);
            Assert.Equal("Erste Zeile\r\nZweite Zeile", x.Langtext.Value);
            Assert.Equal(new[] { "MATCHX", "ALTX", "S.5", "4000000000009", "WG9", "KA9", "RK", "REFX" },
                new[] { x.Matchcode.Value, x.AlternativArtikelnummer.Value, x.Katalogseite.Value, x.EANnummer.Value,
                    x.Warengruppe.Value, x.Kostenart.Value, x.ReferenznummerKuerzel.Value, x.Referenznummer.Value });
            Assert.Equal(10, x.Verpackungsmenge.Value);
            IZuschlagRohstofftagespreis tp = x.GetZuschlagTagespreisAt(0);
            Assert.Equal(new[] { 250, 200, 300, 1.5 }, new[] { tp.Preis, tp.VonTagespreis, tp.BisTagespreis, tp.Umrechnungsfaktor });
            IZuschlagGewichtsanteil ga = x.GetZuschlagGewichtsanteilAt(0);
            Assert.Equal(new[] { 150, 1, 3.75, 1 }, new[] { ga.Bezugspreisbasis, ga.MultiplikatorBezugspreisbasis, ga.Gewichtsanteil, ga.MultiplikatorGewichtsanteil });

            Artikel(datei, "X300", Status.deleted);
            Assert.Equal("X401", Artikel(datei, "X400", Status.changedArtNr).NeueArtikelnummer.Value);
        }

        [Fact]
        public void V5_AenderungssatzSpeichertNeueWerteUndLoeschmerker()
        {
            IArtikelDataFile datei = Importieren("artikel_v5_aenderung.001");
            IArtikelRecord a = Artikel(datei, "A100", Status.changed);
            // On a change record each field carries its own flags. IsChanged comes with a new
            // Value, IsDeleted marks a field to clear, and neither flag is set on a field left
            // untouched; no field here is expected with both flags set.
            Assert.True(a.Kurztext1.IsChanged);
            Assert.Equal("Neuer Kurztext", a.Kurztext1.Value);
            Assert.True(a.Kurztext2.IsDeleted);
            Assert.False(a.Kurztext2.IsChanged);
            Assert.False(a.Mengeneinheit.IsChanged || a.Mengeneinheit.IsDeleted);
            Assert.True(a.Preiseinheit.IsDeleted);
            Assert.False(a.Preiseinheit.IsChanged);
            Assert.True(a.Preis.IsChanged);
            Assert.Equal(7.77, a.Preis.Value, 6);
            Assert.False(a.Verpackungsmenge.IsChanged || a.Verpackungsmenge.IsDeleted);

            // Ein Z-Satz eines anderen Artikels hängt nicht am vorigen A-Satz.
            Assert.Equal(0, a.ZuschlagGewichtsanteilCount);
            // The surcharge shows up on G700's own record, which shows that a Z record is attached
            // by its article number and not by its position after an A record.
            Assert.Equal(150, Artikel(datei, "G700", Status.changed).GetZuschlagGewichtsanteilAt(0).Bezugspreisbasis);
        }

        [Fact]
        public void V4_AenderungssaetzeSpeichernNeueWerteUndLoeschmerker()
        {
            IArtikelDataFile datei = Importieren("artikel_v4.001");
            // X200 has two change records in the V4 file, so they are told apart by which field is
            // flagged rather than by their order.
            List<IArtikelRecord> x200 = Enumerable.Range(0, datei.Count).Select(i => datei.GetAt(i))
                .Where(r => r.Artikelnummer.Value == "X200").ToList();
            Assert.Equal(2, x200.Count);
            IArtikelRecord a = x200.Single(r => r.Kurztext1.IsChanged);
            Assert.Equal("Neu K1", a.Kurztext1.Value);
            Assert.True(a.Kurztext2.IsDeleted && !a.Kurztext2.IsChanged);
            Assert.True(a.Preiseinheit.IsChanged);
            Assert.Equal(1000, a.Preiseinheit.Value);
            Assert.True(a.Preis.IsDeleted && !a.Preis.IsChanged);
            Assert.False(a.Mengeneinheit.IsChanged || a.Mengeneinheit.IsDeleted);

            IArtikelRecord b = x200.Single(r => r.Matchcode.IsChanged);
            Assert.Equal("NEUMATCH", b.Matchcode.Value);
            Assert.True(b.AlternativArtikelnummer.IsDeleted && !b.AlternativArtikelnummer.IsChanged);
            Assert.True(b.Verpackungsmenge.IsDeleted && !b.Verpackungsmenge.IsChanged);
            Assert.False(b.EANnummer.IsChanged || b.EANnummer.IsDeleted);

            // Even a new record can flag its long text as deleted.
            Assert.True(Artikel(datei, "X800", Status.neu).Langtext.IsDeleted);
        }

        /// <summary>
        /// Only new records are compared, so the deleted and renamed ones do not affect the order.
        /// Each criterion gives a different order of the same three records, which shows that
        /// Import sorts by the chosen field.
        /// </summary>
        [Theory]
        [InlineData(Sortierkriterium.Artikelnummer, "A100,B200,C300")]
        [InlineData(Sortierkriterium.AlernativArtikelnummer, "A100,C300,B200")]
        [InlineData(Sortierkriterium.Herstellernummer, "B200,C300,A100")]
        [InlineData(Sortierkriterium.EAN_Nummer, "C300,B200,A100")]
        [InlineData(Sortierkriterium.Referenznummer, "C300,A100,B200")]
        public void ImportSortiertNachKriterium(Sortierkriterium sort, string erwartet)
        {
            IArtikelDataFile datei = Importieren("artikel_v5.001", sort);
            IEnumerable<string> neue = Enumerable.Range(0, datei.Count).Select(i => datei.GetAt(i))
                .Where(r => r.Status == Status.neu).Select(r => r.Artikelnummer.Value);
            Assert.Equal(erwartet, string.Join(",", neue));
        }

        [Theory]
        [InlineData("kopf_k_vor_v.001", "Keine gültige Datanorm-Datei!")]
        [InlineData("kopf_ohne_v.001", "Keine gültige Datanorm-Datei")]
        public void UngueltigerKopfWirdAbgelehnt(string name, string meldung)
        {
            // The header is checked when GetArtikelDataFile opens the file, before any Import.
            // Assert.Throws needs exactly Exception, not a subtype, and the two messages differ
            // only in the exclamation mark, which pins which check fired.
            Exception e = Assert.Throws<Exception>(() => new DatanormReader().GetArtikelDataFile(Datei(name)));
            Assert.Equal(meldung, e.Message);
        }

        [Fact]
        public void FehlendeDateiWirdGemeldet()
        {
            // A missing file is already reported when it is opened, here by GetRabattDataFile, as
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => new DatanormReader().GetRabattDataFile(Datei("fehlt.001")));
        }
    }
}
