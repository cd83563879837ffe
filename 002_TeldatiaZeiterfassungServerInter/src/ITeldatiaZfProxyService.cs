using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// proxyservicefunktionen
    /// </summary>
    public interface ITeldatiaZfProxyService
    {
        #region Properties
        
        /// <summary>
        /// admin
        /// </summary>
        ITeldatiaZfAdministration Administration { get; }
        /// <summary>
        /// buchungsfunktionen des proxyservices
        /// </summary>
        ITeldatiaZfBuchungen Buchungen { get; }
        /// <summary>
        /// konfiguration der terminals
        /// </summary>
        ITeldatiaZfTerminalConfiguration TerminalConfiguration { get; }

        #endregion
 
        #region Method's
        #region Public
        /// <summary>
        /// hollt infodaten über einen service
        /// </summary>
        /// <returns></returns>
        IServiceInfo GetServiceInfo();
        /// <summary>
        /// hollt die aktuelle zeit des ProxyService
        /// </summary>
        /// <returns></returns>
        DateTime GetServiceTime();
        /// <summary>
        /// terminal online geschaltet
        /// </summary>
        /// <param name="terminal"></param>
        void TerminalOnline(ITerminalInfo terminal);
        #endregion
        #endregion
    }
}
