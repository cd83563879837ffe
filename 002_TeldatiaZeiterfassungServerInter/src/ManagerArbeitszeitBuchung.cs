/*
 * Pairs a begin and an end booking into one block for each booking kind (work time, account,
 * project, daily allowance) and tracks whether the block changed. Each constructor needs at least
 * one half, marks the block as newly created, and marks it valid only when both halves are
 * present. SetBuchungsbeginn and SetBuchungsende create a missing half by copying the employee
 * number from the other half, and for account and project blocks also the account or cost fields,
 * then set the time. The block status turns to modified only when a time or field actually
 * differs. The status fields and halves live in ManagerBuchung.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// repraesentiert die arbeitszeitbuchungs beginn und ende
    /// </summary>
    [Serializable]
    public class ManagerArbeitszeitBuchung : ManagerBuchung
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="beginn">ArbeitsBeginnBuchung</param>
        /// <param name="ende">ArbeitsEndeBuchung</param>
        public ManagerArbeitszeitBuchung(ArbeitsBeginnBuchung beginn, ArbeitsEndeBuchung ende)
        {
            // Each block gets its own id, separate from the ids that the contained Buchung objects
            // generate for themselves in their constructor.
            _id = Guid.NewGuid();
            // The block starts as newCreated; the setters below move it to modified once a value
            // really changes.
            _status = Status.newCreated;

            // At least one half is required, because the setters build a missing half by reading
            // the employee number from the other one.
            if ((beginn == null) && (ende == null))
            {
                throw new ArgumentException("ManagerBuchung - Ungültige Parameter erhalten.");
            }

            // A block built from only one half keeps the default false until Valid is set from
            // outside; creating the missing half through a setter does not touch _valid.
            if ((beginn != null) && (ende != null))
            {
                _valid = true;
            }

            _beginnBuchung = beginn;
            _endeBuchung = ende;
        }

        #endregion

        #region public menbers

        public override Buchungstyp GetBuchungstyp()
        {
            return Buchungstyp.ArbeitszeitBuchung;
        }

        /// <summary>
        /// setzt den beginn einer buchung
        /// </summary>
        /// <param name="beginn">startzeit</param>
        public override void SetBuchungsbeginn(DateTime beginn)
        {
            // This call must come before the null check below. SetBeginnStatus records newCreated
            // only while _beginnBuchung is still null, so the begin half is marked as created here
            // only when it is actually missing.
            SetBeginnStatus(Status.newCreated);
            if (_beginnBuchung == null)
            {
                // The new half takes the employee number from the end half. That half exists here,
                // since the constructor rejects two null halves.
                _beginnBuchung = new ArbeitsBeginnBuchung();
                _beginnBuchung.AusweisNummer = _endeBuchung.AusweisNummer;
            }

            // DateTime.Equals compares ticks, so passing the time already stored, for example
            // 08:00 again, leaves the status untouched. A freshly created half holds
            // DateTime.MinValue, so any real time marks the block modified.
            if (!beginn.Equals(_beginnBuchung.UhrZeit))
            {
                _beginnBuchung.UhrZeit = beginn;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        /// <summary>
        /// setzt das ende einer buchung
        /// </summary>
        /// <param name="ende">endzeit</param>
        public override void SetBuchungsende(DateTime ende)
        {
            // This uses the same ordering as SetBuchungsbeginn, mirrored for the end half.
            SetEndeStatus(Status.newCreated);
            if (_endeBuchung == null)
            {
                _endeBuchung = new ArbeitsEndeBuchung();
                // Copying the employee number from the begin half keeps both halves tied to the
                // same person.
                _endeBuchung.AusweisNummer = _beginnBuchung.AusweisNummer;
            }

            if (!ende.Equals(_endeBuchung.UhrZeit))
            {
                _endeBuchung.UhrZeit = ende;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        #endregion
    }

    /// <summary>
    /// repraesentiert die kontobuchungs beginn und ende
    /// </summary>
    [Serializable]
    public class ManagerKontoBuchung : ManagerBuchung
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="beginn">ArbeitsBeginnBuchung</param>
        /// <param name="ende">ArbeitsEndeBuchung</param>
        public ManagerKontoBuchung(ArbeitsBeginnBuchung beginn, ArbeitsEndeBuchung ende)
        {
            _id = Guid.NewGuid();
            _status = Status.newCreated;

            if ((beginn == null) && (ende == null))
            {
                throw new ArgumentException("ManagerBuchung - Ungültige Parameter erhalten.");
            }

            if ((beginn != null) && (ende != null))
            {
                _valid = true;
            }

            _beginnBuchung = beginn;
            _endeBuchung = ende;
        }

        #endregion

        #region public menbers

        public override Buchungstyp GetBuchungstyp()
        {
            return Buchungstyp.KontoBuchung;
        }

        public override void SetBuchungsbeginn(DateTime beginn)
        {
            SetBeginnStatus(Status.newCreated);
            if (_beginnBuchung == null)
            {
                // The halves are stored as Buchung. The cast to ArbeitsEndeBuchung holds because
                // the constructor accepts only Arbeits halves. Both the employee number and
                // KontoCode are copied, so a block created from only an end booking keeps one
                // account on both sides.
                ArbeitsBeginnBuchung beginnBuchung = new ArbeitsBeginnBuchung();
                ArbeitsEndeBuchung endBuchung = (ArbeitsEndeBuchung)_endeBuchung;
                beginnBuchung.AusweisNummer = endBuchung.AusweisNummer;
                beginnBuchung.KontoCode = endBuchung.KontoCode;
                _beginnBuchung = beginnBuchung;
            }

            if (!beginn.Equals(_beginnBuchung.UhrZeit))
            {
                _beginnBuchung.UhrZeit = beginn;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        public override void SetBuchungsende(DateTime ende)
        {
            SetEndeStatus(Status.newCreated);
            if (_endeBuchung == null)
            {
                // This mirrors the begin case: the new end half inherits the employee number and
                // KontoCode from the begin half.
                ArbeitsEndeBuchung endbuchung = new ArbeitsEndeBuchung();
                ArbeitsBeginnBuchung beginnBuchung = (ArbeitsBeginnBuchung)_beginnBuchung;
                endbuchung.AusweisNummer = beginnBuchung.AusweisNummer;
                endbuchung.KontoCode = beginnBuchung.KontoCode;
                _endeBuchung = endbuchung;
            }

            if (!ende.Equals(_endeBuchung.UhrZeit))
            {
                _endeBuchung.UhrZeit = ende;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        /// <summary>
        /// gibt die accountnumber dieser buchung an
        /// </summary>
        /// <returns>accountnumber</returns>
        public string Konto
        {
            // The account is read from the begin half when it exists, otherwise from the end half;
            // with both present, the begin half wins.
            get
            {
                ArbeitsBuchung buch = null;
                if (_beginnBuchung != null)
                {
                    buch = (ArbeitsBuchung)_beginnBuchung;
                }
                else
                {
                    buch = (ArbeitsBuchung)_endeBuchung;
                }
                return buch.KontoCode;
            }

            set
            {
                // Null or empty values are ignored, so the account cannot be cleared through this
                // setter.
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }

                // Each existing half is compared and updated on its own. The status turns modified
                // only for a half whose code really differs; setting "4711" on a block holding
                // "4711" in both halves changes nothing.
                if (_beginnBuchung != null)
                {
                    ArbeitsBuchung beginn = (ArbeitsBuchung)_beginnBuchung;
                    if (!beginn.KontoCode.Equals(value))
                    {
                        beginn.KontoCode = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }

                }

                if (_endeBuchung != null)
                {
                    ArbeitsBuchung ende = (ArbeitsBuchung)_endeBuchung;
                    if (!ende.KontoCode.Equals(value))
                    {
                        ende.KontoCode = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// repraesentiert die projektzeitbuchungs beginn und ende
    /// </summary>
    [Serializable]
    public class ManagerProjektBuchung : ManagerBuchung
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="beginn">ProjektBeginnBuchung</param>
        /// <param name="ende">ProjektEndeBuchung</param>
        public ManagerProjektBuchung(ProjektBeginnBuchung beginn, ProjektEndeBuchung ende)
        {
            _id = Guid.NewGuid();
            _status = Status.newCreated;

            if ((beginn == null) && (ende == null))
            {
                throw new ArgumentException("ManagerBuchung - Ungültige Parameter erhalten.");
            }

            if ((beginn != null) && (ende != null))
            {
                _valid = true;
            }

            _beginnBuchung = beginn;
            _endeBuchung = ende;
        }

        #endregion

        #region public menbers

        public override Buchungstyp GetBuchungstyp()
        {
            return Buchungstyp.ProjektBuchung;
        }

        public override void SetBuchungsbeginn(DateTime beginn)
        {
            SetBeginnStatus(Status.newCreated);
            if (_beginnBuchung == null)
            {
                // KostenStellenNummer and KostenGruppenNummer are copied along with the employee
                // number, so a block created from one half carries the same project fields on both
                // sides.
                ProjektBeginnBuchung beginnbuchung = new ProjektBeginnBuchung();
                ProjektEndeBuchung endbuchung = (ProjektEndeBuchung)_endeBuchung;
                beginnbuchung.AusweisNummer = endbuchung.AusweisNummer;
                beginnbuchung.KostenStellenNummer = endbuchung.KostenStellenNummer;
                beginnbuchung.KostenGruppenNummer = endbuchung.KostenGruppenNummer;
                _beginnBuchung = beginnbuchung;
            }

            if (!beginn.Equals(_beginnBuchung.UhrZeit))
            {
                _beginnBuchung.UhrZeit = beginn;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        public override void SetBuchungsende(DateTime ende)
        {
            SetEndeStatus(Status.newCreated);
            if (_endeBuchung == null)
            {
                // This mirrors the begin case: the new end half takes the employee number,
                // KostenStellenNummer and KostenGruppenNummer from the begin half.
                ProjektEndeBuchung endbuchung = new ProjektEndeBuchung();
                ProjektBeginnBuchung beginnBuchung = (ProjektBeginnBuchung)_beginnBuchung;
                endbuchung.AusweisNummer = beginnBuchung.AusweisNummer;
                endbuchung.KostenStellenNummer = beginnBuchung.KostenStellenNummer;
                endbuchung.KostenGruppenNummer = beginnBuchung.KostenGruppenNummer;
                _endeBuchung = endbuchung;
            }

            if (!ende.Equals(_endeBuchung.UhrZeit))
            {
                _endeBuchung.UhrZeit = ende;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        /// <summary>
        /// gibt die kostenstellennummer dieser buchung an
        /// </summary>
        /// <returns>kostenstellennummer</returns>
        public string Kostenstelle
        {
            // As with Konto, the begin half is preferred, and the end half is read only when no
            // begin half exists.
            get
            {
                ProjektBuchung buch = null;
                if (_beginnBuchung != null)
                {
                    buch = (ProjektBuchung)_beginnBuchung;
                }
                else
                {
                    buch = (ProjektBuchung)_endeBuchung;
                }
                return buch.KostenStellenNummer;
            }

            set
            {
                // Null or empty input is skipped. Otherwise each existing half is aligned to the
                // value, and only a real difference on a half sets the status to modified.
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }

                if (_beginnBuchung != null)
                {
                    ProjektBuchung beginn = (ProjektBuchung)_beginnBuchung;
                    if (!beginn.KostenStellenNummer.Equals(value))
                    {
                        beginn.KostenStellenNummer = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }
                }

                if (_endeBuchung != null)
                {
                    ProjektBuchung ende = (ProjektBuchung)_endeBuchung;
                    if (!ende.KostenStellenNummer.Equals(value))
                    {
                        ende.KostenStellenNummer = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }
                }
            }
        }

        /// <summary>
        /// gibt die projektnummer dieser buchung an
        /// </summary>
        /// <returns>projektnummer</returns>
        public string Kostengruppe
        {
            // This uses the same begin-first lookup as Kostenstelle, returning
            // KostenGruppenNummer.
            get
            {
                ProjektBuchung buch = null;
                if (_beginnBuchung != null)
                {
                    buch = (ProjektBuchung)_beginnBuchung;
                }
                else
                {
                    buch = (ProjektBuchung)_endeBuchung;
                }
                return buch.KostenGruppenNummer;
            }

            set
            {
                // The same update rules as the Kostenstelle setter apply here, to
                // KostenGruppenNummer.
                if (String.IsNullOrEmpty(value))
                {
                    return;
                }

                if (_beginnBuchung != null)
                {
                    ProjektBuchung beginn = (ProjektBuchung)_beginnBuchung;
                    if (!beginn.KostenGruppenNummer.Equals(value))
                    {
                        beginn.KostenGruppenNummer = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }
                }

                if (_endeBuchung != null)
                {
                    ProjektBuchung ende = (ProjektBuchung)_endeBuchung;
                    if (!ende.KostenGruppenNummer.Equals(value))
                    {
                        ende.KostenGruppenNummer = value;
                        _status = Status.modified; // Status setzen für StartBuchung der Node 
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// repraesentiert die taggeldbuchung
    /// </summary>
    [Serializable]
    public class ManagerTaggeldBuchung : ManagerBuchung
    {
        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="buchung">TaggeldBuchung</param>
        public ManagerTaggeldBuchung(TaggeldBuchung buchung)
        {
            _id = Guid.NewGuid();
            _status = Status.newCreated;


            // One booking is mandatory, since this block has no second half to fall back on.
            if (buchung == null)
            {
                throw new ArgumentException("ManagerBuchung - Ungültige Parameter erhalten.");
            }
            // The block is always valid because the single booking serves as both begin and end.
            _valid = true;

            // Both fields reference the same TaggeldBuchung object, so begin and end always share
            // one UhrZeit.
            _beginnBuchung = buchung;
            _endeBuchung = buchung;
        }

        #endregion

        #region public menbers

        public override Buchungstyp GetBuchungstyp()
        {
            return Buchungstyp.TaggeldBuchung;
        }

        public override void SetBuchungsbeginn(DateTime beginn)
        {
            // There is no SetBeginnStatus call and no creation branch, because the constructor
            // guarantees the booking exists; only the time change is checked.
            if (!beginn.Equals(_beginnBuchung.UhrZeit))
            {
                _beginnBuchung.UhrZeit = beginn;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        /// <summary>
        /// This writes the same object as SetBuchungsbeginn. After SetBuchungsbeginn(t1) and then
        /// SetBuchungsende(t2), both BeginnBuchung.UhrZeit and EndeBuchung.UhrZeit read t2.
        /// </summary>
        public override void SetBuchungsende(DateTime ende)
        {
            if (!ende.Equals(_endeBuchung.UhrZeit))
            {
                _endeBuchung.UhrZeit = ende;
                _status = Status.modified; // Status setzen für StartBuchung der Node 
            }
        }

        #endregion
    }
}
