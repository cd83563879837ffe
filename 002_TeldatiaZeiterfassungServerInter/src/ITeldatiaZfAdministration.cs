using System;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// administrationsfunktionen des proxyservice
    /// </summary>
    public interface ITeldatiaZfAdministration
    {
        #region Method's

        #region Public

        #region Login/Logout/SystemInfo
        /// <summary>
        /// anmeldefunktion
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="sha1Password"></param>
        /// <param name="securityToken"></param>
        void Login(string userName, byte[] sha1Password, out ISecurityToken securityToken);
        /// <summary>
        /// abmeldefunktion
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        bool Logout(ISecurityToken securityToken);
        #endregion

        #region Abfragefunktionen
        /// <summary>
        /// holt alle firmen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IFirma> GetAllFirmen(ISecurityToken securityToken);
        /// <summary>
        /// hollen alle mitarbeiter (wenn firma angegeben wird, dann kommen nur mitarbeiter dieser firma)
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="firma"></param>
        /// <returns></returns>
        List<IMitarbeiter> GetAllMitarbeiter(ISecurityToken securityToken, IFirma firma);
        /// <summary>
        /// holt alle kostenstellen (wenn firma angegeben wird, dann kommen nur kostenstellen dieser firma)
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="firma"></param>
        /// <returns></returns>
        List<IKostenStelle> GetAllKostenStellen(ISecurityToken securityToken, IFirma firma);
        /// <summary>
        /// holt alle kostengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IKostenGruppe> GetAllKostenGruppen(ISecurityToken securityToken);
        /// <summary>
        /// hollt alle konten
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IKonto> GetAllKonten(ISecurityToken securityToken);
        /// <summary>
        /// hollt alle mitarbeitergruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IMitarbeitergruppe> GetAllMitarbeitergruppen(ISecurityToken securityToken);
        /// <summary>
        /// hollt alle kontengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IKontengruppe> GetAllKontengruppen(ISecurityToken securityToken);
        /// <summary>
        /// hollt alle projektgruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IProjektgruppe> GetAllProjektgruppen(ISecurityToken securityToken);
        /// <summary>
        /// hollt alle bas gruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IBasGruppe> GetAllBasGruppen(ISecurityToken securityToken);
        #endregion

        #region Terminalfunktionen
        /// <summary>
        /// hollt alle terminalarten (die in der datenbank vorhanden sind)
        /// </summary>
        /// <returns></returns>
        List<TerminalArt> GetAllTerminalArten();
        /// <summary>
        /// holt alle terminals (wenn für ein terminal online gestartet wurde, kommt es schon vor, dass keine kostenstellen etc. gefunden wurden)
        /// </summary>
        /// <param name="securityToken"></param>
        /// <returns></returns>
        List<IConfigurationTerminal> GetAllTerminals(ISecurityToken securityToken);
        /// <summary>
        /// holt typinformation über ein terminal
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminalId"></param>
        /// <returns></returns>
        ITerminal GetTerminal(ISecurityToken securityToken, Guid terminalId);
        #endregion
        #endregion

        #region Create/Update/Delete/Add_Stammdaten

        #region Stammdaten
        /// <summary>
        /// anlegen von mitarbeitern
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="mitarbeiter"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter);
        /// <summary>
        /// update von mitarbeitern
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="mitarbeiter"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter);
        /// <summary>
        /// löschen von mitarbeitern
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="mitarbeiter"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteMitarbeiter(ISecurityToken securityToken, List<IMitarbeiter> mitarbeiter);

        /// <summary>
        /// anlegen von firmen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="firma"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddFirma(ISecurityToken securityToken, List<IFirma> firma);
        /// <summary>
        /// update von firmen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="firma"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateFirma(ISecurityToken securityToken, List<IFirma> firma);
        /// <summary>
        /// löschen von firmen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="firma"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteFirma(ISecurityToken securityToken, List<IFirma> firma);

        /// <summary>
        /// anlegen von konten
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="konto"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddKonto(ISecurityToken securityToken, List<IKonto> konto);
        /// <summary>
        /// update von konten
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="konto"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateKonto(ISecurityToken securityToken, List<IKonto> konto);
        /// <summary>
        /// löschen von konten
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="konto"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteKonto(ISecurityToken securityToken, List<IKonto> konto);

        /// <summary>
        /// anlegen von kostenstellen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenStellen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen);
        /// <summary>
        /// update von kostenstellen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenStellen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen);
        /// <summary>
        /// löschen von kostenstellen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenStellen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteKostenStelle(ISecurityToken securityToken, List<IKostenStelle> kostenStellen);

        /// <summary>
        /// anlegen von kostengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenGruppen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen);
        /// <summary>
        /// update von kostengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenGruppen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen);
        /// <summary>
        /// löschen von kostengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="kostenGruppen"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteKostenGruppe(ISecurityToken securityToken, List<IKostenGruppe> kostenGruppen);

        #endregion

        #region Gruppen
        #region Add
        /// <summary>
        /// erstellt mitarbeitergruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddMitarbeiterGruppe(ISecurityToken securityToken, List<IMitarbeitergruppe> group);
        /// <summary>
        /// erstellt kontengruppe
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddKontoGruppe(ISecurityToken securityToken, List<IKontengruppe> group);
        /// <summary>
        /// erstellt projektgruppe
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddProjektGruppe(ISecurityToken securityToken, List<IProjektgruppe> group);
        /// <summary>
        /// erstellt basgruppe
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> AddBasGruppe(ISecurityToken securityToken, List<IBasGruppe> group);
        #endregion
        #region Update
        /// <summary>
        /// update von mitarbeitergruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateMitarbeitergruppe(ISecurityToken securityToken, List<IMitarbeitergruppe> gruppe);
        /// <summary>
        /// update von kontengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateKontengruppe(ISecurityToken securityToken, List<IKontengruppe> gruppe);
        /// <summary>
        /// update von projektgruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateProjektgruppe(ISecurityToken securityToken, List<IProjektgruppe> gruppe);
        /// <summary>
        /// update von basgruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="gruppe"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> UpdateBasGruppe(ISecurityToken securityToken, List<IBasGruppe> gruppe);
        #endregion
        #region Delete
        /// <summary>
        /// löschen von mitarbeitergruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteMitarbeiterGruppe(ISecurityToken securityToken, IMitarbeitergruppe group);
        /// <summary>
        /// löschen von kontengruppen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteKontoGruppe(ISecurityToken securityToken, IKontengruppe group);
        /// <summary>
        /// löschen von projektgruppe
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteProjektGruppe(ISecurityToken securityToken, IProjektgruppe group);
        /// <summary>
        /// löschen von basgruppe
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="group"></param>
        /// <returns></returns>
        List<StammDatenErgebnis> DeleteBasGruppe(ISecurityToken securityToken, IBasGruppe group);
        #endregion
        #endregion
        #region Terminal
        /// <summary>
        /// erstellung von terminals
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminal"></param>
        void AddTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal);
        /// <summary>
        /// erstellung von terminals mit passwort
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminal"></param>
        /// <param name="terminalPasswort"></param>
        void AddTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal, byte[] terminalPasswort);
        /// <summary>
        /// entfernt das terminal
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminalId"></param>
        /// <returns></returns>
        bool RemoveTerminal(ISecurityToken securityToken, Guid terminalId);
        /// <summary>
        /// update von einem terminal
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminal"></param>
        /// <returns></returns>
        bool UpdateTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal);
        /// <summary>
        /// update von einem terminal mit passwort
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="terminal"></param>
        /// <param name="terminalPasswort"></param>
        /// <returns></returns>
        bool UpdateTerminal(ISecurityToken securityToken, IConfigurationTerminal terminal, byte[] terminalPasswort);
        /// <summary>
        /// generiert in eine terminal hashsumme bzw. speicher diese
        /// </summary>
        /// <param name="securityToken"></param>
        void GenerateTerminalHash(ISecurityToken securityToken);
        #endregion
        #endregion
        #endregion

        #region Misc
        /// <summary>
        /// holt online status eines terminals
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        string GetTerminalOnlineStatus(Guid id);
        /// <summary>
        /// holt das alte passwort
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        byte[] GetOldPasswort(string userName);
        /// <summary>
        /// aendert ein passwort
        /// </summary>
        /// <param name="username"></param>
        /// <param name="newPasswort"></param>
        /// <param name="oldPasswort"></param>
        /// <returns></returns>
        bool ChangePasswort(string username, byte[] newPasswort, byte[] oldPasswort);
        /// <summary>
        /// hollt keys
        /// </summary>
        /// <returns></returns>
        string GetRSAKeys();
        /// <summary>
        /// buchung eines buchungssatzes
        /// </summary>
        /// <param name="readData"></param>
        /// <returns></returns>
        bool DoOfflineBuchungen(string readData);
        /// <summary>
        /// erstellung eines verantwortlichen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="verantwortlicheListe"></param>
        /// <param name="terminalId"></param>
        void AddVerantwortliche(ISecurityToken securityToken, List<IVerantwortliche> verantwortlicheListe, Guid terminalId);
        /// <summary>
        /// löschen einen verantwortlichen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="verantwortlicheListe"></param>
        /// <param name="terminalId"></param>
        void RemoveVerantwortliche(ISecurityToken securityToken, List<IVerantwortliche> verantwortlicheListe, Guid terminalId);
        #endregion
    }
}
