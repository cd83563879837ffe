/*
 * Covers the other Datanorm file kinds read through DatanormReader: discount, price, working time
 * and set files. Each is opened with its Get method and filled by Import before Count and the
 * getters are used. The set tests check how suppliers, positions, variants, activities and
 * position groups are linked. The last test checks that the reader's ProgressEvent reports only
 * for the data file it handed out most recently.
 */
using System.Collections.Generic;
using DataNormImporter;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Rabatt-, Preis-, Set- und Arbeitszeitdateien sowie das Fortschrittsereignis.
    /// </summary>
    public class DatanormDateienTests
    {
        /// <summary>
        /// Delegates so that both test classes resolve fixtures in the same Daten folder.
        /// </summary>
        static string Datei(string name)
        {
            return DatanormArtikelTests.Datei(name);
        }

        /// <summary>
        /// Both versions must give the same records. The first carries flag 1 and Wert 12.5, the
        /// second is expected as 0.875, so Wert depends on the record's flag.
        /// </summary>
        [Theory]
        [InlineData("rabatt_v5.rab", DataNormImporter.Version.V5)]
        [InlineData("rabatt_v4.rab", DataNormImporter.Version.V4)]
        public void Rabatt_WertNachKennzeichenSkaliert(string name, DataNormImporter.Version version)
        {
            IRabattDataFile datei = new DatanormReader().GetRabattDataFile(Datei(name));
            datei.Import();
            Assert.Equal(version, datei.DataFileProperties.Version);
            Assert.Equal(2, datei.Count);
            IRabattRecord betrag = datei.GetAt(0);
            Assert.Equal("RG1", betrag.Rabattgruppe);
            Assert.Equal("1", betrag.Rabattkennzeichen);
            Assert.Equal(12.5, betrag.Wert, 6);
            IRabattRecord prozent = datei.GetAt(1);
            Assert.Equal(0.875, prozent.Wert, 6);
            Assert.NotEqual("", prozent.Rabattgruppenbezeichnung);
        }

        /// <summary>
        /// V4 expects Preiseinheit 0 and an empty GiltAb where V5 gives 1 and a date. Wert1 stays a
        /// raw string, while Wert2 and Wert3 are read as doubles.
        /// </summary>
        [Theory]
        [InlineData("preis_v5.001", "A100", 1, "20240201")]
        [InlineData("preis_v4.001", "X100", 0, "")]
        public void Preis_WerteNachKennzeichenSkaliert(string name, string artikel, double preiseinheit, string giltAb)
        {
            IPreisDataFile datei = new DatanormReader().GetPreisDataFile(Datei(name));
            datei.Import();
            Assert.Equal(1, datei.Count);
            IPreisRecord p = datei.GetAt(0);
            Assert.Equal(artikel, p.Artikelnummer);
            Assert.Equal(123.45, p.Preis, 6);
            Assert.Equal(preiseinheit, p.Preiseinheit);
            Assert.Equal("0500", p.Wert1);
            Assert.Equal(0.5, p.Wert2, 6);
            Assert.Equal(2.5, p.Wert3, 6);
            Assert.Equal(giltAb, p.GiltAb);
        }

        [Fact]
        public void Arbeitszeit_EinheitNachMerker2()
        {
            IArbeitszeitDataFile datei = new DatanormReader().GetArbeitszeitDataFile(Datei("arbeitszeit_v5.001"));
            datei.Import();
            // The customer number comes from the header through DataFileProperties, as for the
            // other file kinds.
            Assert.Equal("4711", datei.DataFileProperties.Kundennummer);
            Assert.Equal(2, datei.Count);
            IArbeitszeitRecord tausendstel = datei.GetAt(0);
            Assert.Equal("1001", tausendstel.Nummer);
            Assert.Equal(2.5, tausendstel.Arbeitseinheit, 6);
            Assert.Equal(1.5, datei.GetAt(1).Arbeitseinheit, 6);
        }

        [Fact]
        public void Set_LieferantenPositionenTaetigkeitenUndGruppen()
        {
            ISetDataFile set = new DatanormReader().GetSetDataFile(Datei("set_v5.001"));
            set.Import();
            Assert.Equal(2, set.LieferantCount);
            // Index 0 holds LIEF2, so the supplier list is not expected in the order in which the
            // suppliers are looked up by name.
            Assert.Equal("LIEF2", set.GetLieferantAt(0).Lieferant);
            // Supplier lookup by name is exact in case: lief1 gives null while LIEF1 is found.
            Assert.Null(set.GetLieferant("lief1"));
            ILieferantRecord lief1 = set.GetLieferant("LIEF1");
            Assert.Equal(Status.neu, lief1.Status);
            Assert.Equal("AM", lief1.Aufmerker);
            Assert.Equal(2, lief1.PositionCount);

            // Activity lookup is expected to ignore surrounding spaces and case, unlike supplier
            // lookup.
            IActivity act = lief1.GetActivity(" act1 ");
            Assert.Equal(2, act.Count);
            Assert.Equal("Beschr", act.GetActivityZeileAt(0).Beschreibung);
            Assert.Equal(2.5, act.GetActivityZeileAt(0).Menge, 6);
            Assert.Equal(0.5, act.GetActivityZeileAt(1).Menge, 6);

            // Die Positionszeile POS9-1 gehört zu keinem Lieferanten und wird übersprungen.
            Assert.Equal(3, set.PosNrCount);
            // Position numbers form one list for the whole file, across suppliers.
            Assert.Equal(new[] { "POS1", "POS2", "POS3" }, new[] { set.GetPositionsnummer(0), set.GetPositionsnummer(1), set.GetPositionsnummer(2) });

            IPositionsgruppenRecord gruppe = set.GetPositionsgruppe("POS");
            Assert.Equal("POS", gruppe.Gruppennummer);
            Assert.Equal(2, gruppe.Count);
            // The group's first entry belongs to LIEF1 with two positions, and its second entry
            // counts one position.
            Assert.Equal("LIEF1", gruppe.GetPositionsInfoAt(0).Lieferer);
            Assert.Equal(2, gruppe.GetPositionsInfoAt(0).Positionsanzahl);
            Assert.Equal(1, gruppe.GetPositionsInfoAt(1).Positionsanzahl);
            IPositionsgruppenRecord pos2 = set.GetPositionsgruppe("POS2");
            Assert.Equal(1, pos2.Count);
            Assert.Equal("LIEF2", pos2.GetPositionsInfoAt(0).Lieferer);
        }

        [Fact]
        public void Set_VariantenUndFolgezeilen()
        {
            ISetDataFile set = new DatanormReader().GetSetDataFile(Datei("set_v5.001"));
            set.Import();
            ILieferantRecord lief1 = set.GetLieferant("LIEF1");

            // Zwei Varianten bleiben Varianten; Folgezeilen gehen an die aktuelle Variante.
            IPosition pos1 = lief1.GetPosition("pos1");
            // The position's lines are held by its variants, so the position itself has none. The
            // lower-case pos1 still finds POS1, so position lookup ignores case.
            Assert.Equal(0, pos1.PositionszeilenCount);
            Assert.Equal(2, pos1.VariantenCount);
            IVariante var1 = pos1.GetVarianteAt(0);
            Assert.Equal("VAR1", var1.Name);
            Assert.Equal("POS1-1", var1.Matchnummer);
            Assert.Equal(2, var1.PositionszeilenCount);
            Assert.Equal("PosFolge", var1.GetPositionsZeileAt(1).Beschreibung);
            Assert.Equal(1, pos1.GetVarianteAt(1).PositionszeilenCount);

            // Eine einzelne Variante wird in die Position übernommen.
            IPosition pos3 = lief1.GetPosition("POS3");
            // Once the single variant is folded into the position, VariantenCount is 0 and its
            // lines are read from the position directly.
            Assert.Equal(0, pos3.VariantenCount);
            Assert.Equal("Pos3", pos3.GetPositionsZeileAt(0).Beschreibung);

            // Ohne Varianten gehen Folgezeilen an die Position selbst.
            IPosition pos2 = set.GetLieferant("LIEF2").GetPosition("POS2");
            Assert.Equal(2, pos2.PositionszeilenCount);
            Assert.Equal(1.5, pos2.GetPositionsZeileAt(1).Menge, 6);
        }

        [Fact]
        public void Fortschritt_KommtNurVonDerZuletztGeholtenDatei()
        {
            DatanormReader reader = new DatanormReader();
            List<int> werte = new List<int>();
            // The handler records every reported percentage. alt is obtained before neu, so its
            // Import must report nothing: the event follows only the file the reader returned
            // last.
            reader.ProgressEvent += delegate (int prozent) { werte.Add(prozent); };

            IRabattDataFile alt = reader.GetRabattDataFile(Datei("rabatt_v5.rab"));
            IPreisDataFile neu = reader.GetPreisDataFile(Datei("preis_v5.001"));
            alt.Import();
            Assert.Empty(werte);

            neu.Import();
            // Three positive, strictly increasing reports are expected for the one-record price
            // file.
            Assert.Equal(3, werte.Count);
            Assert.True(werte[0] > 0 && werte[0] < werte[1] && werte[1] < werte[2]);
        }
    }
}
