/*
 * Serializable company record implementing IFirma, holding a number, a name and an id.
 * KostenStelleInterfaceObject and MitarbeiterInterfaceObject store their company as this concrete
 * type.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class FirmaInterfaceObject : IFirma
    {
        #region Members
        protected string _name;
        protected string _nummer;
        protected Guid _id;
        #endregion

        #region Constructors
        public FirmaInterfaceObject()
        {

        }
        /// <summary>
        /// The number comes first and the name second, which is the reverse of
        /// KostenGruppeInterfaceObject's constructor.
        /// </summary>
        public FirmaInterfaceObject(string nummer, string name, Guid id)
            : this()
        {
            this._name = name;
            this._nummer = nummer;
            this._id = id;
        }
        #endregion

        #region Public Properties
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Nummer
        {
            get { return _nummer; }
            set { _nummer = value; }
        }
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        #endregion
    }
}
