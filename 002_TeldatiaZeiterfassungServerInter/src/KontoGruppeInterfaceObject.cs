using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// repraesentiert die Kontengruppe
    /// </summary>
     [Serializable]
    public class KontoGruppeInterfaceObject : IKontengruppe, IGruppe
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="name">Gruppenname</param>
        /// <param name="id">Gruppen-Id</param>
        /// <param name="stdGroup">Definiert ob diese Gruppe die Standardgruppe ist</param>
        /// <param name="beschreibung">Gruppenbeschreibung</param>
        public KontoGruppeInterfaceObject(string name, Guid id, bool stdGroup, string beschreibung)
            
        {
            // The lists are always created, because this is the only constructor.
            _kontoNummern = new List<Guid>();
            _newKtoNummern = new List<Guid>();
            _delKtoNummern = new List<Guid>();
            _name = name;
            _id = id;
            _stdGroup = stdGroup;
            _beschreibung = beschreibung;
        }

        #endregion

        #region Properties

        private List<Guid> _kontoNummern;
        /// <summary>
        /// gets - alle konto-nummern
        /// </summary>
        public ReadOnlyCollection<Guid> Kontonummern
        {
            // A live read-only view of the members.
            get { return _kontoNummern.AsReadOnly(); }
        }

        /// <summary>
        /// Records every added account Id, including duplicates.
        /// </summary>
        private List<Guid> _newKtoNummern;

        /// <summary>
        /// Records every Id passed to Remove, including ones that were never members.
        /// </summary>
        private List<Guid> _delKtoNummern;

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
        /// gets/sets - Gruppenstatus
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
        /// erzeugt eine neue Konten-Gruppe
        /// </summary>
        /// <typeparam name="TElement"></typeparam>
        /// <param name="name"></param>
        /// <param name="beschreibung"></param>
        /// <returns></returns>
        public TElement Create<TElement>(string name, string beschreibung) where TElement : class, IGruppe
        {
            // Always creates a new group that is not the standard group; the result is null if
            // TElement does not fit.
            return new KontoGruppeInterfaceObject(name, Guid.NewGuid(), false, beschreibung) as TElement;

        }

        /// <summary>
        /// fügt einer Accountgruppe ein konto zu
        /// </summary>
        /// <param name="kontonummer">Id des Kontos - was zugefügt werden möchte</param>
        public void Add(Guid kontonummer)
        {
            // Duplicates are not checked.
            _kontoNummern.Add(kontonummer);
            _newKtoNummern.Add(kontonummer);
            _status = Status.modified;
        }

        /// <summary>
        /// entfernt und löscht accountnummer aus der gruppe.
        /// </summary>
        /// <param name="kontonummer">Id des Kontos - was entfernt und gelöscht werden möchte</param>
        public void Remove(Guid kontonummer)
        {
            // The deletion is logged before the lookup, so non-members still appear in the
            // deletion list.
            _delKtoNummern.Add(kontonummer);
            foreach (Guid kntNr in _kontoNummern)
            {
                if (kntNr.Equals(kontonummer))
                {
                    // Removes only the first match, then exits before the enumerator advances.
                    _kontoNummern.RemoveAt(_kontoNummern.IndexOf(kntNr));
                    _status = Status.modified;
                    break;
                }
            }
        }

        /// <summary>
        ///  gibt wieder ob kontonummern vorhanden ist in der Gruppe
        /// </summary>
        /// <param name="kontonummer">Id des Kontos - was im vorhanden sein abgefragt werden soll</param>
        /// <returns>true wenn auflistun vorhanden ist</returns>
        public bool Contains(Guid kontonummer)
        {
            return _kontoNummern.Contains(kontonummer);
        }

        /// <summary>
        /// gibt wieder ob die Gruppe Konten enthält
        /// </summary>
        /// <returns>true wenn mindestens ein Konto vorhanden ist</returns>
        public bool HasMembers()
        {
            if (_kontoNummern.Count > 0)
            {
                return true;
            }
            return false;
        }

        #endregion

    }
}
