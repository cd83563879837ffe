/*
 * Serializable terminal description implementing ITerminal, the type returned by GetTerminal and
 * carried inside TerminalConfiguration. It holds id, name, description, a type name, mode, two
 * flags, and lists of users, companies, cost centres, cost groups, accounts and responsible
 * persons. The constructor fills every list and the name, description and mode strings, so only
 * TerminalArt is null on a new object. Unlike ConfigurationTerminal, the type is a plain string
 * and both flags start false.
 */
using System;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class Terminal : ITerminal
    {
        #region Constructors
        /// <summary>
        /// Field initializers run before this body, so the null initializers below are always
        /// replaced by empty lists here.
        /// </summary>
        public Terminal()
        {
            _benutzer = new List<IMitarbeiter>();
            _firmen = new List<IFirma>();
            _kostenStellen = new List<IKostenStelle>();
            _kostenGruppen = new List<IKostenGruppe>();
            _konten = new List<IKonto>();
            _verantwortliche = new List<IVerantwortliche>();

            _name = "";
            _beschreibung = "";
            _terminalMode = "";
            _deactivateLogin = false;
            _projektBuchungen = false;
            // Guid.Empty is also the field's default value; the second constructor overwrites it.
            this._id = Guid.Empty;            
        }
        /// <summary>
        /// Runs the empty constructor first, so lists and strings are ready before the id and name
        /// are set. A null name is stored as null.
        /// </summary>
        public Terminal(Guid id, string name) : this()
        {
            this._id = id;
            this._name = name;
            
        }

        #endregion
        #region Members
        protected Guid _id;
        protected List<IMitarbeiter> _benutzer = null;
        protected List<IFirma> _firmen = null;
        protected List<IKostenStelle> _kostenStellen = null;
        protected List<IKostenGruppe> _kostenGruppen = null;    
        protected List<IKonto> _konten = null;
        protected List<IVerantwortliche> _verantwortliche = null;
        protected string _name;
        protected string _beschreibung;
        /// <summary>
        /// Left unset by both constructors, so TerminalArt stays null until assigned.
        /// </summary>
        protected string _terminalArt;
        protected bool _deactivateLogin;
        protected bool _projektBuchungen;
        protected string _terminalMode;
        #endregion

        #region Public Properties
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public List<IMitarbeiter> Benutzer
        {
            get { return _benutzer; }
            set { _benutzer = value; }
        }
        public List<IFirma> Firmen
        {
            get { return _firmen; }
            set { _firmen = value; }
        }
        public List<IKostenStelle> KostenStellen
        {
            get { return _kostenStellen; }
            set { _kostenStellen = value; }
        }
        public List<IKostenGruppe> KostenGruppen
        {
            get { return _kostenGruppen; }
            set { _kostenGruppen = value; }
        }
        public List<IKonto> Konten
        {
            get { return _konten; }
            set { _konten = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { _beschreibung = value; }
        }
        public List<IVerantwortliche> Verantwortliche
        {
            get { return _verantwortliche; }
            set { _verantwortliche = value; }
        }
        public string TerminalArt
        {
            get { return _terminalArt; }
            set { _terminalArt = value; }
        }
        public bool DeactivateLogin
        {
            get { return _deactivateLogin; }
            set { _deactivateLogin = value; }
        }
        public bool ProjektBuchungen
        {
            get { return _projektBuchungen; }
            set { _projektBuchungen = value; }
        }
        public string TerminalMode
        {
            get { return _terminalMode; }
            set { _terminalMode = value; }
        }
        #endregion
    }
}
