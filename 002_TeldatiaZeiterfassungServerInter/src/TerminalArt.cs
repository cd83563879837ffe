/*
 * Serializable terminal type, an id and a name, implementing ITerminalArt. ConfigurationTerminal
 * holds one, and GetAllTerminalArten returns a list of them.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class TerminalArt : ITerminalArt
    {
        #region members
        Guid _id;
        string _name;
        #endregion

        #region Constructors
        /// <summary>
        /// This is the only constructor, so every instance needs an id and a name up front.
        /// </summary>
        public TerminalArt(Guid id, string name)
        {
            this._id = id;
            this._name = name;
        }

        #endregion

        #region Public Properties
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        #endregion
    }
}
