/*
 * Serializable cost-centre record implementing IKostenStelle: number, name, id, owning company, a
 * list of cost-group strings and a list of IBasGruppe entries. The empty constructor creates both
 * lists and an empty company, so none of them is null on a new object. The company is kept as the
 * concrete FirmaInterfaceObject.
 */
using System;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]

    public class KostenStelleInterfaceObject : IKostenStelle
    {

        #region Members
        protected FirmaInterfaceObject _firma;
        protected string _name;
        protected string _nummer;
        /// <summary>
        /// Cost groups are held here as plain strings, not as IKostenGruppe objects.
        /// </summary>
        private List<string> _kostenGruppen;
        private List<IBasGruppe> _basGruppen;
        protected Guid _id;
        #endregion

        #region Constructors
        public KostenStelleInterfaceObject()
        {
            _kostenGruppen = new List<string>();
            _basGruppen = new List<IBasGruppe>();
            _firma = new FirmaInterfaceObject();
        }
        /// <summary>
        /// Runs the empty constructor first, so the lists and the company exist before number, name
        /// and id are set.
        /// </summary>
        public KostenStelleInterfaceObject(string nummer, string name, Guid id)
            : this()
        {
            this._nummer = nummer;
            this._name = name;
            this._id = id;
        }
        #endregion

        #region IKostenStelle Members

        public IFirma Firma
        {
            get { return _firma; }
            // Because of the as cast, an IFirma that is not a FirmaInterfaceObject is stored as
            // null, and the getter then returns null.
            set { _firma = (value as FirmaInterfaceObject); }
        }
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
        public List<string> KostenGruppen
        {
            get { return _kostenGruppen; }
            set { _kostenGruppen = value; }
        }
        public List<IBasGruppe> BASgruppen
        {
            get { return _basGruppen; }
            set { _basGruppen = value; }
        }

        #endregion

        #region IStammdatenBase Members

        public Guid Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        #endregion
    }
}
