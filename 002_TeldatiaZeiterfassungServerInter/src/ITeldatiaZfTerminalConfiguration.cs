using System;
using System.Collections.Generic;


namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// terminalkonfigurationen
    /// </summary>
    public interface ITeldatiaZfTerminalConfiguration
    {

        #region Methoden

        /// <summary>
        /// ist eine konfiguration verfügbar
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        bool ConfigurationAvailable(ITerminalInfo terminal);
        /// <summary>
        /// abfrage der konfiguration
        /// </summary>
        /// <param name="terminal"></param>
        /// <returns></returns>
        ITerminalConfiguration GetConfiguration(ITerminalInfo terminal);
        /// <summary>
        /// konfiguration mit passwort abfragen
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="passwort"></param>
        /// <returns></returns>
        ITerminalConfiguration GetConfiguration(ITerminalInfo terminal, byte[] passwort);
        /// <summary>
        /// die konfiguration wurde geändert
        /// </summary>
        /// <param name="terminal"></param>
        /// <param name="transactionId"></param>
        void ConfigurationChanged(ITerminalInfo terminal, Guid transactionId);
        /// <summary>
        /// holt die gültigen terminals eines terminaltyps
        /// </summary>
        /// <param name="terminalType"></param>
        /// <returns></returns>
        List<IValidTerminal> GetValidTerminals(string terminalType);
        #endregion
    }
}
