/*
 * Master-data entity tied to one IFirma. It lists KostenGruppen as strings and holds a settable
 * IBasGruppe list.
 */
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IKostenStelle : IStammdatenBase
    {
        IFirma Firma { get; }

        string Nummer { get; }
        List<string> KostenGruppen { get; }
        List<IBasGruppe> BASgruppen { get; set; }
    }
}
