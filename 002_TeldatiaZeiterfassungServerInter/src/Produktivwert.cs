/*
 * Three members with implicit values: produktiv is 0, unproduktiv is 1 and alle is 2.
 */
namespace Teldatia.Zeiterfassung.Server.Interface
{
    public enum Produktivwert
    {
        produktiv,
        unproduktiv,
        alle
    }
}
