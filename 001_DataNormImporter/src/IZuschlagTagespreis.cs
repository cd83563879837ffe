using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für einen Zuschlagsrohstofftagespreisdatensatz.
    /// </summary>
    [Guid("B07EBBE9-EAA7-46ca-9777-661A1B14A724")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IZuschlagRohstofftagespreis
    {
        /// <summary>
        /// Datensatzstatus.
        /// </summary>
        Status Status { get;}
        
        /// <summary>
        /// Attribut für die Satznummer.
        /// </summary>
        String Satznummer { get; }

        /// <summary>
        /// Attribut für den Rohstoffmerker.
        /// </summary>
        String Rohstoffmerker { get; }
        
        /// <summary>
        /// Attribut für die Zuschlagsart.
        /// </summary>
        String Zuschlagsart { get; }
        
        /// <summary>
        /// Attribut für den Zuschlagskennzeichen.
        /// </summary>
        String Zuschlagskennzeichen { get; }
        
        /// <summary>
        /// Attribut für den PreiseKennzeichen.
        /// </summary>
        String Preiskennzeichen { get; }

        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        Double Preiseinheit { get; }
        
        /// <summary>
        /// Attribut für den Preis.
        /// </summary>
        Double Preis { get; }
        
        /// <summary>
        /// Attribut für den VonTagespreis.
        /// </summary>
        Double VonTagespreis { get; }
        
        /// <summary>
        /// Attribut für den BisTagespreis.
        /// </summary>
        Double BisTagespreis { get; }
        
        /// <summary>
        /// Attribut für den Umrechnungsfaktor
        /// </summary>
        Double Umrechnungsfaktor { get; }
        
        /// <summary>
        /// Attribut für den Gewichtsanteil.
        /// </summary>
        Double Gewichtsanteil { get; }
        
        /// <summary>
        /// Attribut für den FaktorGewichtsanteil.
        /// </summary>
        Double FaktorGewichtsanteil { get; }
    }

    /// <summary>
    /// Klasse für einen Zuschlagsrohstofftagespreisdatensatz
    /// </summary>
    [Guid("5EA44E34-BDC7-4054-A13F-CBF975E7713E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ZuschlagTagespreis : IZuschlagRohstofftagespreis
    {
        #region Fields

        // status
        private Status _status;

        // records
        private String _satznummer = "";
        /// <summary>
        /// Text fields default to "" so an unused field reads as empty, not null.
        /// </summary>
        private String _rohstoffmerker = "";
        private String _zuschlagsart = "";
        private String _zuschlagskennzeichen = "";
        private String _preiskennzeichen = "";
        /// <summary>
        /// Numeric fields default to 0.0 when the surcharge line leaves them out.
        /// </summary>
        private Double _preiseinheit;
        private Double _preis;
        /// <summary>
        /// Lower bound of the daily-price range as read; it is not checked against BisTagespreis
        /// here.
        /// </summary>
        private Double _vonTagespreis;
        private Double _bisTagespreis;
        /// <summary>
        /// Defaults to 0.0, so a caller multiplying by it gets 0 when the factor was absent.
        /// </summary>
        private Double _umrechnungsfaktor;
        private Double _gewichtsanteil;
        private Double _faktorGewichtsanteil;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates surcharge records; clients reach them through
        /// ArtikelRecord.GetZuschlagTagespreisAt.
        /// </summary>
        internal ZuschlagTagespreis()
        {
        }
        #endregion

        #region IZuschlagRohstofftagespreis Members
        /// <summary>
        /// Datensatzstatus.
        /// </summary>
        public Status Status
        {
            get { return _status; }
            // Record-level status set by the reader.
            internal set { _status = value; }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Attribut für die Satznummer.
        /// </summary>
        public String Satznummer 
        {
            get { return _satznummer; }
            // The record number is kept as text, so leading zeros are preserved.
            internal set { _satznummer = value; }
        }

        /// <summary>
        /// Attribut für den Rohstoffmerker.
        /// </summary>
        public String Rohstoffmerker 
        {
            get { return _rohstoffmerker; }
            internal set { _rohstoffmerker = value; }
        }

        /// <summary>
        /// Attribut für die Zuschlagsart.
        /// </summary>
        public String Zuschlagsart 
        {
            get { return _zuschlagsart; }
            internal set { _zuschlagsart = value; }
        }

        /// <summary>
        /// Attribut für den Zuschlagskennzeichen.
        /// </summary>
        public String Zuschlagskennzeichen 
        {
            get { return _zuschlagskennzeichen; }
            internal set { _zuschlagskennzeichen = value; }
        }

        /// <summary>
        /// Attribut für den PreiseKennzeichen.
        /// </summary>
        public String Preiskennzeichen 
        {
            get { return _preiskennzeichen; }
            internal set { _preiskennzeichen = value; }
        }
        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        public Double Preiseinheit 
        {
            get { return _preiseinheit; }
            // No zero check; dividing the surcharge price by this unit needs a guard in the
            // caller.
            internal set { _preiseinheit = value; }
        }
        /// <summary>
        /// Attribut für den Preis.
        /// </summary>
        public Double Preis 
        {
            get { return _preis; }
            internal set { _preis = value; }
        }
        /// <summary>
        /// Attribut für den VonTagespreis.
        /// </summary>
        public Double VonTagespreis 
        {
            get { return _vonTagespreis; }
            // Stored as read; no ordering against the upper bound is enforced.
            internal set { _vonTagespreis = value; }
        }

        /// <summary>
        /// Attribut für den BisTagespreis.
        /// </summary>
        public Double BisTagespreis 
        {
            get { return _bisTagespreis; }
            // Stored as read; it may be 0 when the file leaves it empty.
            internal set { _bisTagespreis = value; }
        }

        /// <summary>
        /// Attribut für den Umrechnungsfaktor
        /// </summary>
        public Double Umrechnungsfaktor 
        {
            get { return _umrechnungsfaktor; }
            internal set { _umrechnungsfaktor = value; }
        }

        /// <summary>
        /// Attribut für den Gewichtsanteil.
        /// </summary>
        public Double Gewichtsanteil 
        {
            get { return _gewichtsanteil; }
            // Raw weight share; FaktorGewichtsanteil is stored alongside it and is not applied to
            // it here.
            internal set { _gewichtsanteil = value; }
        }

        /// <summary>
        /// Attribut für den FaktorGewichtsanteil.
        /// </summary>
        public Double FaktorGewichtsanteil 
        {
            get { return _faktorGewichtsanteil; }
            // Defaults to 0.0 when absent.
            internal set { _faktorGewichtsanteil = value; }
        }
        #endregion
    }
}
