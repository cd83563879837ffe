using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für der Preisdatensatz.
    /// </summary>
    [Guid("B88B7F73-56C8-4e5a-B099-DB0F6248C495")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPreisRecord
    {
        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        double Preiseinheit { get; }
        /// <summary>
        /// Attribut für das PreisKz.
        /// </summary>
        string Preiskennzeichen { get; }
        /// <summary>
        /// Attribut für die ArtikelNr.
        /// </summary>
        string Artikelnummer { get; }
        /// <summary>
        /// Attribut für die Rabattgruppe.
        /// </summary>
        string Rabattgruppe { get; }
        /// <summary>
        /// Attribut für das Rabattkennzeichen1.
        /// </summary>
        string Rabattkennzeichen1 { get; }
        /// <summary>
        /// Attribut für den Preis.
        /// </summary>
        double Preis { get; }
        /// <summary>
        /// Attribut für den Wert1.
        /// </summary>
        string Wert1 { get; }
        /// <summary>
        /// Attribut für das Rabattkennzeichen2.
        /// </summary>
        string Rabattkennzeichen2 { get; }
        /// <summary>
        /// Attribut für den Wert2.
        /// </summary>
        double Wert2 { get; }
        /// <summary>
        /// Attribut für das Rabattkennzeichen3.
        /// </summary>
        string Rabattkennzeichen3 { get; }
        /// <summary>
        /// Attribut für den Wert3.
        /// </summary>
        double Wert3 { get; }
        /// <summary>
        /// Attribut für das gültigkeitsdatum.
        /// </summary>
        string GiltAb { get; }
    }

    /// <summary>
    /// Klasse für einen Preisdatensatz.
    /// </summary>
    [Guid("2F38855C-80A4-4a96-9942-CF13D797E927")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PreisRecord : IPreisRecord
    {
        #region Fields

        /// <summary>
        /// Numeric fields start at 0.0, so a price line that never sets them reports 0 for unit,
        /// price and the second and third values.
        /// </summary>
        private double _preiseinheit;
        private double _preis;
        private double _wert2;
        private double _wert3;
        /// <summary>
        /// String fields start as the empty string rather than null, so COM callers can read every
        /// text attribute without a null check.
        /// </summary>
        private string _artikelnummer = "";
        private string _preiskennzeichen = "";
        private string _rabattgruppe = "";
        private string _rabattkennzeichen1 = "";
        private string _wert1 = "";
        private string _rabattkennzeichen2 = "";
        private string _rabattkennzeichen3 = "";
        private string _giltAb = "";

        #endregion

        #region Constructor
        /// <summary>
        /// Only code in this assembly creates records; COM clients receive finished instances and
        /// can only read them.
        /// </summary>
        internal PreisRecord()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Attribut für die ArtikelNr.
        /// </summary>
        public string Artikelnummer
        {
            // Returns the stored string as it is; no trimming or case conversion happens here.
            get { return _artikelnummer; }
            // Every setter is internal, so the reader fills the record and COM clients see it as
            // read-only through IPreisRecord.
            internal set { _artikelnummer = value; }
        }

        /// <summary>
        /// Attribut für das PreisKz.
        /// </summary>
        public string Preiskennzeichen
        {
            get { return _preiskennzeichen; }
            // Passing null here makes the getter return null, which replaces the empty-string
            // default.
            internal set { _preiskennzeichen = value; }
        }

        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        public double Preiseinheit
        {
            get { return _preiseinheit; }
            // Holds whatever price unit the reader assigns; it is not checked against zero, so a
            // caller dividing Preis by it must handle 0 itself.
            internal set { _preiseinheit = value; }
        }

        /// <summary>
        /// Attribut für den Preis.
        /// </summary>
        public double Preis
        {
            get { return _preis; }
            // Stored as read; it is not divided by Preiseinheit here, so the price still refers to
            // that unit.
            internal set { _preis = value; }
        }

        /// <summary>
        /// Attribut für die Rabattgruppe.
        /// </summary>
        public string Rabattgruppe
        {
            get { return _rabattgruppe; }
            internal set { _rabattgruppe = value; }
        }

        /// <summary>
        /// Attribut für das Rabattkennzeichen1.
        /// </summary>
        public string Rabattkennzeichen1
        {
            get { return _rabattkennzeichen1; }
            internal set { _rabattkennzeichen1 = value; }
        }

        /// <summary>
        /// Attribut für den Wert1.
        /// </summary>
        public string Wert1
        {
            get { return _wert1; }
            // Wert1 is text while Wert2 and Wert3 are doubles, so callers must not treat the three
            // values as the same type.
            internal set { _wert1 = value; }
        }

        /// <summary>
        /// Attribut für das Rabattkennzeichen2.
        /// </summary>
        public string Rabattkennzeichen2
        {
            get { return _rabattkennzeichen2; }
            internal set { _rabattkennzeichen2 = value; }
        }

        /// <summary>
        /// Attribut für den Wert2.
        /// </summary>
        public double Wert2
        {
            get { return _wert2; }
            // Defaults to 0.0 when the price line carries no second value.
            internal set { _wert2 = value; }
        }

        /// <summary>
        /// Attribut für das Rabattkennzeichen3.
        /// </summary>
        public string Rabattkennzeichen3
        {
            get { return _rabattkennzeichen3; }
            internal set { _rabattkennzeichen3 = value; }
        }

        /// <summary>
        /// Attribut für den Wert3.
        /// </summary>
        public double Wert3
        {
            get { return _wert3; }
            // Defaults to 0.0 when the price line carries no third value.
            internal set { _wert3 = value; }
        }

        /// <summary>
        /// Attribut für das gültigkeitsdatum.
        /// </summary>
        public string GiltAb
        {
            get { return _giltAb; }
            // The validity date is kept as raw text; no date parsing or format check happens in
            // this class.
            internal set { _giltAb = value; }
        }

        #endregion
    }
}
