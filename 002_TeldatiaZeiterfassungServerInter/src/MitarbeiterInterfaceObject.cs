/*
 * Serializable employee record implementing IMitarbeiter: salutation, title, first and last name,
 * badge number, hourly wage as a string, entry and exit dates, password bytes, an id and the
 * owning company. Only a parameterless constructor exists. It creates an empty
 * FirmaInterfaceObject, so Firma is not null on a new object, and every other value is set through
 * properties. Name is derived from the two name fields and is read-only.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    
    public class MitarbeiterInterfaceObject : IMitarbeiter
    {
        #region Members
        protected string _anrede;
        /// <summary>
        /// Dates that are never set stay at DateTime.MinValue, the default for a DateTime field.
        /// </summary>
        protected DateTime _austrittsDatum;
        protected DateTime _eintrittsDatum;
        protected string _ausweisNummer;
        protected string _stundenlohn;
        protected FirmaInterfaceObject _firma;
        protected byte[] _sha1Passwort;
        protected string _titel;
        protected string _vorname;
        protected string _zuname;
        protected Guid _id;
        #endregion

        #region Constructors
        public MitarbeiterInterfaceObject()
        {
            _firma = new FirmaInterfaceObject();
        }

        #endregion

        #region Public Properties
        public string Anrede
        {
            get { return _anrede; }
            set { _anrede = value; }
        }
        public DateTime AustrittsDatum
        {
            get { return _austrittsDatum; }
            set { _austrittsDatum = value; }
        }
        public DateTime EintrittsDatum
        {
            get { return _eintrittsDatum; }
            set { _eintrittsDatum = value; }
        }
        public string AusweisNummer
        {
            get { return _ausweisNummer; }
            set { _ausweisNummer = value; }
        }
        public string Stundenlohn
        {
            get { return _stundenlohn; }
            set { _stundenlohn = value; }
        }
        public IFirma Firma
        {
            get { return _firma; }
            // As in KostenStelleInterfaceObject, an IFirma of another type becomes null through
            // the as cast.
            set { _firma = value as FirmaInterfaceObject; }
        }
        public byte[] Sha1Passwort
        {
            get { return _sha1Passwort; }
            set { _sha1Passwort = value; }
        }
        public string Titel
        {
            get { return _titel; }
            set { _titel = value; }
        }
        public string Vorname
        {
            get { return _vorname; }
            set { _vorname = value; }
        }
        public string Zuname
        {
            get { return _zuname; }
            set { _zuname = value; }
        }
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        #endregion

        #region IStammdatenBase Members
        /// <summary>
        /// Joins last name, a space and first name. With Zuname Muster and Vorname Anna it returns
        /// Muster Anna, and with both null it returns a single space.
        /// </summary>
        public string Name
        {
            get { return this._zuname + " " + this._vorname; }
        }
        #endregion
    }
}
