/*
 * Serializable cost-group record implementing IKostenGruppe: a name, a number, an id and a
 * Produktiv flag. IKostenGruppe values like this are what KostenGruppeStundenSummeInterfaceObject
 * pairs with an hour total. With the empty constructor, both strings stay null, the id stays
 * Guid.Empty and Produktiv stays false.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]

    public class KostenGruppeInterfaceObject : IKostenGruppe
    {
        #region Constructors

        public KostenGruppeInterfaceObject()
        {

        }
        /// <summary>
        /// The name comes before the number, the reverse of FirmaInterfaceObject and
        /// KostenStelleInterfaceObject, which take the number first.
        /// </summary>
        public KostenGruppeInterfaceObject(string name, string nummer, Guid id, bool produktiv)
            : this()
        {
            this._name = name;
            this._nummer = nummer;
            this._id = id;
            this._produktiv = produktiv;
        }
        #endregion

        #region IKostenGruppe Members
        /// <summary>
        /// The fields are declared after the constructors; their position in the class has no
        /// effect on behaviour.
        /// </summary>
        protected string _name;
        protected string _nummer;
        protected Guid _id;
        protected bool _produktiv;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public string Nummer
        {
            get
            {
                return _nummer;
            }
            set
            {
                _nummer = value;
            }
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
        public bool Produktiv
        {
            get { return _produktiv; }
            set { _produktiv = value; }
        }

        #endregion
    }
}
