/*
 * Reads working-time lines from a code page 850 text file into ArbeitszeitRecord objects, which it
 * adds to the given data file while reporting byte progress after every line. Fields are split on
 * ';' and counted from 0. Only lines that start with "C" and whose field 2 trims to "LBSA" become
 * records; every other line only counts toward progress.
 */
using System;
using System.Text;
using System.IO;


namespace DataNormImporter
{
    class ArbeitszeitReaderV5
    {
        public static void Read(ArbeitszeitDataFile dataFile)
        {
            if (!File.Exists(dataFile.Filename))
            {
                throw new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename);
            }

            StreamReader streamReader = null;
            try
            {
                streamReader = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));

                Encoding encoding = Encoding.GetEncoding(850);
                long bytes = 0;

                string line;
                while ((line = streamReader.ReadLine()) != null)
                {
                    // The count leaves out line terminators, so the progress figure trails the
                    // real file position by those bytes.
                    bytes += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytes);

                    if (line.StartsWith("C"))
                    {
                        ArbeitszeitRecord record = new ArbeitszeitRecord();
                        // There is no quoting or escaping. A C line needs at least three fields,
                        // and an LBSA line at least six, or indexing throws
                        // IndexOutOfRangeException.
                        string[] arr = line.Split(';');

                        if (arr[2].Trim() == "LBSA")
                        {
                            record.Nummernmerker = arr[3];
                            record.Kuerzel = arr[4];
                            record.Nummer = arr[5];

                            // A line with nine fields or more also supplies both flags and the
                            // unit. A shorter line leaves the flags empty and the unit at 0.
                            if (arr.Length > 8)
                            {
                                record.Merker1 = arr[6];
                                record.Merker2 = arr[7];
                                double arbeitseinheit = Double.Parse(arr[8]);

                                   
                                    // Merker2 "3" means the raw unit is in thousandths, and any
                                    // other value means tenths: "1500" gives 1.5 or 150.
                                    if (record.Merker2 == "3")
                                    {
                                        record.Arbeitseinheit = arbeitseinheit / 1000;
                                    }
                                    else
                                    {
                                        record.Arbeitseinheit = arbeitseinheit / 10;
                                    }
                            }


                            dataFile.Add(record);
                        }
                    }
                }
                streamReader.Close();
            }
            finally
            {
                if (streamReader != null)
                {
                    streamReader.Close();
                }
            }
        }
    }
}
