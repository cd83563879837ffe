using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// repraesentiert die Basgruppe
    /// </summary>
    [Serializable]
    public class BasGruppeInterfaceObject : IBasGruppe, IGruppe
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Gruppenname</param>
        /// <param name="id">Gruppen-Id</param>
        /// <param name="stdGroup">Definiert ob diese Gruppe die Standardgruppe ist</param>
        /// <param name="beschreibung">Gruppenbeschreibung</param>
        public BasGruppeInterfaceObject(string name, Guid id, bool stdGroup, string beschreibung)
        {
            // The lists are always created, because this is the only constructor.
            _basNummern = new List<Guid>();
            _newBasNummern = new List<Guid>();
            _delBasNummern = new List<Guid>();
            _name = name;
            _id = id;
            _stdGroup = stdGroup;
            _beschreibung = beschreibung;
        }

        #endregion

        #region Properties

        private List<Guid> _basNummern;
        /// <summary>
        /// gets - alle bas-nummern
        /// </summary>
        public ReadOnlyCollection<Guid> BasNummern
        {
            // A live read-only view of the members.
            get { return _basNummern.AsReadOnly(); }
        }

        /// <summary>
        /// Records every added bas Id, including duplicates.
        /// </summary>
        private List<Guid> _newBasNummern;

        /// <summary>
        /// Records every Id passed to Remove, including ones that were never members.
        /// </summary>
        private List<Guid> _delBasNummern;

        private string _name;
        /// <summary>
        /// gets/sets - die GruppenName
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Guid _id;
        /// <summary>
        /// gets/sets - die GruppenId
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _stdGroup;
        /// <summary>
        /// gets/sets - Standardgruppendefinition
        /// </summary>
        public bool Standardgruppe
        {
            get { return _stdGroup; }
            set { _stdGroup = value; }
        }

        private Status _status;
        /// <summary>
        /// gets/sets - die Gruppenstatus
        /// </summary>
        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private string _beschreibung;
        /// <summary>
        /// gets/sets - Gruppenbeschreibung
        /// </summary>
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { _beschreibung = value; }
        }

        #endregion

        #region public members

        /// <summary>
        /// erzeugt eine neue Basgruppe
        /// </summary>
        /// <typeparam name="TElement"></typeparam>
        /// <param name="name"></param>
        /// <param name="beschreibung"></param>
        /// <returns></returns>
        public TElement Create<TElement>(string name, string beschreibung) where TElement : class, IGruppe
        {
            // Always returns a new group that is not the standard group; the result is null if
            // TElement does not fit.
            return new BasGruppeInterfaceObject(name, Guid.NewGuid(), false, beschreibung) as TElement;

        }

        /// <summary>
        /// fügt einer Basgruppe ein bas zu
        /// </summary>
        /// <param name="basnummer">Id des Bas - was zugefügt werden möchte</param>
        public void Add(Guid basnummer)
        {
            // This class appends to the new-list first, which makes no difference to the outcome;
            // duplicates are not checked.
            _newBasNummern.Add(basnummer);
            _basNummern.Add(basnummer);
            _status = Status.modified;
        }

        /// <summary>
        /// entfernt und löscht basnummer aus der gruppe.
        /// </summary>
        /// <param name="basnummer">Id des Bas - was entfernt und gelöscht werden möchte</param>
        public void Remove(Guid basnummer)
        {
            // The deletion is logged even for non-members; the status changes only when an entry
            // is actually removed.
            _delBasNummern.Add(basnummer);
            foreach (Guid basNr in _basNummern)
            {
                if (basNr.Equals(basnummer))
                {
                    // Removes one occurrence and leaves the loop at once, so the enumeration stays
                    // valid.
                    _basNummern.RemoveAt(_basNummern.IndexOf(basNr));
                    _status = Status.modified;
                    break;
                }
            }
        }

        /// <summary>
        ///  gibt wieder ob basnummern vorhanden ist in der Gruppe
        /// </summary>
        /// <param name="basnummer">Id des Bas - was im vorhanden sein abgefragt werden soll</param>
        /// <returns>true wenn auflistun vorhanden ist</returns>
        public bool Contains(Guid basnummer)
        {
            return _basNummern.Contains(basnummer);
        }

        /// <summary>
        /// gibt wieder ob die Gruppe Bas-Nummern enthält
        /// </summary>
        /// <returns>true wenn mindestens eine Bas-Nummer vorhanden ist</returns>
        public bool HasMembers()
        {
            if (_basNummern.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
