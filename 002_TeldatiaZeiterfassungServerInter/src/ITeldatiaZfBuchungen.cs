using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// buchungsfunktionen im system
    /// </summary>
    public interface ITeldatiaZfBuchungen
    {
        #region Method`s
        #region Public

        /// <summary>
        /// wird die buchung gemacht
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="buchungsSatz"></param>
        /// <returns></returns>
        IBuchungsErgebnis Buchen(ITerminalInfo terminal, Buchung buchungsSatz);
        /// <summary>
        /// batchbuchung (von einem terminal)
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="buchungen"></param>
        /// <returns></returns>
        ReadOnlyCollection<IBuchungsErgebnis> BatchBuchen(ITerminalInfo terminal, ReadOnlyCollection<Buchung> buchungen);

        #region OfflineBuchungen
        /// <summary>
        /// offlinebuchungen einfügen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="buchungen"></param>
        /// <returns></returns>
        ReadOnlyCollection<IBuchungsErgebnis> InsertBuchungen(ISecurityToken securityToken,
                                ReadOnlyCollection<Buchung> buchungen);
        /// <summary>
        /// offlinebuchungen updaten
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="buchungen"></param>
        /// <returns></returns>
        ReadOnlyCollection<IBuchungsErgebnis> UpdateBuchungen(ISecurityToken securityToken,
                                ReadOnlyCollection<Buchung> buchungen);
        /// <summary>
        /// offlinebuchungen löschen
        /// </summary>
        /// <param name="securityToken"></param>
        /// <param name="buchungen"></param>
        /// <returns></returns>
        ReadOnlyCollection<IBuchungsErgebnis> DeleteBuchungen(ISecurityToken securityToken,
                                ReadOnlyCollection<Buchung> buchungen);
        #endregion

        #region Kostenstellen bzw. kostengruppenabfrage
        /// <summary>
        /// abfrage von kostenstellen
        /// </summary>
        /// <param name="kostenstelle"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle);
        /// <summary>
        /// abfrage von kostenstellen mit produktivwert
        /// </summary>
        /// <param name="kostenstelle"></param>
        /// <param name="produktivwert"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle,
                                                                            Produktivwert produktivwert);
        /// <summary>
        /// abfrage von kostenstellen mit produktivwert
        /// </summary>
        /// <param name="kostenstellenNummer"></param>
        /// <param name="produktivwert"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(string kostenstellenNummer,
                                                                            Produktivwert produktivwert);
        /// <summary>
        /// abfrage von kostenstellen mit start und endzeit
        /// </summary>
        /// <param name="kostenstelle"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle, DateTime startDate,
                                                                            DateTime endDate);
        /// <summary>
        /// abfrage von kostentelle mit start- und endzeit und produktivwert
        /// </summary>
        /// <param name="kostenstelle"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="produktivwert"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(IKostenStelle kostenstelle, DateTime startDate,
                                                                            DateTime endDate,
                                                                            Produktivwert produktivwert);
        /// <summary>
        /// abfrage von kostenstellen mit start- und endzeit und produktivwert
        /// </summary>
        /// <param name="kostenstellenNummer"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="produktivwert"></param>
        /// <returns></returns>
        ReadOnlyCollection<IKostenGruppeStundenSumme> GetKostenGruppenSumme(string kostenstellenNummer,
            DateTime startDate, DateTime endDate, Produktivwert produktivwert);
        #endregion

        #region buchungs reports
        /// <summary>
        /// saldoabfrage (verbleibt)
        /// </summary>
        /// <param name="ausweisNummer"></param>
        /// <returns></returns>
        TimeSpan GetMitarbeiterSaldo(string ausweisNummer);
        /// <summary>
        /// buchung abfragen
        /// </summary>
        /// <param name="ausweisNummer"></param>
        /// <param name="anzahlBuchungen"></param>
        /// <returns></returns>
        List<Buchung> GetMitarbeiterBuchungen(string ausweisNummer, int anzahlBuchungen);
        /// <summary>
        /// mitarbeiterbuchungen abfragen
        /// </summary>
        /// <param name="ausweisNummer"></param>
        /// <param name="start"></param>
        /// <param name="ende"></param>
        /// <returns></returns>
        List<Buchung> GetMitarbeiterBuchungen(string ausweisNummer, DateTime start, DateTime ende);
        #endregion

        #region ManagerReports
        /// <summary>
        /// holt manager buchungen ALLER mitarbeiter und ordnet sie diesen zu
        /// </summary>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        List<ManagerBuchung> GetManagerBuchungen(DateTime von, DateTime bis, Buchungstyp typ);
        /// <summary>
        /// Holt buchungen von einem mitarbeiter
        /// </summary>
        /// <param name="ausweisNummer"></param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        List<ManagerBuchung> GetManagerBuchungen(string ausweisNummer, DateTime von, DateTime bis, Buchungstyp typ);
        /// <summary>
        /// Holt buchungen von einer firma
        /// </summary>
        /// <param name="firmennummer"></param>
        /// <param name="von"></param>
        /// <param name="bis"></param>
        /// <param name="typ"></param>
        /// <returns></returns>
        List<ManagerBuchung> GetManagerBuchungenCompany(string firmennummer, DateTime von, DateTime bis, Buchungstyp typ);
        #endregion
        #endregion
        #endregion
    }
}
