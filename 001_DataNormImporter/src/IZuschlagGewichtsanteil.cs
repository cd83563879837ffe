using System;
using System.Runtime.InteropServices;

namespace DataNormImporter
{
    /// <summary>
    /// Interface für einen Zuschlagsdatensatz für Gewichtsanteile.
    /// </summary>
    [Guid("90CE8109-094E-45bc-8695-7B70A4D05F09")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IZuschlagGewichtsanteil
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
        /// Attribut Rohstoffmerker.
        /// </summary>
        String Rohstoffmerker { get; }

        /// <summary>
        /// Attribut für PreiseKz.
        /// </summary>
        String Preiskennzeichen { get; }
        
        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        Double Preiseinheit { get; }
        
        /// <summary>
        /// Attribut für die Bezugspreisbasis.
        /// </summary>
        Double Bezugspreisbasis { get; }
        
        /// <summary>
        /// Attribut für den multiplikatorBezugspreisbasis.
        /// </summary>
        Double MultiplikatorBezugspreisbasis { get; }
        
        /// <summary>
        /// Attribut für den Gewichtsanteil.
        /// </summary>
        Double Gewichtsanteil { get;}
        
        /// <summary>
        /// Attribut für den MultiplikatorGewichtsanteil.
        /// </summary>
        Double MultiplikatorGewichtsanteil { get;}
    }

    /// <summary>
    /// Klasse für einen Zuschlagsdatensatz für Gewichtsanteile.
    /// </summary>
    [Guid("ED866046-09A7-40b5-B7BD-2E036009143F")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ZuschlagGewichtsanteil : IZuschlagGewichtsanteil
    {
        #region Fields

        // status 
        private Status _status;

        // records
        private String _satznummer ="";
        /// <summary>
        /// Text fields default to "" so COM readers get an empty string when a field is absent.
        /// </summary>
        private String _rohstoffmerker = "";
        private String _preiskennzeichen = "";
        /// <summary>
        /// Numeric fields default to 0.0.
        /// </summary>
        private Double _preiseinheit;
        /// <summary>
        /// The base reference price is stored as read; its multiplier is kept in a separate field
        /// and is not applied here.
        /// </summary>
        private Double _bezugspreisbasis;
        private Double _multiplikatorBezugspreisbasis;
        private Double _gewichtsanteil;
        /// <summary>
        /// Backs MultiplikatorGewichtsanteil; it is not combined with Gewichtsanteil in this class.
        /// </summary>
        private Double _multiplikatorGewichtsanteil;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the importer creates weight-share records; clients reach them via
        /// ArtikelRecord.GetZuschlagGewichtsanteilAt.
        /// </summary>
        internal ZuschlagGewichtsanteil()
        {
        }
        #endregion

        #region IZuschlagGewichtsanteil Members
        /// <summary>
        /// Datensatzstatus.
        /// </summary>
        public Status Status
        {
            get { return _status; }
            // Record-level status, separate from the article's own status.
            internal set { _status = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Attribut für den MultiplikatorGewichtsanteil.
        /// </summary>
        public Double MultiplikatorGewichtsanteil 
        {
            get { return _multiplikatorGewichtsanteil; }
            // Defaults to 0.0, so an unapplied multiplier read as 0 would zero any product
            // computed with it.
            internal set { _multiplikatorGewichtsanteil = value; }
        }
        /// <summary>
        /// Attribut für den Gewichtsanteil.
        /// </summary>
        public Double Gewichtsanteil 
        {
            get { return _gewichtsanteil; }
            internal set { _gewichtsanteil = value; }
        }
        /// <summary>
        /// Attribut für den multiplikatorBezugspreisbasis.
        /// </summary>
        public Double MultiplikatorBezugspreisbasis 
        {
            get { return _multiplikatorBezugspreisbasis; }
            // Stored as read; no default of 1 is substituted when the field is missing.
            internal set { _multiplikatorBezugspreisbasis = value; }
        }
        /// <summary>
        /// Attribut für die Bezugspreisbasis.
        /// </summary>
        public Double Bezugspreisbasis 
        {
            get { return _bezugspreisbasis; }
            internal set { _bezugspreisbasis = value; }
        }
        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        public Double Preiseinheit 
        {
            get { return _preiseinheit; }
            // No zero check is made on the price unit.
            internal set { _preiseinheit = value; }
        }

        /// <summary>
        /// Attribut für PreisKz.
        /// </summary>
        public String Preiskennzeichen 
        {
            get { return _preiskennzeichen; }
            internal set { _preiskennzeichen = value; }
        }

        /// <summary>
        /// Attribut Rohstoffmerker.
        /// </summary>
        public String Rohstoffmerker 
        {
            get { return _rohstoffmerker; }
            internal set { _rohstoffmerker = value; }
        }

        /// <summary>
        /// Attribut für die Satznummer.
        /// </summary>
        public String Satznummer 
        {
            get { return _satznummer; }
            // The record number is kept as text to preserve its exact form.
            internal set { _satznummer = value; }
        }

        #endregion
    }
}
