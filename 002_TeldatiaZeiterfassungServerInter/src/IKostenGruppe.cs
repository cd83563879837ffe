/*
 * Master-data entity with a string Nummer and a read-only Boolean Produktiv flag.
 */
using System;
using Teldatia.Zeiterfassung.Server.Interface;
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IKostenGruppe : IStammdatenBase
    {
        string Nummer { get; }
        Boolean Produktiv { get; }
    }
}
