/*
 * Serializable entry implementing IValidTerminal, with a name, a Guid, a terminal type and a mode.
 * GetValidTerminals returns a list of these for a given terminal type string.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
	[Serializable]
    public class ValidTerminal : IValidTerminal
    {
        #region members
        string _name;
        Guid _id;
        string _terminalType;
        string _terminalMode;
        #endregion

        #region Constructors
        /// <summary>
        /// The termArt argument fills TerminalType. Here the type is a plain string, not a
        /// TerminalArt object.
        /// </summary>
        public ValidTerminal(string name, Guid id, string termArt, string termMode)
        {
            this._name = name;
            this._id = id;
            this._terminalType = termArt;
            this._terminalMode = termMode;
        }

        #endregion

        #region Public Properties
        public string Name
        {
            get { return _name; }
            set {_name = value; }
        }
        /// <summary>
        /// Named ID rather than Id, unlike the other records.
        /// </summary>
        public Guid ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string TerminalType
        {
            get { return _terminalType; }
            set { _terminalType = value; }
        }
        public string TerminalMode
        {
            get { return _terminalMode; }
            set { _terminalMode = value; }
        }
        #endregion
    }
}
