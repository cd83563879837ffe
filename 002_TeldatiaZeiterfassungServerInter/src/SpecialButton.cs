using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// zusatzfunktionsbuttons auf dem terminal
    /// </summary>
    [Serializable]
    public class SpecialButton : ISpecialButton
    {
        #region Constructors
        /// <summary>
        /// Carries no state; an instance carries only its type.
        /// </summary>
        public SpecialButton()
        {
        }
        #endregion
    }
}
