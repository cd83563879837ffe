/*
 * Bundles a transaction Guid, a public key as raw bytes and an ITerminal.
 */
using System;
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface ITerminalConfiguration
    {
        Guid TransactionId { get; }
        byte[] ProxyServicePublicKey { get; }
        ITerminal TerminalData { get; }
    }
}
