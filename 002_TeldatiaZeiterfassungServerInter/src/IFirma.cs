/*
 * Master-data entity that adds a string Nummer to the inherited Id and Name.
 */
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IFirma : IStammdatenBase
    {
        string Nummer { get; }
    }
}
