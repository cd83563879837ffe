using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// zusatzfunktionsbutton auf dem terminal, ohne eigene member
    /// </summary>
    public interface ISpecialButton
    {
    }
}
