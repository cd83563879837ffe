/*
 * Master-data entity that adds the strings Code and TerminalNummer to the inherited Id and Name.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IKonto : IStammdatenBase
    {
        String Code { get; }
        String TerminalNummer { get; }
    }
}
