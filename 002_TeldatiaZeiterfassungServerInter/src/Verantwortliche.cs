/*
 * Serializable record implementing IVerantwortliche: one badge number plus three string lists of
 * employee, cost-centre and cost-group numbers. AddVerantwortliche and RemoveVerantwortliche in
 * the administration interface take lists of these together with a terminal id, and Terminal keeps
 * them in its Verantwortliche list.
 */
using System;
using System.Collections.Generic;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public class Verantwortliche : IVerantwortliche
    {
        #region Constructors
        /// <summary>
        /// Starts with an empty badge string and three empty lists, so no property returns null
        /// unless a setter assigns null.
        /// </summary>
        public Verantwortliche()
        {
            this._verantwortlichenAusweis = "";
            this._mitarbeiterNummern = new List<string>();
            this._kostenGruppenNummern = new List<string>();
            this._kostenStellenNummern = new List<string>();

        }

        #endregion

        #region Members
        string _verantwortlichenAusweis;
        List<string> _mitarbeiterNummern;
        List<string> _kostenStellenNummern;
        List<string> _kostenGruppenNummern;
        #endregion

        #region Public Properties
        public string VerantwortlichenAusweis
        {
            get { return _verantwortlichenAusweis; }
            set { _verantwortlichenAusweis = value; }
        }
        /// <summary>
        /// The property name is singular but returns the whole list, by reference, so callers can
        /// add numbers to it directly.
        /// </summary>
        public List<string> MitarbeiterNummer
        {
            get { return _mitarbeiterNummern; }
            set { _mitarbeiterNummern = value; }
        }
        public List<string> KostenStellenNummer
        {
            get { return _kostenStellenNummern; }
            set { _kostenStellenNummern = value; }
        }
        public List<string> KostenGruppenNummer
        {
            get { return _kostenGruppenNummern; }
            set { _kostenGruppenNummern = value; }
        }
        #endregion
    }
}
