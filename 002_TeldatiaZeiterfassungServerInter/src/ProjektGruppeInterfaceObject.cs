using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// repraesentiert die Projektgruppe
    /// </summary>
    [Serializable]
    public class ProjektGruppeInterfaceObject : IProjektgruppe, IGruppe
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Gruppenname</param>
        /// <param name="id">Gruppen-Id</param>
        /// <param name="stdGroup">Definiert ob diese Gruppe die Standardgruppe ist</param>
        /// <param name="beschreibung">Gruppenbeschreibung</param>
        public ProjektGruppeInterfaceObject(string name, Guid id, bool stdGroup, string beschreibung)
            
        {
            // With no parameterless constructor, the lists are always created.
            _projektNummern = new List<Guid>();
            _newPjtNummern = new List<Guid>();
            _delPjtNummern = new List<Guid>();
            _name = name;
            _id = id;
            _stdGroup = stdGroup;
            _beschreibung = beschreibung;
        }

        #endregion

        #region Properties

        private List<Guid> _projektNummern;
        /// <summary>
        /// gets - alle projekt-nummern
        /// </summary>
        public ReadOnlyCollection<Guid> Projektnummern
        {
            // A live read-only view; later changes to the group show through it.
            get { return _projektNummern.AsReadOnly(); }
        }

        /// <summary>
        /// Records every added project Id, including duplicates.
        /// </summary>
        private List<Guid> _newPjtNummern;

        /// <summary>
        /// Records every Id passed to Remove, even one that was never a member.
        /// </summary>
        private List<Guid> _delPjtNummern;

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
        /// erzeugt eine neue Projektgruppe
        /// </summary>
        /// <typeparam name="TElement"></typeparam>
        /// <param name="name"></param>
        /// <param name="beschreibung"></param>
        /// <returns></returns>
        public TElement Create<TElement>(string name, string beschreibung) where TElement : class, IGruppe
        {
            // Always creates a new group that is not the standard group, with a new Id; if
            // TElement is not compatible, the as-cast returns null.
            return new ProjektGruppeInterfaceObject(name, Guid.NewGuid(), false, beschreibung) as TElement;

        }

        /// <summary>
        /// fügt einer Projektgruppe ein Projekt zu
        /// </summary>
        /// <param name="projektnummer">Id des Projekts - was zugefügt werden möchte</param>
        public void Add(Guid projektnummer)
        {
            // Duplicates are not checked.
            _projektNummern.Add(projektnummer);
            _newPjtNummern.Add(projektnummer);
            _status = Status.modified;
        }

        /// <summary>
        /// entfernt und löscht projektnummer aus der gruppe.
        /// </summary>
        /// <param name="projektnummer">Id des Projekts - was entfernt und gelöscht werden möchte</param>
        public void Remove(Guid projektnummer)
        {
            // Logs the Id before the lookup, so a deletion is recorded even when the Id is not a
            // member, and in that case the status stays unchanged.
            _delPjtNummern.Add(projektnummer);
            foreach (Guid pjtNr in _projektNummern)
            {
                if (pjtNr.Equals(projektnummer))
                {
                    // Only the first occurrence is removed; the break prevents the enumerator from
                    // failing after the list changes.
                    _projektNummern.RemoveAt(_projektNummern.IndexOf(pjtNr));
                    _status = Status.modified;
                    break;
                }
            }
        }

        /// <summary>
        ///  gibt wieder ob projektnummer vorhanden ist in der Gruppe
        /// </summary>
        /// <param name="projektnummer">Id des Projekts - was im vorhanden sein abgefragt werden soll</param>
        /// <returns>true wenn auflistun vorhanden ist</returns>
        public bool Contains(Guid projektnummer)
        {
            return _projektNummern.Contains(projektnummer);
        }

        /// <summary>
        /// gibt wieder ob die Gruppe Projekte enthält
        /// </summary>
        /// <returns>true wenn mindestens ein Projekt vorhanden ist</returns>
        public bool HasMembers()
        {
            if (_projektNummern.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}
