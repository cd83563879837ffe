/*
 * Holds one discount entry as a COM-visible object with a fixed GUID. No class interface is
 * generated, so COM clients reach it only through IRabattRecord. The constructor and setters are
 * internal, so only code in this assembly builds it. The strings start empty and Wert starts at 0.
 */
using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    [Guid("F52F8981-F453-4876-A443-184C50B19CBC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RabattRecord : IRabattRecord
    {
        internal RabattRecord()
        {
        }

        private double _wert;

        public double Wert
        {
            get { return _wert; }
            internal set { _wert = value; }
        }

        private string _rabattgruppe = "";

        public string Rabattgruppe
        {
            get { return _rabattgruppe; }
            internal set { _rabattgruppe = value; }
        }


        private string _rabattkennzeichen = "";

        public string Rabattkennzeichen
        {
            get { return _rabattkennzeichen; }
            internal set { _rabattkennzeichen = value; }
        }


        private string _rabattgruppenbezeichnung = "";

        public string Rabattgruppenbezeichnung
        {
            get { return _rabattgruppenbezeichnung; }
            internal set { _rabattgruppenbezeichnung = value; }
        }

    }
}
