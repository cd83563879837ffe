// Stand-in für den Zeiterfassungsdienst: Dienstobjekt mit Administration und Buchungen.
// Nur was der Client aufruft, arbeitet; alle anderen Member werfen NotSupportedException.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

using Teldatia.Zeiterfassung.Server.Interface;

namespace ZfProxyService
{
    /// <summary>
    /// Das über Remoting veröffentlichte Dienstobjekt.
    /// </summary>
    class ProxyService : MarshalByRefObject, ITeldatiaZfProxyService
    {
        #region Fields
        readonly Administration _administration;
        readonly Buchungen _buchungen;
        #endregion

        #region Constructor
        internal ProxyService(Datenbestand daten)
        {
            _administration = new Administration(daten);
            _buchungen = new Buchungen(daten);
        }
        #endregion

        #region ITeldatiaZfProxyService Members

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public ITeldatiaZfAdministration Administration
        {
            get { return _administration; }
        }

        public ITeldatiaZfBuchungen Buchungen
        {
            get { return _buchungen; }
        }

        public ITeldatiaZfTerminalConfiguration TerminalConfiguration => throw new NotSupportedException();

        public IServiceInfo GetServiceInfo()
        {
            return new ServiceInfo("127.0.0.1", Environment.MachineName, "Zeiterfassungsdienst (Stand-in)", "1.0", ServiceModes.OwnDatabaseOnlyMode);
        }

        public DateTime GetServiceTime() => throw new NotSupportedException();
        public void TerminalOnline(ITerminalInfo terminal) => throw new NotSupportedException();

        #endregion
    }

    /// <summary>
    /// Anmeldung, Abmeldung und die Liste der Kostenstellen.
    /// </summary>
    class Administration : MarshalByRefObject, ITeldatiaZfAdministration
    {
        #region Fields
        readonly Datenbestand _daten;
        readonly List<SecurityToken> _tokens = new List<SecurityToken>();
        #endregion

        #region Constructor
        internal Administration(Datenbestand daten)
        {
            _daten = daten;
        }
        #endregion

        #region Methods

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Vergleicht den SHA1-Wert des hinterlegten Passworts, gebildet wie beim Client,
        /// mit dem erhaltenen.
        /// </summary>
        public void Login(string userName, byte[] sha1Password, out ISecurityToken securityToken)
        {
            string passwort;
            if (userName == null || sha1Password == null || !_daten.Benutzer.TryGetValue(userName, out passwort))
            {
                throw new InvalidLoginException("Benutzer oder Passwort ungültig.");
            }
            byte[] hash = new SHA1CryptoServiceProvider().ComputeHash(Encoding.Default.GetBytes(passwort));
            if (!hash.SequenceEqual(sha1Password))
            {
                throw new InvalidLoginException("Benutzer oder Passwort ungültig.");
            }

            SecurityToken token = new SecurityToken(Guid.NewGuid());
            lock (_tokens)
            {
                _tokens.Add(token);
            }
            securityToken = token;
        }

        public bool Logout(ISecurityToken securityToken)
        {
            lock (_tokens)
            {
                return securityToken is SecurityToken token && _tokens.Remove(token);
            }
        }

        public List<IKostenStelle> GetAllKostenStellen(ISecurityToken securityToken, IFirma firma)
        {
            lock (_tokens)
            {
                if (!(securityToken is SecurityToken token) || !_tokens.Contains(token))
                {
                    throw new InvalidSecurityTokenException("Ungültiges Sicherheitstoken.");
                }
            }

            List<IKostenStelle> kostenstellen = new List<IKostenStelle>();
            foreach (KostenStelleInterfaceObject kostenstelle in _daten.Kostenstellen)
            {
                if (firma == null || kostenstelle.Firma.Nummer == firma.Nummer)
                {
                    kostenstellen.Add(kostenstelle);
                }
            }
            return kostenstellen;
        }

