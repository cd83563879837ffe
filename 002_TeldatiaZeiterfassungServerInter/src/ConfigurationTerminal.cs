/*
 * Holds one terminal's configuration as a serializable data object: id, name, description,
 * terminal type, mode, three flags, password bytes, online time and hash. It also holds the lists
 * of users, user groups, accounts, account groups, cost centres, project groups and companies
 * assigned to the terminal. It implements IConfigurationTerminal, the type that GetAllTerminals,
 * AddTerminal and UpdateTerminal of the administration interface pass around. Every list starts
 * empty and three flags start true, so a new instance is usable before anything is set.
 */
using System;
using System.Collections.Generic;


namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class ConfigurationTerminal : IConfigurationTerminal
    {
        #region Members
        Guid _terminalId;
        List<IMitarbeiter> _mitarbeiter;
        List<IMitarbeitergruppe> _mitarbeiterGruppen;
        List<IKonto> _konten;
        List<IKontengruppe> _kontoGruppen;
        List<IKostenStelle> _projekte;
        List<IProjektgruppe> _projektGruppen;
        List<IFirma> _firmen;
        TerminalArt _terminalArt;
        string _name;
        bool _configAvailable;
        DateTime _onlineTime;
        bool _projektBuchungen;
        string _mode;
        string _beschreibung;
        bool _deactivateLogin;
        byte[] _passwort;

        /// <summary>
        /// Marked NonSerialized, so a deserialized copy has a null hash until HashSumme is set
        /// again. The other fields, including the password bytes, are serialized.
        /// </summary>
        [NonSerialized]
        byte[] _hashSumme;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates every list empty, so the list properties never return null unless a setter
        /// assigns null. ConfigurationAvailable, ProjektBuchungen and DeactivateLogin start true,
        /// whereas Terminal starts its two flags false.
        /// </summary>
        public ConfigurationTerminal()
        {
            _mitarbeiter = new List<IMitarbeiter>();
            _mitarbeiterGruppen = new List<IMitarbeitergruppe>();
            _konten = new List<IKonto>();
            _kontoGruppen = new List<IKontengruppe>();
            _projekte = new List<IKostenStelle>();
            _projektGruppen = new List<IProjektgruppe>();
            _firmen = new List<IFirma>();
            _configAvailable = true;
            _projektBuchungen = true;
            _deactivateLogin = true;

        }

        #endregion
        #region Public Properties
        public Guid TerminalId
        {
            get { return _terminalId; }
            set { _terminalId = value; }
        }
        /// <summary>
        /// Returns the stored list itself, not a copy, so a caller that adds to it changes this
        /// object.
        /// </summary>
        public List<IMitarbeiter> Benutzer
        {
            get { return _mitarbeiter; }
            set { _mitarbeiter = value; }
        }
        public List<IMitarbeitergruppe> BenutzerGruppen
        {
            get { return _mitarbeiterGruppen; }
            set { _mitarbeiterGruppen = value; }
        }
        public List<IFirma> Firmen
        {
            get { return _firmen; }
            set { _firmen = value; }
        }
        /// <summary>
        /// Backed by the field named _projekte.
        /// </summary>
        public List<IKostenStelle> KostenStellen
        {
            get { return _projekte; }
            set { _projekte = value; }
        }
        public List<IProjektgruppe> ProjektGruppen
        {
            get { return _projektGruppen; }
            set { _projektGruppen = value; }
        }
        public List<IKonto> Konten
        {
            get { return _konten; }
            set { _konten = value; }
        }
        public List<IKontengruppe> KontoGruppen
        {
            get { return _kontoGruppen; }
            set { _kontoGruppen = value; }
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
        public TerminalArt TerminalArt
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
            get { return _mode; }
            set { _mode = value; }
        }
        public bool ConfigurationAvailable
        {
            get { return _configAvailable; }
            set { _configAvailable = value; }
        }
        /// <summary>
        /// Keeps the array reference as given, so a caller who changes the array afterwards also
        /// changes what this property returns.
        /// </summary>
        public byte[] Passwort
        {
            get { return _passwort; }
            set { _passwort = value; }
        }
        public DateTime OnlineZeit
        {
            get { return _onlineTime; }
            set { _onlineTime = value; }
        }

        public byte[] HashSumme
        {
            get { return _hashSumme; }
            set { _hashSumme = value; }
        }
        #endregion
    }
}
