/*
 * Outcome record made of a Nummer string, a Success flag and a Msg string.
 */
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IStammDatenErgebnis
    {
        string Nummer { get; }
        bool Success { get; }
        string Msg { get; }
    }
}
