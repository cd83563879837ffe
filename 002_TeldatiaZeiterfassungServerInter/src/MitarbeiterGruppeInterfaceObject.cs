using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// repraesentiert die Mitarbeitergruppe
    /// </summary>
    [Serializable]
    public class MitarbeiterGruppeInterfaceObject : IMitarbeitergruppe, IGruppe
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public MitarbeiterGruppeInterfaceObject() { }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Gruppenname</param>
        /// <param name="id">Gruppen-Id</param>
        /// <param name="stdGroup">Definiert ob diese Gruppe die Standardgruppe ist.</param>
        /// <param name="beschreibung">Gruppenbeschreibung</param>
        public MitarbeiterGruppeInterfaceObject(string name, Guid id, bool stdGroup, string beschreibung)
            : this()
        {
            // The lists start empty for either constructor.
            _mitarbeiterNummern = new List<Guid>();
            _newMitNummern = new List<Guid>();
            _delMitNummern = new List<Guid>();
            _name = name;
            _id = id;
            _stdGruppe = stdGroup;
            _beschreibung = beschreibung;
        }

        #endregion

        #region Properties

        private List<Guid> _mitarbeiterNummern = new List<Guid>();
        /// <summary>
        /// gibt alle Mitarbeiter-Nummern - schreibgeschützt zurück
        /// </summary>
        public ReadOnlyCollection<Guid> Mitarbeiternummern
        {
            // A read-only wrapper over the live list, so later Add and Remove calls show up
            // through it.
            get { return _mitarbeiterNummern.AsReadOnly(); }
        }

        /// <summary>
        /// Records every Id that Add has received, including duplicates; nothing in this class
        /// reads it back.
        /// </summary>
        private List<Guid> _newMitNummern = new List<Guid>();

        /// <summary>
        /// Records every Id passed to Remove, even when the Id was not a member.
        /// </summary>
        private List<Guid> _delMitNummern = new List<Guid>();

        private string _name;
        /// <summary>
        /// gets/sets der Namen dieser Gruppe
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private Guid _id;
        /// <summary>
        /// gets/sets die ID dieser Gruppe
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private bool _stdGruppe;
        /// <summary>
        /// gets/sets / Ist dies die Standardgruppe ?
        /// </summary>
        public bool Standardgruppe
        {
            get { return _stdGruppe; }
            set { _stdGruppe = value; }
        }

        private Status _status;
        /// <summary>
        /// gets/sets der Status dieser Gruppe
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
        /// erzeugt eine neue Mitarbeitergruppe
        /// </summary>
        /// <typeparam name="TElement"></typeparam>
        /// <param name="name"></param>
        /// <param name="beschreibung"></param>
        /// <returns></returns>
        public TElement Create<TElement>(string name, string beschreibung) where TElement : class, IGruppe
        {
            // Ignores the current instance and always builds a new group that is not the standard
            // group, with a new Id. If TElement is not a base of this class, the result is null.
            return new MitarbeiterGruppeInterfaceObject(name, Guid.NewGuid(), false, beschreibung) as TElement;

        }

        /// <summary>
        /// fügt einer Mitarbeitergruppe einen Mitarbeiter zu
        /// </summary>
        /// <param name="ausweisnummer">Id des Mitarbeiters - was zugefügt werden möchte</param>
        public void Add(Guid ausweisnummer)
        {
            // Duplicates are not checked, so the same Id can be added more than once.
            _mitarbeiterNummern.Add(ausweisnummer);
            _newMitNummern.Add(ausweisnummer);
            _status = Status.modified;
        }

        /// <summary>
        /// entfernt und löscht ausweisnummer aus der gruppe.
        /// </summary>
        /// <param name="ausweisnummer">Id des Mitarbeiters - was entfernt und gelöscht werden möchte</param>
        public void Remove(Guid ausweisnummer)
        {
            // Records the Id before looking it up, so a non-member still lands in the deletion
            // list without the status changing.
            _delMitNummern.Add(ausweisnummer);
            foreach (Guid mitNr in _mitarbeiterNummern)
            {
                if (mitNr.Equals(ausweisnummer))
                {
                    // Removes only the first match; the break exits the loop right after, so the
                    // list is never changed while it is still being enumerated.
                    _mitarbeiterNummern.RemoveAt(_mitarbeiterNummern.IndexOf(mitNr));
                    _status = Status.modified;
                    break;
                }
            }
        }

        /// <summary>
        ///  gibt wieder ob ausweisnummer vorhanden ist in der Gruppe
        /// </summary>
        /// <param name="ausweisnummer">Id des Mitarbeiters - was im vorhanden sein abgefragt werden soll</param>
        /// <returns>true wenn auflistun vorhanden ist</returns>
        public bool Contains(Guid ausweisnummer)
        {
            return _mitarbeiterNummern.Contains(ausweisnummer);
        }

        /// <summary>
        /// gibt wieder ob die Gruppe Mitarbeiter enthält
        /// </summary>
        /// <returns>true wenn mindestens ein Mitarbeiter vorhanden ist</returns>
        public bool HasMembers()
        {
            // Same as a count greater than zero; an empty group returns false.
            if (_mitarbeiterNummern.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
