/*
 * Reads a code page 850 set file and builds suppliers with their positions, variants and
 * activities inside the given data file. Fields are split on ';' and counted from 0. Only C lines
 * whose field 2 trims to "LBSE" are used, and field 4 picks the row kind: "L" creates or extends
 * suppliers, "2" builds activities and "1" builds position lines. A row with a non-empty field 13
 * opens an activity or position, and a row without it continues the one opened last, so the result
 * depends on line order. After reading, positions with a single variant are folded into plain
 * position lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace DataNormImporter
{
    class SetReaderV5
    {
        /// <summary>
        /// If the file is missing, this throws FileNotFoundException. A row too short for a field
        /// it reads throws IndexOutOfRangeException, and a non-integer quantity throws
        /// FormatException. Either one ends the read before the folding step, so suppliers added up
        /// to then stay unfolded.
        /// </summary>
        public static void Read(SetDataFile dataFile)
        {
            if (!File.Exists(dataFile.Filename))
            {
                throw new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename);
            }

            StreamReader streamReader = null;
                try
                {
                    // The supplier of the current L row, looked up or created per row and used
                    // only inside that branch.
                    LieferantRecord lr = null;

                    // act and pos carry over from row to row. They point at the activity and
                    // position opened by the last header row, which rows without field 13 then
                    // continue.
                    Activity act = null;
                    Position pos = null;

                    // variante is set both by L rows and by position rows, so whichever came last
                    // decides which variant a continuation row can reach.
                    Variante variante = null;
                    Position varpos = null;

                    streamReader = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));
                    Encoding encoding = Encoding.GetEncoding(850);
                    long bytes = 0;
                    string line;
                    while ((line = streamReader.ReadLine()) != null)
                    {
                        // Line terminators are not counted, so progress runs slightly behind the
                        // real file position.
                        bytes += encoding.GetByteCount(line);
                        dataFile.ThrowProgressEvent(bytes);

                        if (line.StartsWith("C"))
                        {
                            string[] arr = line.Split(';');

                            // Field 2 is trimmed before the comparison, so padded values still
                            // match. Other C lines and all non-C lines only count toward progress.
                            if (arr[2].Trim() == "LBSE")
                            {
                                // An L row needs at least fourteen fields, since field 13 is the
                                // supplier key.
                                if (arr[4] == "L")
                                {
                                    string liefnr = arr[13];
                                    // Suppliers are keyed by field 13. A repeated supplier only
                                    // gains the ID from field 11 and possibly a variant, while its
                                    // status and the flags in fields 8 to 10 keep the values from
                                    // its first row.
                                    lr = dataFile.GetLieferantRecord(liefnr);
                                    if (lr == null)
                                    {
                                        lr = new LieferantRecord();
                                        // Only "N", "A" and "L" set a status; any other value
                                        // leaves it unassigned.
                                        if (arr[1] == "N")
                                        {
                                            lr.Status = Status.neu;
                                        }
                                        if (arr[1] == "A")
                                        {
                                            lr.Status = Status.changed;
                                        }
                                        if (arr[1] == "L")
                                        {
                                            lr.Status = Status.deleted;
                                        }

                                        // A non-empty field 6 names a variant. The variant takes
                                        // field 11 as its Matchnummer and sits under a position
                                        // named by field 3, which later position rows match
                                        // against.
                                        if (arr[6] != "")
                                        {
                                            variante = new Variante();
                                            
                                            variante.Name = arr[6];
                                            variante.Matchnummer = arr[11];

                                            varpos = new Position();
                                            varpos.Name = arr[3];
                                            varpos.AddVariante(variante);
                                            lr.AddPosition(varpos);
                                        }
                                        lr.Aufmerker = arr[8];
                                        lr.IDMerker = arr[9];
                                        lr.Referenzkuerzel = arr[10];
                                        // Each ID registered here lets later "1" rows find this
                                        // supplier through GetFromID.
                                        lr.AddID(arr[11]);
                                        lr.Lieferant = arr[13];
                                        dataFile.Add(lr);
                                    }
                                    else
                                    {
                                        lr.AddID(arr[11]);

                                        if (arr[6] != "")
                                        {
                                            variante = new Variante();
                                            variante.Name = arr[6];
                                            variante.Matchnummer = arr[11];
                                            // Positions are reused by name, so several L rows with
                                            // the same field 3 collect their variants under one
                                            // position.
                                            varpos = (Position)lr.GetPosition(arr[3]);
                                            if (varpos == null)
                                            {
                                                varpos = new Position();
                                                varpos.Name = arr[3];
                                                lr.AddPosition(varpos);
                                            }
                                            varpos.AddVariante(variante);
                                        }


                                    }
                                }

                                if (arr[4] == "2")
                                {
                                    // A row with a non-empty field 13 is a header: it opens a new
                                    // activity named by field 3 for the supplier keyed by field
                                    // 13, and its own data becomes the first line.
                                    if (arr.Length > 13 && arr[13] != "")
                                    {
                                        LieferantRecord lr2 = dataFile.GetLieferantRecord(arr[13]);
                                        if (lr2 == null)
                                        {
                                            // A header for an unknown supplier is skipped and
                                            // leaves act unchanged. Its continuation rows then
                                            // still go to the previous activity whenever the names
                                            // match.
                                            continue;
                                        }
                                        Activity activity = new Activity();                                        
                                        activity.Name = arr[3];
                                        act = activity;

                                        ActivityZeile az = new ActivityZeile();
                                        if (arr[1] == "N")
                                        {
                                            az.Status = Status.neu;
                                        }
                                        if (arr[1] == "A")
                                        {
                                            az.Status = Status.changed;
                                        }
                                        if (arr[1] == "L")
                                        {
                                            az.Status = Status.deleted;
                                        }

                                        az.Beschreibung = arr[7];
                                        az.Aufmerker = arr[8];
                                        az.IDMerker = arr[9];
                                        az.Referenzkuerzel = arr[10];
                                        az.IDNummer = arr[11];

                                        // The quantity is an integer in thousandths, so "2500"
                                        // gives 2.5. A decimal point or an empty field makes
                                        // Int32.Parse throw FormatException.
                                        double mge = Int32.Parse(arr[12]);
                                        az.Menge = mge/1000;
                                        act.AddActivityZeile(az);
                                        // act keeps pointing at this activity, so continuation
                                        // rows with the same field 3 add their lines to it.
                                        lr2.AddActivity(activity);
                                    }
                                    else
                                    {                             
                                        ActivityZeile az = new ActivityZeile();
                                        // A continuation row is dropped when no activity is open
                                        // yet or when its field 3 differs from the open activity's
                                        // name.
                                        if (act != null)
                                        {
                                            if (act.Name != arr[3])
                                            {
                                                continue;
                                            }
                                            if (arr[1] == "N")
                                            {
                                                az.Status = Status.neu;
                                            }
                                            if (arr[1] == "A")
                                            {
                                                az.Status = Status.changed;
                                            }
                                            if (arr[1] == "L")
                                            {
                                                az.Status = Status.deleted;
                                            }

                                            az.Beschreibung = arr[7];
                                            az.Aufmerker = arr[8];
                                            az.IDMerker = arr[9];
                                            az.Referenzkuerzel = arr[10];
                                            az.IDNummer = arr[11];

                                            double mge = Int32.Parse(arr[12]);
                                            az.Menge = mge / 1000;
                                            act.AddActivityZeile(az);
                                        }
                                    }
                                }

                                if (arr[4] == "1")
                                {
                                    if (arr.Length > 13 && arr[13] != "")
                                    {
                                        // The supplier is found by ID via field 3, not by field
                                        // 13. A row whose ID belongs to no supplier is skipped.
                                        LieferantRecord lr2 = dataFile.GetFromID(arr[3]);
                                        if (lr2 == null)
                                        {
                                            continue;
                                        }
                                        // The position number is field 3 up to the first '-', so
                                        // "100-2" gives "100" and "100" stays "100".
                                        int pindex = arr[3].IndexOf('-');
                                        string posnr;

                                        if (pindex != -1)
                                        {
                                            posnr = arr[3].Substring(0, pindex);
                                        }
                                        else
                                        {
                                            posnr = arr[3];
                                        }

                                        // Each position number is recorded once in the list
                                        // returned by GetPosNrCollection, in first-seen order.
                                        List<string> positionsNummern = dataFile.GetPosNrCollection();
                                        if (!positionsNummern.Contains(posnr))
                                        {
                                            positionsNummern.Add(posnr);
                                        }

                                        // The position is looked up under the supplier by the
                                        // shortened number, which can match a position that an L
                                        // row named by field 3.
                                        IPosition vorhandenePosition = lr2.GetPosition(posnr);
                                        if (vorhandenePosition == null)
                                        {
                                            // A position not seen before is created with this row
                                            // as its first line of its own. Continuation rows then
                                            // go to the position itself, since its line count is
                                            // no longer 0.
                                            Position position = new Position();
                                            pos = position;
                                            position.Name = posnr;
                                            Positionszeile poz = new Positionszeile();
                                            if (arr[1] == "N")
                                            {
                                                poz.Status = Status.neu;
                                            }
                                            if (arr[1] == "A")
                                            {
                                                poz.Status = Status.changed;
                                            }
                                            if (arr[1] == "L")
                                            {
                                                poz.Status = Status.deleted;
                                            }

                                            poz.Beschreibung = arr[7];
                                            poz.Aufmerker = arr[8];
                                            poz.IDMerker = arr[9];
                                            poz.Referenzkuerzel = arr[10];
                                            poz.IDNummer = arr[11];

                                            double mge = Int32.Parse(arr[12]);
                                            poz.Menge = mge / 1000;
                                            pos.AddPositionszeile(poz);
                                            lr2.AddPosition(pos);
                                        }
                                        else
                                        {
                                            // For an existing position, the row goes only to the
                                            // first variant whose Matchnummer equals the full
                                            // field 3. For example, "100-2" matches a variant
                                            // built from an L row with field 11 "100-2". With no
                                            // match, the row is dropped and variante stays null,
                                            // so the following continuation rows are dropped too
                                            // while the position has no lines of its own.
                                            pos = (Position)vorhandenePosition;
                                            variante = null;
                                            for (int i = 0; i < vorhandenePosition.VariantenCount; i++)
                                            {
                                                IVariante ivar = vorhandenePosition.GetVarianteAt(i);
                                                if (ivar.Matchnummer == arr[3])
                                                {
                                                    Positionszeile variantenpos = new Positionszeile();
                                                    if (arr[1] == "N")
                                                    {
                                                        variantenpos.Status = Status.neu;
                                                    }
                                                    if (arr[1] == "A")
                                                    {
                                                        variantenpos.Status = Status.changed;
                                                    }
                                                    if (arr[1] == "L")
                                                    {
                                                        variantenpos.Status = Status.deleted;
                                                    }

                                                    variantenpos.Beschreibung = arr[7];
                                                    variantenpos.Aufmerker = arr[8];
                                                    variantenpos.IDMerker = arr[9];
                                                    variantenpos.Referenzkuerzel = arr[10];
                                                    variantenpos.IDNummer = arr[11];

                                                    double mge = Int32.Parse(arr[12]);
                                                    variantenpos.Menge = mge / 1000;

                                                    variante = (Variante)ivar;
                                                    variante.AddPositionszeile(variantenpos);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A continuation row goes to the current variant while the
                                        // current position has no lines of its own; it is dropped
                                        // with its header row when no variant matched. This needs
                                        // pos to be set by an earlier row, or it throws
                                        // NullReferenceException.
                                        Positionszeile poz = new Positionszeile();
                                        if (arr[1] == "N")
                                        {
                                            poz.Status = Status.neu;
                                        }
                                        if (arr[1] == "A")
                                        {
                                            poz.Status = Status.changed;
                                        }
                                        if (arr[1] == "L")
                                        {
                                            poz.Status = Status.deleted;
                                        }

                                        poz.Beschreibung = arr[7];
                                        poz.Aufmerker = arr[8];
                                        poz.IDMerker = arr[9];
                                        poz.Referenzkuerzel = arr[10];
                                        poz.IDNummer = arr[11];

                                        double mge = Int32.Parse(arr[12]);
                                        poz.Menge = mge / 1000;
                                        if (pos.PositionszeilenCount == 0)
                                        {
                                            if (variante != null)
                                            {
                                                variante.AddPositionszeile(poz);
                                            }
                                        }
                                        else
                                        {
                                            pos.AddPositionszeile(poz);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    streamReader.Close();
                }
                finally
                {
                    // The finally block closes the reader also when parsing throws.
                    if (streamReader != null)
                    {
                        streamReader.Close();
                    }
                }

                // Folding runs over every supplier in dataFile once reading has finished. A
                // position with exactly one variant takes over that variant's lines and drops its
                // variants, so it looks like a plain position. Positions with no variants or with
                // several keep their structure.
                for (int i = 0; i < dataFile.LieferantCount; i++)
                {
                    LieferantRecord lr = (LieferantRecord)dataFile.GetLieferantAt(i);

                    for (int j = 0; j < lr.PositionCount; j++)
                    {
                        Position position = (Position)lr.GetPositionAt(j);
                        // For example, a position whose only variant holds three lines ends up
                        // with those three lines added after any lines it already had, and with no
                        // variants.
                        if (position.VariantenCount == 1)
                        {
                            Variante variante = (Variante)position.GetVarianteAt(0);
                            for (int k = 0; k < variante.PositionszeilenCount; k++)
                            {
                                Positionszeile pz = (Positionszeile)variante.GetPositionsZeileAt(k);
                                position.AddPositionszeile(pz);
                            }
                            position.ClearVarianten();
                        }
                    }
                }
        }
    }
}
