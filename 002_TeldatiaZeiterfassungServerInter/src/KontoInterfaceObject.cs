/*
 * Serializable account record implementing IKonto, holding a code, a name, a terminal number and
 * an id. The empty constructor leaves every field at its default, with null strings and
 * Guid.Empty, while the four-argument constructor sets them all.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class KontoInterfaceObject : IKonto
    {

        #region Members
        protected string _code;
        protected string _name;
        protected string _terminalNummer;
        protected Guid _id;

        #endregion
        #region Constructors
        public KontoInterfaceObject()
        {
        }
        /// <summary>
        /// Chains to the empty constructor, which does nothing, and then assigns all four fields in
        /// the order code, name, terminal number, id.
        /// </summary>
        public KontoInterfaceObject(string code, string name, string terminalNr, Guid id)
            : this()
        {
            this._code = code;
            this._name = name;
            this._terminalNummer = terminalNr;
            this._id = id;
        }
        #endregion

        #region Public Properties
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string TerminalNummer
        {
            get { return _terminalNummer; }
            set { _terminalNummer = value; }
        }

        #endregion

        #region IStammdatenBase Members

        /// <summary>
        /// Sits in a region for IStammdatenBase members, apart from the other properties.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        #endregion
    }
}
