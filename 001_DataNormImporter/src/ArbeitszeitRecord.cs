/*
 * Holds one working-time entry as a COM-visible object with a fixed GUID. No class interface is
 * generated, so COM clients reach it only through IArbeitszeitRecord. The constructor and setters
 * are internal, so only code in this assembly creates and fills it. The strings start empty and
 * the unit starts at 0.
 */
using System;
using System.Runtime.InteropServices;


namespace DataNormImporter
{
    [Guid("EBE7619E-3083-41b6-B6A5-846E4A917581")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ArbeitszeitRecord : IArbeitszeitRecord
    {
        internal ArbeitszeitRecord()
        {
        }

        /// <summary>
        /// ArbeitszeitReaderV5 stores this already scaled, in tenths or thousandths of the raw file
        /// value depending on Merker2.
        /// </summary>
        private double _arbeitseinheit;

        public double Arbeitseinheit
        {
            get { return _arbeitseinheit; }
            internal set { _arbeitseinheit = value; }
        }
        private string _nummernmerker = "";

        public string Nummernmerker
        {
            get { return _nummernmerker; }
            internal set { _nummernmerker = value; }
        }
        private string _kuerzel = "";

        public string Kuerzel
        {
            get { return _kuerzel; }
            internal set { _kuerzel = value; }
        }
        private string _nummer = "";

        public string Nummer
        {
            get { return _nummer; }
            internal set { _nummer = value; }
        }
        private string _merker1 = "";

        public string Merker1
        {
            get { return _merker1; }
            internal set { _merker1 = value; }
        }

        private string _merker2 = "";

        public string Merker2
        {
            get { return _merker2; }
            internal set { _merker2 = value; }
        }

    }
}