        public List<IFirma> GetAllFirmen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IMitarbeiter> GetAllMitarbeiter(ISecurityToken securityToken, IFirma firma) => throw new NotSupportedException();
        public List<IKostenGruppe> GetAllKostenGruppen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IKonto> GetAllKonten(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IMitarbeitergruppe> GetAllMitarbeitergruppen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IKontengruppe> GetAllKontengruppen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IProjektgruppe> GetAllProjektgruppen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<IBasGruppe> GetAllBasGruppen(ISecurityToken securityToken) => throw new NotSupportedException();
        public List<TerminalArt> GetAllTerminalArten() => throw new NotSupportedException();
        public List<IConfigurationTerminal> GetAllTerminals(ISecurityToken securityToken) => throw new NotSupportedException();
        public ITerminal GetTerminal(ISecurityToken securityToken, Guid terminalId) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddFirma(ISecurityToken securityToken, List<IFirma> firma) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateFirma(ISecurityToken securityToken, List<IFirma> firma) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteFirma(ISecurityToken securityToken, List<IFirma> firma) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddKonto(ISecurityToken securityToken, List<IKonto> konto) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateKonto(ISecurityToken securityToken, List<IKonto> konto) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteKonto(ISecurityToken securityToken, List<IKonto> konto) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddMitarbeiterGruppe(ISecurityToken securityToken, List<IMitarbeitergruppe> group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddKontoGruppe(ISecurityToken securityToken, List<IKontengruppe> group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddProjektGruppe(ISecurityToken securityToken, List<IProjektgruppe> group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> AddBasGruppe(ISecurityToken securityToken, List<IBasGruppe> group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateMitarbeitergruppe(ISecurityToken securityToken, List<IMitarbeitergruppe> gruppe) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateKontengruppe(ISecurityToken securityToken, List<IKontengruppe> gruppe) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateProjektgruppe(ISecurityToken securityToken, List<IProjektgruppe> gruppe) => throw new NotSupportedException();
        public List<StammDatenErgebnis> UpdateBasGruppe(ISecurityToken securityToken, List<IBasGruppe> gruppe) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteMitarbeiterGruppe(ISecurityToken securityToken, IMitarbeitergruppe group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteKontoGruppe(ISecurityToken securityToken, IKontengruppe group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteProjektGruppe(ISecurityToken securityToken, IProjektgruppe group) => throw new NotSupportedException();
        public List<StammDatenErgebnis> DeleteBasGruppe(ISecurityToken securityToken, IBasGruppe group) => throw new NotSupportedException();
        public void AddTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal) => throw new NotSupportedException();
        public void AddTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal, byte[] terminalPasswort) => throw new NotSupportedException();
        public bool RemoveTerminal(ISecurityToken securityToken, Guid terminalId) => throw new NotSupportedException();
        public bool UpdateTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal) => throw new NotSupportedException();
        public bool UpdateTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal, byte[] terminalPasswort) => throw new NotSupportedException();
        public void GenerateTerminalHash(ISecurityToken securityToken) => throw new NotSupportedException();
        public string GetTerminalOnlineStatus(Guid id) => throw new NotSupportedException();
        public byte[] GetOldPasswort(string userName) => throw new NotSupportedException();
        public bool ChangePasswort(string username, byte[] newPasswort, byte[] oldPasswort) => throw new NotSupportedException();
        public string GetRSAKeys() => throw new NotSupportedException();
        public bool DoOfflineBuchungen(string readData) => throw new NotSupportedException();
        public void AddVerantwortliche(ISecurityToken securityToken, List<IVerantwortliche> verantwortlicheListe, Guid terminalId) => throw new NotSupportedException();
        public void RemoveVerantwortliche(ISecurityToken securityToken, List<IVerantwortliche> verantwortlicheListe, Guid terminalId) => throw new NotSupportedException();

        #endregion
    }

    /// <summary>
    /// Summiert die Stunden einer Kostenstelle je Kostengruppe.
    /// </summary>
    class Buchungen : MarshalByRefObject, ITeldatiaZfBuchungen
    {
        #region Fields
        readonly Datenbestand _daten;
        #endregion

        #region Constructor
        internal Buchungen(Datenbestand daten)
        {
            _daten = daten;
        }
        #endregion

        #region Methods

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(string kostenstellenNummer, Produktivwert produktivwert)
        {
            return Summieren(kostenstellenNummer, null, null, produktivwert);
        }

        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(string kostenstellenNummer, DateTime startDate, DateTime endDate, Produktivwert produktivwert)
        {
            return Summieren(kostenstellenNummer, startDate, endDate, produktivwert);
        }

        /// <summary>
        /// Paart je Mitarbeiter Beginn- und Endebuchungen der Kostenstelle in zeitlicher Folge.
        /// Mit Datumsangaben zählen nur Blöcke, deren Beginn und Ende an diesen Tagen oder
        /// dazwischen liegen.
        /// </summary>
        ReadOnlyCollection<IKostenGruppeStundenSumme> Summieren(string nummer, DateTime? von, DateTime? bis, Produktivwert produktivwert)
        {
            if (!_daten.Kostenstellen.Exists(k => k.Nummer == nummer))
            {
                throw new InvalidKostenstelleException("Unbekannte Kostenstelle: " + nummer);
            }

            List<ProjektBuchung> buchungen = _daten.Buchungen.Where(b => b.KostenStellenNummer == nummer)
                .OrderBy(b => b.AusweisNummer).ThenBy(b => b.UhrZeit).ThenBy(b => b is ProjektBeginnBuchung).ToList();

            Dictionary<string, TimeSpan> summen = new Dictionary<string, TimeSpan>();
            for (int i = 0; i < buchungen.Count; i += 2)
            {
                ProjektBeginnBuchung beginn = buchungen[i] as ProjektBeginnBuchung;
                ProjektEndeBuchung ende = i + 1 < buchungen.Count ? buchungen[i + 1] as ProjektEndeBuchung : null;
                if (beginn == null || ende == null || ende.AusweisNummer != beginn.AusweisNummer)
                {
                    throw new InvalidBuchungenException("Beginn- und Endebuchungen passen nicht zusammen: " + buchungen[i].AusweisNummer);
                }
                if (von.HasValue && (beginn.UhrZeit.Date < von.Value.Date || ende.UhrZeit.Date > bis.Value.Date))
                {
                    continue;
                }
                TimeSpan summe;
                summen.TryGetValue(beginn.KostenGruppenNummer, out summe);
                summen[beginn.KostenGruppenNummer] = summe + (ende.UhrZeit - beginn.UhrZeit);
            }

            List<IKostenGruppeStundenSumme> ergebnis = new List<IKostenGruppeStundenSumme>();
            foreach (KostenGruppeInterfaceObject gruppe in _daten.Kostengruppen)
            {
                TimeSpan summe;
                if (!summen.TryGetValue(gruppe.Nummer, out summe))
                {
                    continue;
                }
                summen.Remove(gruppe.Nummer);
                if (produktivwert == Produktivwert.alle || gruppe.Produktiv == (produktivwert == Produktivwert.produktiv))
                {
                    ergebnis.Add(new KostenGruppeStundenSummeInterfaceObject(gruppe, summe));
                }
            }
            if (summen.Count > 0)
            {
                throw new InvalidBuchungenException("Unbekannte Kostengruppe: " + summen.Keys.First());
            }
            return ergebnis.AsReadOnly();
        }

        public IBuchungsErgebnis Buchen(ITerminalInfo terminal, Buchung buchungsSatz) => throw new NotSupportedException();
        public ReadOnlyCollection<IBuchungsErgebnis> BatchBuchen(ITerminalInfo terminal, ReadOnlyCollection<Buchung> buchungen) => throw new NotSupportedException();
        public ReadOnlyCollection<IBuchungsErgebnis> InsertBuchungen(ISecurityToken securityToken, ReadOnlyCollection<Buchung> buchungen) => throw new NotSupportedException();
        public ReadOnlyCollection<IBuchungsErgebnis> UpdateBuchungen(ISecurityToken securityToken, ReadOnlyCollection<Buchung> buchungen) => throw new NotSupportedException();
        public ReadOnlyCollection<IBuchungsErgebnis> DeleteBuchungen(ISecurityToken securityToken, ReadOnlyCollection<Buchung> buchungen) => throw new NotSupportedException();
        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle) => throw new NotSupportedException();
        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle, Produktivwert produktivwert) => throw new NotSupportedException();
        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle, DateTime startDate, DateTime endDate) => throw new NotSupportedException();
        public ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle, DateTime startDate, DateTime endDate, Produktivwert produktivwert) => throw new NotSupportedException();
        public TimeSpan GetMitarbeiterSaldo(string ausweisNummer) => throw new NotSupportedException();
        public List<Buchung> GetMitarbeiterBuchungen(string ausweisNummer, int anzahlBuchungen) => throw new NotSupportedException();
        public List<Buchung> GetMitarbeiterBuchungen(string ausweisNummer, DateTime start, DateTime ende) => throw new NotSupportedException();
        public List<ManagerBuchung> GetManagerBuchungen(DateTime von, DateTime bis, Buchungstyp typ) => throw new NotSupportedException();
        public List<ManagerBuchung> GetManagerBuchungen(string ausweisNummer, DateTime von, DateTime bis, Buchungstyp typ) => throw new NotSupportedException();
        public List<ManagerBuchung> GetManagerBuchungenCompany(string firmennummer, DateTime von, DateTime bis, Buchungstyp typ) => throw new NotSupportedException();

        #endregion
    }
}
