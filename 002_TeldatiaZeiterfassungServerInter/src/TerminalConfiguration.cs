/*
 * Bundles what a terminal receives as its configuration: the terminal data, a transaction id and
 * the proxy service's public key bytes. All three are set once by the constructor and exposed
 * read-only.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
	/// <summary>
	/// Terminal configuration object.
	/// </summary>
	[Serializable]
    public class TerminalConfiguration  : ITerminalConfiguration
    {
        #region Members
        protected ITerminal _terminal;
        protected Guid _transactionId;
        protected byte[] _proxyServicePublicKey;
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the terminal and the key array by reference. If the caller changes that array or
        /// terminal later, the change is visible through the properties.
        /// </summary>
        public TerminalConfiguration(Guid transactionId, ITerminal terminalData, byte[] proxyServicePublicKey)
        {
            this._transactionId = transactionId;
            this._terminal = terminalData;
            this._proxyServicePublicKey = proxyServicePublicKey;
        }

        #endregion

        #region Public Properties
        public ITerminal TerminalData
        {
            get { return _terminal; }
        }
        public Guid TransactionId
        {
            get { return _transactionId; }
        }
        public byte[] ProxyServicePublicKey
        {
            get { return _proxyServicePublicKey; }
        }

        #endregion
    }
}
