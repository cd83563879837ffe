/*
 * Pairs a cost group with a TimeSpan of hours, the element type of IKostenGruppeStundenSumme
 * results. The group is fixed by the constructor and exposed read-only, while the hours can be
 * changed afterwards.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class KostenGruppeStundenSummeInterfaceObject : IKostenGruppeStundenSumme
    {

        #region Members
        protected IKostenGruppe _gruppe;
        protected TimeSpan _stunden;

#endregion

        #region Constructors
        /// <summary>
        /// There is no parameterless constructor, so every instance gets a group here. A null group
        /// is stored as given.
        /// </summary>
        public KostenGruppeStundenSummeInterfaceObject(IKostenGruppe gruppe, TimeSpan stunden)
        {
            this._gruppe = gruppe;
            this._stunden = stunden;
        }

        #endregion

        #region Public Properties
        public IKostenGruppe Gruppe
        {
            get { return _gruppe; }
        }
        public TimeSpan Stunden
        {
            get { return _stunden; }
            set { _stunden = value; }
        }

        #endregion
    }
}
