/*
 * Parses a code page 850 article file into ArtikelRecord objects and adds them to the data file,
 * reporting cumulative byte progress after each line. Fields are split on ';' and counted from 0.
 * The first character of a line picks its kind: A lines carry article fields, Z lines carry
 * surcharges, B lines carry number changes or deletions, and T lines build long texts keyed by
 * field 2. Long texts live in a local list for the whole run, and an A line picks one up through
 * its field 23, so a T line only reaches articles that follow it. The record variable is shared
 * between A, B and Z lines so that surcharges can join the article just read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DataNormImporter
{
    class ArtikelReaderV5
    {

        /// <summary>
        /// If the file is missing, this throws FileNotFoundException before opening anything. A
        /// line too short for an index that is always read throws IndexOutOfRangeException, and a
        /// malformed number throws FormatException from Double.Parse. Either one ends the whole
        /// read, and nothing here removes records already added to dataFile.
        /// </summary>
        public static void Read(ArtikelDataFile dataFile)
        {
            if (!File.Exists(dataFile.Filename))
            {
                throw new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename);
            }

            StreamReader streamReader = null;
            try
            {
                // Holds the article most recently built by an A, B or Z line. A Z line compares
                // its field 2 with this record's article number to decide whether to attach its
                // surcharge here or build a record of its own.
                ArtikelRecord record = null;
                // Holds one entry per long-text key. A later T line with a known key appends to
                // the existing entry instead of adding a second one, so a key lookup matches at
                // most one entry.
                List<Langtext> langtextList = new List<Langtext>();

                streamReader = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));

                Encoding encoding = Encoding.GetEncoding(850);
                long bytes = 0;

                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    // Line terminators are not counted, so the reported total runs slightly behind
                    // the real file position.
                    bytes += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytes);

                    // An A line needs at least five fields, since fields 1 to 4 are always read.
                    // Fields from 5 on are read only when the line is long enough to contain them.
                    if (line.StartsWith("A"))
                    {
                        record = new ArtikelRecord();
                        string[] arr = line.Split(';');

                        // Only "N" makes a new article. Any other value, including an empty field,
                        // makes a changed article, which switches every field below to the delete
                        // and change marker rules.
                        if (arr[1] == "N")
                        {
                            record.Status = Status.neu;
                        }
                        else
                        {
                            record.Status = Status.changed;
                        }
                        // The article number is taken as given for both new and changed articles,
                        // with no marker handling.
                        record.Artikelnummer = new StringValue(arr[2]);
                        // For a changed article, an empty field leaves the property unassigned,
                        // which reads as no change. For a new article, the value is taken as it
                        // is, even when it is empty.
                        if (record.Status == Status.changed)
                        {
                            // A single space marks the field deleted; any other non-empty value
                            // is a changed value. The same applies to every text field below.
                            if (arr[3] == " ")
                            {
                                record.Kurztext1 = new StringValue(Status.deleted);
                            }
                            else if (arr[3] != "")
                            {
                                StringValue sv = new StringValue(Status.changed);
                                sv.Value = arr[3];
                                record.Kurztext1 = sv;
                            }
                        }
                        else
                        {
                            // A new article's field is wrapped as a plain value, so a lone space
                            // stays a space here and does not mean deletion.
                            record.Kurztext1 = new StringValue(arr[3]);
                        }

                        if (record.Status == Status.changed)
                        {
                            if (arr[4] == " ")
                            {
                                record.Kurztext2 = new StringValue(Status.deleted);
                            }
                            else if (arr[4] != "")
                            {
                                StringValue sv = new StringValue(Status.changed);
                                sv.Value = arr[4];
                                record.Kurztext2 = sv;
                            }
                        }
                        else
                        {
                            record.Kurztext2 = new StringValue(arr[4]);
                        }

                        // A line that stops early leaves every later property unassigned. The
                        // record is still added with whatever was read.
                        if (arr.Length > 5)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[5] == " ")
                                {
                                    record.Mengeneinheit = new StringValue(Status.deleted);
                                }
                                else if (arr[5] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[5];
                                    record.Mengeneinheit = sv;
                                }
                            }
                            else
                            {
                                record.Mengeneinheit = new StringValue(arr[5]);
                            }
                        }

                        // Field 6 is stored as text only; nothing here uses it when scaling the
                        // price in field 8.
                        if (arr.Length > 6)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[6] == " ")
                                {
                                    record.Preiskennzeichen = new StringValue(Status.deleted);
                                }
                                else if (arr[6] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[6];
                                    record.Preiskennzeichen = sv;
                                }
                            }
                            else
                            {
                                record.Preiskennzeichen = new StringValue(arr[6]);
                            }
                        }

                        // The price unit is taken unscaled, so "100" stays 100.
                        if (arr.Length > 7)
                        {
                            if (record.Status == Status.changed)
                            {
                                // For numeric fields "0" is the delete marker, like " " for text.
                                if (arr[7] == "0")
                                {
                                    record.Preiseinheit = new NumericValue(Status.deleted);
                                }
                                else if (arr[7] != "")
                                {
                                    NumericValue nv = new NumericValue(Status.changed);
                                    nv.Value = Double.Parse(arr[7]);
                                    record.Preiseinheit = nv;
                                }
                            }
                            else if (arr[7] != "")
                            {
                                // Reached only for a new article with a non-empty field. An empty
                                // price unit leaves the property unassigned, whereas a text field
                                // would get an empty value.
                                double r = Double.Parse(arr[7]);
                                record.Preiseinheit = new NumericValue(r);
                            }
                        }

                        // The file stores the price in hundredths. For a changed article, "0"
                        // deletes the price instead of setting it to zero, so a changed price of
                        // exactly 0 cannot be expressed.
                        if (arr.Length > 8)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[8] == "0")
                                {
                                    record.Preis = new NumericValue(Status.deleted);
                                }
                                else if (arr[8] != "")
                                {
                                    NumericValue nv = new NumericValue(Status.changed);
                                    double r = Double.Parse(arr[8]);
                                    // For example, "1250" becomes 12.5.
                                    nv.Value = r / 100;
                                    record.Preis = nv;
                                }
                            }
                            else if (arr[8] != "")
                            {
                                double r = Double.Parse(arr[8]);
                                record.Preis = new NumericValue(r / 100);
                            }
                        }

                        // Fields 9 to 18 are plain text fields that all follow the same marker
                        // rules; only their positions differ.
                        if (arr.Length > 9)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[9] == " ")
                                {
                                    record.Rabattgruppe = new StringValue(Status.deleted);
                                }
                                else if (arr[9] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[9];
                                    record.Rabattgruppe = sv;
                                }
                            }
                            else
                            {
                                record.Rabattgruppe = new StringValue(arr[9]);
                            }
                        }

                        if (arr.Length > 10)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[10] == " ")
                                {
                                    record.Hauptwarengruppe = new StringValue(Status.deleted);
                                }
                                else if (arr[10] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[10];
                                    record.Hauptwarengruppe = sv;
                                }
                            }
                            else
                            {
                                record.Hauptwarengruppe = new StringValue(arr[10]);
                            }
                        }


                        if (arr.Length > 11)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[11] == " ")
                                {
                                    record.Warengruppe = new StringValue(Status.deleted);
                                }
                                else if (arr[11] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[11];
                                    record.Warengruppe = sv;
                                }
                            }
                            else
                            {
                                record.Warengruppe = new StringValue(arr[11]);
                            }
                        }

                        if (arr.Length > 12)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[12] == " ")
                                {
                                    record.Matchcode = new StringValue(Status.deleted);
                                }
                                else if (arr[12] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[12];
                                    record.Matchcode = sv;
                                }
                            }
                            else
                            {
                                record.Matchcode = new StringValue(arr[12]);
                            }
                        }

                        if (arr.Length > 13)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[13] == " ")
                                {
                                    record.AlternativArtikelnummernKuerzel = new StringValue(Status.deleted);
                                }
                                else if (arr[13] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[13];
                                    record.AlternativArtikelnummernKuerzel = sv;
                                }
                            }
                            else
                            {
                                record.AlternativArtikelnummernKuerzel = new StringValue(arr[13]);
                            }
                        }

                        if (arr.Length > 14)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[14] == " ")
                                {
                                    record.AlternativArtikelnummer = new StringValue(Status.deleted);
                                }
                                else if (arr[14] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[14];
                                    record.AlternativArtikelnummer = sv;
                                }
                            }
                            else
                            {
                                record.AlternativArtikelnummer = new StringValue(arr[14]);
                            }
                        }

                        if (arr.Length > 15)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[15] == " ")
                                {
                                    record.HerstellernummernKuerzel = new StringValue(Status.deleted);
                                }
                                else if (arr[15] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[15];
                                    record.HerstellernummernKuerzel = sv;
                                }
                            }
                            else
                            {
                                record.HerstellernummernKuerzel = new StringValue(arr[15]);
                            }
                        }

                        if (arr.Length > 16)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[16] == " ")
                                {
                                    record.Herstellernummer = new StringValue(Status.deleted);
                                }
                                else if (arr[16] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[16];
                                    record.Herstellernummer = sv;
                                }
                            }
                            else
                            {
                                record.Herstellernummer = new StringValue(arr[16]);
                            }
                        }

                        if (arr.Length > 17)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[17] == " ")
                                {
                                    record.Herstellertype = new StringValue(Status.deleted);
                                }
                                else if (arr[17] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[17];
                                    record.Herstellertype = sv;
                                }
                            }
                            else
                            {
                                record.Herstellertype = new StringValue(arr[17]);
                            }
                        }

                        if (arr.Length > 18)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[18] == " ")
                                {
                                    record.EANnummer = new StringValue(Status.deleted);
                                }
                                else if (arr[18] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[18];
                                    record.EANnummer = sv;
                                }
                            }
                            else
                            {
                                record.EANnummer = new StringValue(arr[18]);
                            }
                        }

                        // Field 19 is never read. The packing quantity comes from field 20 and is
                        // taken unscaled, with "0" as the delete marker for a changed article.
                        if (arr.Length > 20)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[20] == "0")
                                {
                                    record.Verpackungsmenge = new NumericValue(Status.deleted);
                                }
                                else if (arr[20] != "")
                                {
                                    NumericValue nv = new NumericValue(Status.changed);
                                    nv.Value = Double.Parse(arr[20]);
                                    record.Verpackungsmenge = nv;
                                }
                            }
                            else if (arr[20] != "")
                            {
                                double r = Double.Parse(arr[20]);
                                record.Verpackungsmenge = new NumericValue(r);
                            }
                        }
                        else
                        {
                            // When the line ends before field 20, a new article gets a packing
                            // quantity of 1, while a changed article leaves it unassigned. A new
                            // article whose field 20 is present but empty does not get the 1 and
                            // keeps it unassigned.
                            if (record.Status != Status.changed)
                            {
                                record.Verpackungsmenge = new NumericValue(1);
                            }
                        }

                        if (arr.Length > 21)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[21] == " ")
                                {
                                    record.Katalogseite = new StringValue(Status.deleted);
                                }
                                else if (arr[21] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[21];
                                    record.Katalogseite = sv;
                                }
                            }
                            else
                            {
                                record.Katalogseite = new StringValue(arr[21]);
                            }
                        }

                        // Field 22 is never read. Field 23 is a long-text key looked up among the
                        // T lines read so far. A line this long always gets a fresh StringValue,
                        // which is filled only when a key matches, so an unknown key or a text
                        // defined later yields an unfilled value.
                        if (arr.Length > 23)
                        {
                            StringValue txt = new StringValue();

                            foreach (Langtext lt in langtextList)
                            {
                                if (arr[23] == lt.Langtextschlüssel)
                                {
                                    // A deleted text sets IsDeleted and a changed one sets
                                    // IsChanged. A text with status neu sets neither flag, so it
                                    // reads like a plain value.
                                    if (lt.Status == Status.deleted)
                                    {
                                        txt.IsDeleted = true;
                                    }
                                    if (lt.Status == Status.changed)
                                    {
                                        txt.IsChanged = true;
                                    }
                                    // The text is copied whatever the status, so a value flagged
                                    // as deleted can still carry text gathered from earlier T
                                    // lines.
                                    txt.Value = lt.Text;

                                }
                            }
                            record.Langtext = txt;
                        }

                        // Fields 24 to 28 are again plain text fields with the same marker rules
                        // as fields 9 to 18.
                        if (arr.Length > 24)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[24] == " ")
                                {
                                    record.Kostenart = new StringValue(Status.deleted);
                                }
                                else if (arr[24] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[24];
                                    record.Kostenart = sv;
                                }
                            }
                            else
                            {
                                record.Kostenart = new StringValue(arr[24]);
                            }
                        }

                        if (arr.Length > 25)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[25] == " ")
                                {
                                    record.Lagermerker = new StringValue(Status.deleted);
                                }
                                else if (arr[25] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[25];
                                    record.Lagermerker = sv;
                                }
                            }
                            else
                            {
                                record.Lagermerker = new StringValue(arr[25]);
                            }
                        }

                        if (arr.Length > 26)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[26] == " ")
                                {
                                    record.ReferenznummerKuerzel = new StringValue(Status.deleted);
                                }
                                else if (arr[26] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[26];
                                    record.ReferenznummerKuerzel = sv;
                                }
                            }
                            else
                            {
                                record.ReferenznummerKuerzel = new StringValue(arr[26]);
                            }
                        }

                        if (arr.Length > 27)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[27] == " ")
                                {
                                    record.Referenznummer = new StringValue(Status.deleted);
                                }
                                else if (arr[27] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[27];
                                    record.Referenznummer = sv;
                                }
                            }
                            else
                            {
                                record.Referenznummer = new StringValue(arr[27]);
                            }
                        }

                        if (arr.Length > 28)
                        {
                            if (record.Status == Status.changed)
                            {
                                if (arr[28] == " ")
                                {
                                    record.MwStMerker = new StringValue(Status.deleted);
                                }
                                else if (arr[28] != "")
                                {
                                    StringValue sv = new StringValue(Status.changed);
                                    sv.Value = arr[28];
                                    record.MwStMerker = sv;
                                }
                            }
                            else
                            {
                                record.MwStMerker = new StringValue(arr[28]);
                            }
                        }

                        // Each A line yields exactly one record, added right away. The record
                        // stays current, so following Z lines with the same article number attach
                        // their surcharges to this same object instead of creating a new one.
                        dataFile.Add(record);
                    }

                    // A Z line needs at least five fields. Field 4 picks the surcharge type: "2"
                    // builds a ZuschlagTagespreis and "3" a ZuschlagGewichtsanteil. Any other
                    // value adds no surcharge, but a standalone record made for the line is still
                    // added.
                    if (line.StartsWith("Z"))
                    {
                        string[] arr = line.Split(';');

                        // neu stays true when the surcharge joins the current record. It turns
                        // false when a standalone record is made below, which is then added and
                        // cleared at the end of this line.
                        bool neu = true;

                        // A Z line for another article than the current record gets a record of
                        // its own.
                        if (record == null || record.Artikelnummer.Value != arr[2])
                        {
                            neu = false;
                            record = new ArtikelRecord();
                            // For a standalone record, only "N" and "A" set the status. "L" or any
                            // other value leaves it unassigned, although the surcharge itself can
                            // still be marked deleted.
                            if (arr[1] == "N")
                            {
                                record.Status = Status.neu;
                            }
                            else if (arr[1] == "A")
                            {
                                record.Status = Status.changed;
                            }

                            record.Artikelnummer = new StringValue(arr[2]);
                        }

                        // A type 2 surcharge needs at least fifteen fields, since fields 3 to 14
                        // are read unconditionally.
                        if (arr[4] == "2")
                        {
                            ZuschlagTagespreis zs = new ZuschlagTagespreis();
                            // The surcharge status comes from field 1: "N", "A" or "L". Any other
                            // value leaves it unassigned.
                            if (arr[1] == "N")
                            {
                                zs.Status = Status.neu;
                            }
                            else if (arr[1] == "A")
                            {
                                zs.Status = Status.changed;
                            }
                            else if (arr[1] == "L")
                            {
                                zs.Status = Status.deleted;
                            }
                            // Fields 3 and 5 to 8 are stored as text without marker handling.
                            zs.Satznummer = arr[3];
                            zs.Rohstoffmerker = arr[5];
                            zs.Zuschlagsart = arr[6];
                            zs.Zuschlagskennzeichen = arr[7];
                            zs.Preiskennzeichen = arr[8];
                            // Only the price unit tolerates an empty field, which leaves it
                            // unassigned. Empty fields 10 to 14 make Double.Parse throw
                            // FormatException.
                            if (arr[9] != "")
                            {
                                zs.Preiseinheit = Double.Parse(arr[9]);
                            }
                            // Fields 10 to 12 are amounts in hundredths, field 13 is a factor in
                            // thousandths, and field 14 is a share in hundredths. For example,
                            // price "2500" gives 25, factor "1500" gives 1.5 and share "40" gives
                            // 0.4.
                            double p = Double.Parse(arr[10]);
                            zs.Preis = p / 100;
                            double pvon = Double.Parse(arr[11]);
                            zs.VonTagespreis = pvon / 100;
                            double pbis = Double.Parse(arr[12]);
                            zs.BisTagespreis = pbis / 100;
                            double umrechnung = Double.Parse(arr[13]);
                            zs.Umrechnungsfaktor = umrechnung / 1000;
                            double gewichtsanteil = Double.Parse(arr[14]);
                            zs.Gewichtsanteil = gewichtsanteil / 100;

                            // Field 15 is optional and scaled by a million, so "500000" gives 0.5.
                            if (arr.Length > 15)
                            {
                                if (arr[15] != "")
                                {
                                    double faktorGewichtsanteil = Double.Parse(arr[15]);
                                    zs.FaktorGewichtsanteil = faktorGewichtsanteil / 1000000;
                                }
                            }

                            record.AddZuschlagTagespreis(zs);
                        }

                        // A type 3 surcharge needs at least ten fields. Its field layout differs
                        // from type 2: the price flag sits in field 6 and the price unit in field
                        // 7.
                        if (arr[4] == "3")
                        {
                            ZuschlagGewichtsanteil zs = new ZuschlagGewichtsanteil();
                            if (arr[1] == "N")
                            {
                                zs.Status = Status.neu;
                            }
                            else if (arr[1] == "A")
                            {
                                zs.Status = Status.changed;
                            }
                            else if (arr[1] == "L")
                            {
                                zs.Status = Status.deleted;
                            }
                            zs.Satznummer = arr[3];
                            zs.Rohstoffmerker = arr[5];
                            zs.Preiskennzeichen = arr[6];
                            // An empty price unit leaves Preiseinheit unassigned instead of
                            // throwing.
                            if (arr[7] != "")
                            {
                                zs.Preiseinheit = Double.Parse(arr[7]);
                            }
                            // Field 8 is in hundredths and field 9 in thousandths, so "1999" gives
                            // 19.99 and "2000" gives 2. Both fields are required.
                            double bp = Double.Parse(arr[8]);
                            zs.Bezugspreisbasis = bp / 100;
                            double mb = Double.Parse(arr[9]);
                            zs.MultiplikatorBezugspreisbasis = mb / 1000;
                            // Fields 10 and 11 are optional, in hundredths and thousandths
                            // respectively. A short or empty field leaves the property unassigned.
                            if (arr.Length > 10)
                            {
                                if (arr[10] != "")
                                {
                                    double gew = Double.Parse(arr[10]);
                                    zs.Gewichtsanteil = gew / 100;
                                }
                            }
                            if (arr.Length > 11)
                            {
                                if (arr[11] != "")
                                {
                                    double mg = Double.Parse(arr[11]);
                                    zs.MultiplikatorGewichtsanteil = mg / 1000;
                                }
                            }
                            record.AddZuschlagGewichtsanteil(zs);
                        }

                        // A standalone record is added once and then cleared. The next Z line for
                        // the same article therefore finds record null and builds yet another
                        // record rather than joining this one.
                        if (!neu)
                        {
                            dataFile.Add(record);
                            record = null;
                        }
                    }

                    // A B line starts a new current record. Field 1 "L" marks the article deleted,
                    // and any other value marks a number change with status changedArtNr. Because
                    // the record becomes current, a following Z line with the same field 2
                    // attaches its surcharge to this record.
                    if (line.StartsWith("B"))
                    {
                        record = new ArtikelRecord();
                        string[] arr = line.Split(';');
                        if (arr[1] == "L")
                        {
                            record.Status = Status.deleted;
                        }
                        else
                        {
                            record.Status = Status.changedArtNr;
                        }
                        record.Artikelnummer = new StringValue(arr[2]);
                        // Fields 3 and 4 are optional. A short B line leaves the new number and
                        // the date unassigned.
                        if (arr.Length > 3)
                        {
                            record.NeueArtikelnummer = new StringValue(arr[3]);
                        }
                        if (arr.Length > 4)
                        {
                            record.Auslaufdatum = new StringValue(arr[4]);
                        }
                        // A B record is added immediately, whether or not Z lines follow.
                        dataFile.Add(record);
                    }


                    // A T line needs at least three fields, and at least six when field 1 is "A"
                    // or "N". Each key in field 2 owns one Langtext entry. A T line adds no record
                    // itself; its text only reaches A lines that come later.
                    if (line.StartsWith("T"))
                    {
                        string[] arr = line.Split(';');
                        bool exists = false;
                        Langtext lt = new Langtext(arr[2]);
                        // If the key is already listed, the existing entry is reused and the
                        // freshly made one is discarded.
                        foreach (Langtext r in langtextList)
                        {
                            if (arr[2] == r.Langtextschlüssel)
                            {
                                lt = r;
                                exists = true;
                            }
                        }
                        // An "L" line only marks the entry deleted and leaves any text gathered so
                        // far in place.
                        if (arr[1] == "L")
                        {
                            lt.Status = Status.deleted;
                        }
                        if (arr[1] == "A")
                        {
                            lt.Status = Status.changed;
                            // Each "A" or "N" line appends field 5 with no separator, so the text
                            // follows file order. For example, "Cable " then "red" gives "Cable
                            // red". The status is whatever the last line for the key set.
                            lt.Text += arr[5];
                        }
                        if (arr[1] == "N")
                        {
                            lt.Status = Status.neu;
                            lt.Text += arr[5];
                        }
                        // A new key is added even when field 1 matched none of the three codes; in
                        // that case it keeps the status and text it was created with.
                        if (!exists)
                        {
                            langtextList.Add(lt);
                        }
                    }
                }
                streamReader.Close();
            }
            finally
            {
                // This closes the reader also when parsing throws.
                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }
        }
    }
}
