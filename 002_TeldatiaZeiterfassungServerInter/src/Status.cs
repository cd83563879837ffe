/*
 * Change state used by IGruppe, with implicit values normal 0, newCreated 1 and modified 2.
 */
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public enum Status
    {
        normal,
        newCreated,
        modified
    }
}
