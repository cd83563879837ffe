/*
 * Parses an article data file in code page 850, one line at a time, into ArtikelRecord objects and
 * hands them to the ArtikelDataFile passed in, raising a progress event after each line is read.
 * The first character of a line decides its kind: A lines open an article and carry its main
 * fields, B lines add further fields, Z lines attach surcharge entries, and T lines collect long
 * texts under a key. Two locals carry state across lines: the current artikelRecord, which B and Z
 * lines write to, and the langtexte list, which T lines fill and A lines read. The file must
 * therefore place T lines before the A line that names their key, and B and Z lines after the A
 * line they extend. In each line the second field is a change code, and for changed articles a
 * single space in most fields marks the value as deleted, while an empty field leaves it unset.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DataNormImporter
{
    /// <summary>
    /// Holds no state of its own; all parsing state lives in locals of Read, so each call starts
    /// fresh with no current record and no long texts.
    /// </summary>
    class ArtikelReaderV4
    {
        /// <summary>
        /// Reads the whole file in one pass and returns nothing; results reach the caller only
        /// through dataFile.Add and the progress event. A missing path throws FileNotFoundException
        /// before anything is opened. A line that is too short or a non-numeric number field
        /// surfaces as IndexOutOfRangeException or FormatException from inside the loop, after the
        /// records read so far have already been added.
        /// </summary>
        public static void Read(ArtikelDataFile dataFile)
        {
            if (!File.Exists(dataFile.Filename))
                throw new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename);

            // Declared outside the try so that the finally block can close it; it stays null if
            // the StreamReader constructor throws.
            StreamReader streamReader = null;
            try
            {
                // The current article, kept across loop iterations so that following B and Z lines
                // can extend it. It stays null until the first A line or B line of code A.
                ArtikelRecord artikelRecord = null;
                // Long texts gathered from T lines for the whole file and never cleared, so a key
                // defined once can be picked up by any later A line.
                List<Langtext> langtexte = new List<Langtext>();

                streamReader = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));
                Encoding enc = Encoding.GetEncoding(850);
                // Sum of the encoded byte counts of the line contents only; line breaks are not
                // counted, so with CRLF endings a 100-line file finishes 200 bytes below its file
                // length.
                long progress = 0;

                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    progress += enc.GetByteCount(line);
                    // Raised before the line is parsed, so it also fires for lines that go on to
                    // throw or that match no line kind.
                    dataFile.ThrowProgressEvent(progress);

                    // A line: starts a new current record and replaces the previous one. Fields
                    // are split on ';', with segments[0] the line kind, segments[1] the change
                    // code and segments[2] the article number. The record is added at the end of
                    // this block, before any B or Z line for it is read.
                    if (line.StartsWith("A"))
                    {
                        artikelRecord = new ArtikelRecord();
                        string[] segments = line.Split(';');

                        // A deleted article carries only its number; the rest of the line is
                        // ignored and the record is added at once. It still becomes the current
                        // record, so a following B line without code A writes into it.
                        if (segments[1] == "L")
                        {
                            artikelRecord.Status = Status.deleted;
                            artikelRecord.Artikelnummer = new StringValue(segments[2]);

                            dataFile.Add(artikelRecord);
                            continue;
                        }

                        // Renumbering: segments[2] holds the old number and segments[4] the new
                        // one; like the delete case it skips every other field.
                        if (segments[1] == "X")
                        {
                            artikelRecord.Status = Status.changedArtNr;
                            artikelRecord.Artikelnummer = new StringValue(segments[2]);
                            artikelRecord.NeueArtikelnummer = new StringValue(segments[4]);
                            dataFile.Add(artikelRecord);
                            continue;
                        }
                        else if (segments[1] == "N")
                            artikelRecord.Status = Status.neu;
                        else if (segments[1] == "A")
                            artikelRecord.Status = Status.changed;

                        // With a code other than N or A the status stays as the ArtikelRecord
                        // constructor set it, and since it is not changed the fields below are
                        // read as for a new article.
                        artikelRecord.Artikelnummer = new StringValue(segments[2]);


                        // Changed
                        if (artikelRecord.Status == Status.changed)
                        {
                            // For a changed article each field follows three cases: a single space
                            // gives a value flagged deleted, an empty field leaves the property
                            // unset, and any other text gives a value flagged changed. Example:
                            // segments[4] "Rohr" sets Kurztext1 to a changed "Rohr", " " marks it
                            // deleted, and "" leaves Kurztext1 untouched. Index 3 is never read on
                            // A lines.
                            if (segments[4] == " ")
                            {
                                artikelRecord.Kurztext1 = new StringValue(Status.deleted);
                            }
                            else if (segments[4] != "")
                            {
                                StringValue sValue = new StringValue(Status.changed);
                                sValue.Value = segments[4];
                                artikelRecord.Kurztext1 = sValue;
                            }
                        }
                        else
                            artikelRecord.Kurztext1 = new StringValue(segments[4]);


                        // Changed
                        if (artikelRecord.Status == Status.changed)
                        {
                            if (segments[5] == " ")
                            {
                                artikelRecord.Kurztext2 = new StringValue(Status.deleted);
                            }
                            else if (segments[5] != "")
                            {
                                StringValue sValue = new StringValue(Status.changed);
                                sValue.Value = segments[5];
                                artikelRecord.Kurztext2 = sValue;
                            }
                        }
                        else
                            artikelRecord.Kurztext2 = new StringValue(segments[5]);


                        // Fields from index 6 on are optional: a line that ends early leaves them
                        // unset instead of throwing, unlike segments[4] and [5], which every A
                        // line of code N or A must have.
                        if (segments.Length > 6)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[6] == " ")
                                {
                                    artikelRecord.Preiskennzeichen = new StringValue(Status.deleted);
                                }
                                else if (segments[6] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[6];
                                    artikelRecord.Preiskennzeichen = sValue;
                                }
                            }
                            else
                                artikelRecord.Preiskennzeichen = new StringValue(segments[6]);
                        }


                        if (segments.Length > 7)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                // Preiseinheit arrives as a code, not as a number: 0, 1, 2 and 3
                                // map to 1, 10, 100 and 1000. Any other code, including an empty
                                // field, leaves Preiseinheit unset.
                                if (segments[7] == " ")
                                {
                                    artikelRecord.Preiseinheit = new NumericValue(Status.deleted);
                                }

                                // These are separate ifs, but the tested codes exclude one
                                // another, so at most one assignment runs.
                                if (segments[7] == "0")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    nValue.Value = 1;
                                    artikelRecord.Preiseinheit = nValue;
                                }
                                if (segments[7] == "1")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    nValue.Value = 10;
                                    artikelRecord.Preiseinheit = nValue;
                                }
                                if (segments[7] == "2")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    nValue.Value = 100;
                                    artikelRecord.Preiseinheit = nValue;
                                }
                                if (segments[7] == "3")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    nValue.Value = 1000;
                                    artikelRecord.Preiseinheit = nValue;
                                }
                            }
                            else
                            {
                                // A new article gets the same mapping without change flags; code
                                // 2, for example, gives a price unit of 100. Here a space leaves
                                // the field unset instead of marking it deleted.
                                if (segments[7] == "0")
                                {
                                    artikelRecord.Preiseinheit = new NumericValue(1);
                                }

                                if (segments[7] == "1")
                                {
                                    artikelRecord.Preiseinheit = new NumericValue(10);
                                }

                                if (segments[7] == "2")
                                {
                                    artikelRecord.Preiseinheit = new NumericValue(100);
                                }

                                if (segments[7] == "3")
                                {
                                    artikelRecord.Preiseinheit = new NumericValue(1000);
                                }
                            }
                        }

                        // Mengeneinheit
                        if (segments.Length > 8)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[8] == " ")
                                {
                                    artikelRecord.Mengeneinheit = new StringValue(Status.deleted);
                                }
                                else if (segments[8] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[8];
                                    artikelRecord.Mengeneinheit = sValue;
                                }
                            }
                            else
                                artikelRecord.Mengeneinheit = new StringValue(segments[8]);
                        }


                        // Preis
                        if (segments.Length > 9)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                // For the price the delete marker is "0", not a space. Any other
                                // non-empty text is read as a whole number of hundredths, so
                                // "1250" becomes 12.5.
                                if (segments[9] == "0")
                                {
                                    artikelRecord.Preis = new NumericValue(Status.deleted);
                                }
                                else if (segments[9] != "")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    // double.Parse follows the current culture; the plain digit
                                    // strings this expects carry no separator, and the division by
                                    // 100 turns hundredths into the unit amount.
                                    nValue.Value = double.Parse(segments[9]) / 100;
                                    artikelRecord.Preis = nValue;
                                }
                            }
                            else
                                if (segments[9] != "")
                                {
                                    // On a new article an empty price field leaves Preis unset
                                    // rather than setting it to zero.
                                    artikelRecord.Preis = new NumericValue(double.Parse(segments[9]) / 100);
                                }
                        }

                        // Rabattgruppe
                        if (segments.Length > 10)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[10] == " ")
                                {
                                    artikelRecord.Rabattgruppe = new StringValue(Status.deleted);
                                }
                                else if (segments[10] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[10];
                                    artikelRecord.Rabattgruppe = sValue;
                                }
                            }
                            else
                                artikelRecord.Rabattgruppe = new StringValue(segments[10]);
                        }


                        // Hauptwarengruppe
                        if (segments.Length > 11)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[11] == " ")
                                {
                                    artikelRecord.Hauptwarengruppe = new StringValue(Status.deleted);
                                }
                                else if (segments[11] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[11];
                                    artikelRecord.Hauptwarengruppe = sValue;
                                }
                            }
                            else
                                artikelRecord.Hauptwarengruppe = new StringValue(segments[11]);
                        }


                        // Langtext
                        if (segments.Length > 12)
                        {
                            // Langtext is set whenever the field exists, even when no T line with
                            // that key was read; in that case the value stays as the parameterless
                            // constructor made it, with neither flag set.
                            StringValue sValue = new StringValue();

                            // Scans every stored text instead of stopping at the first match; the
                            // T-line handling keeps one entry per key, so at most one entry
                            // matches.
                            foreach (Langtext lText in langtexte)
                            {
                                if (segments[12] == lText.Langtextschlüssel)
                                {
                                    // The flags come from the status of the stored text, which the
                                    // last T line for that key set.
                                    if (lText.Status == Status.deleted)
                                    {
                                        sValue.IsDeleted = true;
                                    }

                                    if (lText.Status == Status.changed)
                                    {
                                        sValue.IsChanged = true;
                                    }

                                    // Example: two T lines of code N with the parts "Foo" and
                                    // "Bar" build "Foo\r\nBar\r\n", which ends up here as
                                    // "Foo\r\nBar".
                                    string lTextVal = lText.Text;
                                    // Each T line appends "\r\n"; the final line break is cut
                                    // off. A delete line alone leaves Text null: only IsDeleted is set.
                                    if (lTextVal != null)
                                        sValue.Value = lTextVal.Substring(0, lTextVal.Length - 2);
                                }
                            }
                            artikelRecord.Langtext = sValue;
                        }

                        // Added now even when B lines follow; later B lines without code A set
                        // fields on this artikelRecord instance and do not call Add again.
                        dataFile.Add(artikelRecord);
                    }

                    // B line: extra fields for an article. Code A starts a fresh changed record
                    // that this block adds itself. Any other code reuses the current record from
                    // the previous A line, so such a B line before any A line meets a null
                    // artikelRecord and throws.
                    if (line.StartsWith("B"))
                    {
                        string[] segments = line.Split(';');

                        if (segments[1] == "A")
                        {
                            artikelRecord = new ArtikelRecord();
                            artikelRecord.Status = Status.changed;
                        }
                        // Overwrites the article number of a reused record with the one on this
                        // line; nothing checks that the two agree.
                        artikelRecord.Artikelnummer = new StringValue(segments[2]);


                        // Matchcode
                        if (segments.Length > 3)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                // The changed branches match those on A lines, but the non-changed
                                // branches here test for a space, not for empty: a space leaves
                                // the field unset, while an empty field stores an empty string. A
                                // reused record takes the changed branches only when its A line
                                // had code A.
                                if (segments[3] == " ")
                                {
                                    artikelRecord.Matchcode = new StringValue(Status.deleted);
                                }
                                else if (segments[3] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[3];
                                    artikelRecord.Matchcode = sValue;
                                }
                            }
                            else
                                if (segments[3] != " ")
                                {
                                    artikelRecord.Matchcode = new StringValue(segments[3]);
                                }
                        }


                        // AlternativArtikelnummer
                        if (segments.Length > 4)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[4] == " ")
                                {
                                    artikelRecord.AlternativArtikelnummer = new StringValue(Status.deleted);
                                }
                                else if (segments[4] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[4];
                                    artikelRecord.AlternativArtikelnummer = sValue;
                                }
                            }
                            else
                                if (segments[4] != " ")
                                {
                                    artikelRecord.AlternativArtikelnummer = new StringValue(segments[4]);
                                }
                        }


                        // Katalogseite
                        if (segments.Length > 5)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[5] == " ")
                                {
                                    artikelRecord.Katalogseite = new StringValue(Status.deleted);
                                }
                                else if (segments[5] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[5];
                                    artikelRecord.Katalogseite = sValue;
                                }
                            }
                            else
                                if (segments[5] != " ")
                                {
                                    artikelRecord.Katalogseite = new StringValue(segments[5]);
                                }
                        }


                        // EAN
                        if (segments.Length > 9)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                // Indices 6 to 8 and 10 are not read; the EAN sits at index 9.
                                if (segments[9] == " ")
                                {
                                    artikelRecord.EANnummer = new StringValue(Status.deleted);
                                }
                                else if (segments[9] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[9];
                                    artikelRecord.EANnummer = sValue;
                                }
                            }
                            else
                                if (segments[9] != " ")
                                {
                                    artikelRecord.EANnummer = new StringValue(segments[9]);
                                }
                        }


                        // Warengruppe
                        if (segments.Length > 11)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[11] == " ")
                                {
                                    artikelRecord.Warengruppe = new StringValue(Status.deleted);
                                }
                                else if (segments[11] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[11];
                                    artikelRecord.Warengruppe = sValue;
                                }
                            }
                            else
                                if (segments[11] != " ")
                                {
                                    artikelRecord.Warengruppe = new StringValue(segments[11]);
                                }
                        }


                        // Kostenart
                        if (segments.Length > 12)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[12] == " ")
                                {
                                    artikelRecord.Kostenart = new StringValue(Status.deleted);
                                }
                                else if (segments[12] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[12];
                                    artikelRecord.Kostenart = sValue;
                                }
                            }
                            else
                                if (segments[12] != " ")
                                {
                                    artikelRecord.Kostenart = new StringValue(segments[12]);
                                }
                        }


                        // Verpackungsmenge
                        if (segments.Length > 13)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                // The packing quantity uses "0" as the delete marker for changed
                                // articles, as the A-line price does, but it is parsed as a plain
                                // number without scaling.
                                if (segments[13] == "0")
                                {
                                    artikelRecord.Verpackungsmenge = new NumericValue(Status.deleted);
                                }
                                else if (segments[13] != "")
                                {
                                    NumericValue nValue = new NumericValue(Status.changed);
                                    nValue.Value = double.Parse(segments[13]);
                                    artikelRecord.Verpackungsmenge = nValue;
                                }
                            }
                            else if (segments[13] != "")
                            {
                                artikelRecord.Verpackungsmenge = new NumericValue(double.Parse(segments[13]));
                            }
                        }
                        else if (artikelRecord.Status != Status.changed)
                        {
                            // A non-changed record whose B line ends before index 13 gets a
                            // packing quantity of 1, and this includes a reused delete or renumber
                            // record; a changed record is left unset.
                            artikelRecord.Verpackungsmenge = new NumericValue(1);
                        }

                        // ReferenznummerKuerzel
                        if (segments.Length > 14)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[14] == " ")
                                {
                                    artikelRecord.ReferenznummerKuerzel = new StringValue(Status.deleted);
                                }
                                else if (segments[14] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[14];
                                    artikelRecord.ReferenznummerKuerzel = sValue;
                                }
                            }
                            else
                                if (segments[14] != " ")
                                {
                                    artikelRecord.ReferenznummerKuerzel = new StringValue(segments[14]);
                                }
                        }


                        // Referenznummer
                        if (segments.Length > 15)
                        {
                            // Changed
                            if (artikelRecord.Status == Status.changed)
                            {
                                if (segments[15] == " ")
                                {
                                    artikelRecord.Referenznummer = new StringValue(Status.deleted);
                                }
                                else if (segments[15] != "")
                                {
                                    StringValue sValue = new StringValue(Status.changed);
                                    sValue.Value = segments[15];
                                    artikelRecord.Referenznummer = sValue;
                                }
                            }
                            else
                                if (segments[15] != " ")
                                {
                                    artikelRecord.Referenznummer = new StringValue(segments[15]);
                                }
                        }


                        // Only a B line of code A adds its record here; for other codes the record
                        // was already added by its A line.
                        if (segments[1] == "A")
                            dataFile.Add(artikelRecord);
                    }

                    // Z line: a surcharge entry attached to the current record. segments[4]
                    // selects its kind, 3 or 4, and lines of any other kind are skipped. It needs
                    // a preceding A line or B line of code A; otherwise artikelRecord is null.
                    if (line.StartsWith("Z"))
                    {
                        string[] segments = line.Split(';');

                        if (segments[4] == "3")
                        {
                            ZuschlagTagespreis zTagespreis = new ZuschlagTagespreis();

                            // With a code other than N, A or L the status stays as the constructor
                            // set it.
                            if (segments[1] == "N")
                                zTagespreis.Status = Status.neu;
                            else if (segments[1] == "A")
                                zTagespreis.Status = Status.changed;
                            else if (segments[1] == "L")
                                zTagespreis.Status = Status.deleted;


                            zTagespreis.Satznummer = segments[3];

                            zTagespreis.Rohstoffmerker = segments[5];

                            zTagespreis.Zuschlagskennzeichen = segments[6];

                            // The price is given in hundredths and the conversion factor in
                            // thousandths, so "450" gives 4.5 and "1000" gives 1.0; the two
                            // day-price bounds are taken unscaled.
                            zTagespreis.Preis = double.Parse(segments[7]) / 100;

                            zTagespreis.VonTagespreis = double.Parse(segments[8]);

                            zTagespreis.BisTagespreis = double.Parse(segments[9]);

                            zTagespreis.Umrechnungsfaktor = double.Parse(segments[10]) / 1000;

                            // Attached to whichever record is current; after an A line of code L
                            // or X, that is the delete or renumber record.
                            artikelRecord.AddZuschlagTagespreis(zTagespreis);
                        }

                        if (segments[4] == "4")
                        {
                            ZuschlagGewichtsanteil zGewicht = new ZuschlagGewichtsanteil();

                            if (segments[1] == "N")
                                zGewicht.Status = Status.neu;
                            else if (segments[1] == "A")
                                zGewicht.Status = Status.changed;
                            else if (segments[1] == "L")
                                zGewicht.Status = Status.deleted;


                            zGewicht.Satznummer = segments[3];

                            zGewicht.Rohstoffmerker = segments[5];

                            // Bezugspreisbasis is taken unscaled, the two multipliers are in
                            // thousandths and the weight share is in hundredths, so "1500" for
                            // Gewichtsanteil gives 15.0.
                            zGewicht.Bezugspreisbasis = double.Parse(segments[6]);

                            zGewicht.MultiplikatorBezugspreisbasis = double.Parse(segments[7]) / 1000;

                            zGewicht.Gewichtsanteil = double.Parse(segments[8]) / 100;

                            zGewicht.MultiplikatorGewichtsanteil = double.Parse(segments[9]) / 1000;

                            artikelRecord.AddZuschlagGewichtsanteil(zGewicht);
                        }
                    }

                    // T line: one or two text parts for the long text under key segments[2]. Lines
                    // with the same key build up one Langtext in file order, so a text can span
                    // many T lines.
                    if (line.StartsWith("T"))
                    {
                        string[] segments = line.Split(';');
                        bool found = false;
                        // Created up front and replaced by the stored entry if that key is already
                        // in the list.
                        Langtext lText = new Langtext(segments[2]);

                        foreach (Langtext text in langtexte)
                        {
                            if (segments[2] == text.Langtextschlüssel)
                            {
                                lText = text;
                                found = true;
                            }
                        }

                        // A delete line sets only the status and appends nothing, so a key seen
                        // only in delete lines keeps Text null.
                        if (segments[1] == "L")
                            lText.Status = Status.deleted;

                        // Each T line overwrites the status, so the code of the last line for a
                        // key decides the flags a later A line sees. Appending to a null Text
                        // yields just the new part, because string concatenation treats null as
                        // empty.
                        if (segments[1] == "A")
                        {
                            lText.Status = Status.changed;
                            lText.Text = lText.Text + segments[6] + "\r\n";
                            // The second text part at index 9 is optional; indices 3 to 5, 7 and 8
                            // are not read.
                            if (segments.Length > 9)
                            {
                                lText.Text = lText.Text + segments[9] + "\r\n";
                            }
                        }

                        // Appends in the same way as code A but sets status neu, so an A line
                        // later sees neither flag for this text.
                        if (segments[1] == "N")
                        {
                            lText.Status = Status.neu;
                            lText.Text = lText.Text + segments[6] + "\r\n";
                            if (segments.Length > 9)
                            {
                                lText.Text = lText.Text + segments[9] + "\r\n";
                            }
                        }

                        // Only a key not yet in the list is added, which keeps one entry per key
                        // for the lookup on A lines.
                        if (!found)
                            langtexte.Add(lText);
                    }
                }
                // Closes the reader when the loop ends normally; the finally block calls Close
                // again and also covers the case where a line throws.
                streamReader.Close();
            }
            finally
            {
                // Null only when the StreamReader constructor itself threw.
                if (streamReader != null)
                    streamReader.Close();
            }
        }
    }
}
