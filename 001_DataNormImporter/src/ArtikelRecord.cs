/*
 * Holds one article record whose attributes are filled by code inside the assembly through
 * internal setters and Add methods, and read by .NET and COM callers through public getters. Each
 * text or numeric attribute is kept as an IStringValue or INumericValue that stays null until its
 * setter runs; the getter then hands out a fresh empty value object instead of null, so callers
 * can read Value, IsChanged and IsDeleted without null checks. Two kinds of surcharge entries are
 * collected in separate lists in the order they were added, and each is read back by index
 * together with a matching count. Because of ClassInterfaceType.None, COM clients reach the record
 * only through the interfaces it implements.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Klasse für einen Artikeldatensatz.
    /// </summary>
    [Guid("FC9182A6-BA0A-4df3-9FB2-7B1248E2BD64")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ArtikelRecord : IArtikelRecord
    {
        #region Fields

        // status
        private Status _status;

        // records
        private IStringValue _artikelnummer;
        /// <summary>
        /// Every attribute field below stays null until its internal setter is called, so null
        /// means the attribute was never filled rather than filled with an empty value.
        /// </summary>
        private IStringValue _neueArtikelnummer;
        private IStringValue _mengeneinheit;
        private IStringValue _preiskennzeichen;
        /// <summary>
        /// Preiseinheit, Preis and Verpackungsmenge are the three numeric attributes; their getters
        /// fall back to a NumericValue instead of a StringValue.
        /// </summary>
        private INumericValue _preiseinheit;
        private INumericValue _preis;
        private IStringValue _rabattgruppe;
        private IStringValue _hauptwarengruppe;
        private IStringValue _warengruppe;
        private IStringValue _matchcode;
        private IStringValue _alternativArtikelnummer;
        private IStringValue _alternativArtikelnummernKuerzel;
        private IStringValue _herstellernummer;
        private IStringValue _herstellernummernKuerzel;
        private IStringValue _herstellertype;
        private IStringValue _EANnummer;
        private INumericValue _verpackungsmenge;
        private IStringValue _katalogseite;
        private IStringValue _kostenart;
        private IStringValue _lagermerker;
        private IStringValue _referenznummer;
        private IStringValue _referenznummerKuerzel;
        /// <summary>
        /// The expiry date is held as text, so no date parsing or validation happens in this class;
        /// callers get the value exactly as it was set.
        /// </summary>
        private IStringValue _auslaufdatum;
        private IStringValue _kurztext2;
        private IStringValue _kurztext1;
        private IStringValue _langtext;
        private IStringValue _mwstMerker;

        // additional
        private List<ZuschlagTagespreis> _zuschlagTagespreise = new List<ZuschlagTagespreis>();
        /// <summary>
        /// Both lists are created together with the object, so the counts start at 0 and the Add
        /// methods never run into a null list.
        /// </summary>
        private List<ZuschlagGewichtsanteil> _zuschlagGewichtsanteile = new List<ZuschlagGewichtsanteil>();

        #endregion

        #region Constructor
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create records; a new
        /// record has all attribute fields null, both lists empty and Status at its default value
        /// until the setter runs.
        /// </summary>
        internal ArtikelRecord()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called while the record is being filled; the list keeps insertion order, so the index a
        /// caller later passes to GetZuschlagTagespreisAt is the position of the add.
        /// </summary>
        internal void AddZuschlagTagespreis(ZuschlagTagespreis zuschlag)
        {
            // List.Add does no duplicate or null check: adding the same entry twice counts it
            // twice, and a null entry is later returned as null. Example: after three adds the
            // count is 3 and the valid indexes are 0 to 2.
            _zuschlagTagespreise.Add(zuschlag);
        }

        /// <summary>
        /// Methode um einen bestimmten Rohstoffzuschlag zu bekommen.
        /// </summary>
        /// <param name="index">Die Nummer des Zuschlages.</param>
        /// <returns>Gibt den Rohstoffzuschlag zurück</returns>
        public IZuschlagRohstofftagespreis GetZuschlagTagespreisAt(Int32 index)
        {
            // Returns the stored entry itself, typed as IZuschlagRohstofftagespreis; an index
            // below 0 or not less than ZuschlagTagespreisCount makes the list throw
            // ArgumentOutOfRangeException.
            return _zuschlagTagespreise[index];
        }

        /// <summary>
        /// Fills a second list that is independent of the Tagespreis list, so the two counts can
        /// differ and an index into one says nothing about the other.
        /// </summary>
        internal void AddZuschlagGewichtsanteil(ZuschlagGewichtsanteil zuschlag)
        {
            _zuschlagGewichtsanteile.Add(zuschlag);
        }

        /// <summary>
        /// Methode um einen bestimmten Gewichtsanteil zu bekommen.
        /// </summary>
        /// <param name="index">Die Nummer des Anteils.</param>
        /// <returns>Gibt den Gewichtsanteil zurück</returns>
        public IZuschlagGewichtsanteil GetZuschlagGewichtsanteilAt(Int32 index)
        {
            // Same rule as the other indexer: valid indexes run from 0 to
            // ZuschlagGewichtsanteilCount minus 1, anything else throws
            // ArgumentOutOfRangeException.
            return _zuschlagGewichtsanteile[index];
        }

        /// <summary>
        /// Anzahl der Rohstoffanteile.
        /// </summary>
        public Int32 ZuschlagTagespreisCount
        {
            // Callers should use this as the upper bound when looping over
            // GetZuschlagTagespreisAt, because indexing past it throws instead of returning null.
            get { return _zuschlagTagespreise.Count; }
        }

        /// <summary>
        /// Anzahl der Gewichtsanteile.
        /// </summary>
        public Int32 ZuschlagGewichtsanteilCount
        {
            get { return _zuschlagGewichtsanteile.Count; }
        }
        #endregion

        #region IArtikelRecord Members
        /// <summary>
        /// legt den Datensatz Status fest.
        /// </summary>
        public Status Status
        {
            // Until the internal setter runs, this returns the default value of the Status enum.
            get { return _status; }
            // Only code in this assembly can change the status; COM and other outside callers see
            // it read-only.
            internal set { _status = value; }
        }

        #endregion

        #region Artikeldatensatzattribute
        
        /// <summary>
        /// Attribut für die Artikelnummer.
        /// </summary>
        public IStringValue Artikelnummer
        {
            get 
            {
                // The fallback object is not stored in the field, so the field stays null and each
                // read before the setter runs builds a new object. Example: reading Artikelnummer
                // twice on an unfilled record yields two different StringValue instances, both
                // with Value "" and both flags false.
                if (_artikelnummer == null)
                {
                    // The parameterless StringValue constructor leaves Value at "" and IsChanged
                    // and IsDeleted at false, so an unset attribute reads as empty and unchanged.
                    return new StringValue();
                }

                return _artikelnummer; 
            }
            // Assigning null here brings back the empty fallback in the getter; this setter and
            // the ones below are the only way a field becomes non-null.
            internal set { _artikelnummer = value; }
        }

        /// <summary>
        /// Attribut für die Neue Artikelnummer.
        /// </summary>
        public IStringValue NeueArtikelnummer
        {
            get
            {
                if (_neueArtikelnummer == null)
                {
                    return new StringValue();
                }

                return _neueArtikelnummer;
            }
            internal set { _neueArtikelnummer = value; }
        }

        /// <summary>
        /// Attribut für die Mengeneinheit.
        /// </summary>
        public IStringValue Mengeneinheit 
        {
            get 
            {
                if (_mengeneinheit == null)
                {
                    return new StringValue();
                }
                return _mengeneinheit; 
            }
            internal set { _mengeneinheit = value; }
        }

        /// <summary>
        /// Attribut für PreiseKz.
        /// </summary>
        public IStringValue Preiskennzeichen 
        {
            get 
            {
                if (_preiskennzeichen == null)
                {
                    return new StringValue();
                }
                return _preiskennzeichen; 
            }
            internal set { _preiskennzeichen = value; }
        }

        /// <summary>
        /// Attribut für die Preiseinheit.
        /// </summary>
        public INumericValue Preiseinheit 
        {
            get 
            {
                if (_preiseinheit == null)
                {
                    // The fallback NumericValue has Value 0, so from Value alone a caller cannot
                    // tell an unset price unit from one that was set to 0; only a non-null stored
                    // object tells them apart, and the getter hides that difference.
                    return new NumericValue();
                }
                return _preiseinheit; 
            }
            internal set { _preiseinheit = value; }
        }

        /// <summary>
        /// Attribut für den Preis.
        /// </summary>
        public INumericValue Preis 
        {
            get 
            {
                if (_preis == null)
                {
                    return new NumericValue();
                }
                return _preis; 
            }
            // Once set, the getter returns this same object on every read, so flags or values that
            // assembly code later changes on it are visible to every caller holding a reference.
            internal set { _preis = value; }
        }

        /// <summary>
        /// Attribut für die Rabattgruppe.
        /// </summary>
        public IStringValue Rabattgruppe 
        {
            get
            {
                if (_rabattgruppe == null)
                {
                    return new StringValue();
                }
                return _rabattgruppe; 
            }
            internal set { _rabattgruppe = value; }
        }

        /// <summary>
        /// Attribut für die Hauptwarengruppe.
        /// </summary>
        public IStringValue Hauptwarengruppe 
        {
            get
            {
                if (_hauptwarengruppe == null)
                {
                    return new StringValue();
                }
                return _hauptwarengruppe; 
            }
            internal set { _hauptwarengruppe = value; }
        }

        /// <summary>
        /// Attribut für die Warengruppe.
        /// </summary>
        public IStringValue Warengruppe 
        {
            get 
            {
                if (_warengruppe == null)
                {
                    return new StringValue();
                }
                return _warengruppe; 
            }
            internal set { _warengruppe = value; }
        }

        /// <summary>
        /// Attribut für den Matchcode.
        /// </summary>
        public IStringValue Matchcode 
        {
            get
            {
                if (_matchcode == null)
                {
                    return new StringValue();
                }
                return _matchcode; 
            }
            internal set { _matchcode = value; }
        }

        /// <summary>
        /// Attribut für die alternative Artikelnummer.
        /// </summary>
        public IStringValue AlternativArtikelnummer 
        {
            get
            {
                if (_alternativArtikelnummer == null)
                {
                    return new StringValue();
                }
                return _alternativArtikelnummer; 
            }
            internal set { _alternativArtikelnummer = value; }
        }

        /// <summary>
        /// Attribut für das alternative ArtikelnummerKz.
        /// </summary>
        public IStringValue AlternativArtikelnummernKuerzel 
        {
            get
            {
                if (_alternativArtikelnummernKuerzel == null)
                {
                    return new StringValue();
                }
                return _alternativArtikelnummernKuerzel; 
            }
            internal set { _alternativArtikelnummernKuerzel = value; }
        }

        /// <summary>
        /// Attribut für das HerstellernummerKz.
        /// </summary>
        public IStringValue HerstellernummernKuerzel 
        {
            get 
            {
                if (_herstellernummernKuerzel == null)
                {
                    return new StringValue();
                }
                return _herstellernummernKuerzel; 
            }
            internal set { _herstellernummernKuerzel = value; }
        }

        /// <summary>
        /// Attribut für die Herstellernummer.
        /// </summary>
        public IStringValue Herstellernummer 
        {
            get 
            {
                if (_herstellernummer == null)
                {
                    return new StringValue();
                }
                return _herstellernummer; 
            }
            internal set { _herstellernummer = value; }
        }

        /// <summary>
        /// Attribut für den Herstellernamen.
        /// </summary>
        public IStringValue Herstellertype 
        {
            get 
            {
                if (_herstellertype == null)
                {
                    return new StringValue();
                }
                return _herstellertype; 
            }
            internal set { _herstellertype = value; }
        }

        /// <summary>
        /// Attribut für die EAN-Nummer.
        /// </summary>
        public IStringValue EANnummer 
        {
            get 
            {
                if (_EANnummer == null)
                {
                    return new StringValue();
                }
                return _EANnummer; 
            }
            internal set { _EANnummer = value; }
        }

        /// <summary>
        /// Attribut für die Verpackungsmenge.
        /// </summary>
        public INumericValue Verpackungsmenge 
        {
            // Like the other numeric attributes, an unset packing quantity reads as 0 and not as a
            // missing value.
            get
            {
                if (_verpackungsmenge == null)
                {
                    return new NumericValue();
                }
                return _verpackungsmenge; 
            }
            internal set { _verpackungsmenge = value; }
        }

        /// <summary>
        /// Attribut für die Katalogseite.
        /// </summary>
        public IStringValue Katalogseite 
        {
            get 
            {
                if (_katalogseite == null)
                {
                    return new StringValue();
                }
                return _katalogseite; 
            }
            internal set { _katalogseite = value; }
        }

        /// <summary>
        /// Attribut für die Kostenart.
        /// </summary>
        public IStringValue Kostenart 
        {
            get 
            {
                if (_kostenart == null)
                {
                    return new StringValue();
                }
                return _kostenart; 
            }
            internal set { _kostenart = value; }
        }

        /// <summary>
        /// Attribut für den Lagermerker.
        /// </summary>
        public IStringValue Lagermerker 
        {
            get 
            {
                if (_lagermerker == null)
                {
                    return new StringValue();
                }
                return _lagermerker; 
            }
            // The flag is returned as an IStringValue, so its meaning is left to the caller; this
            // class only stores and hands it back.
            internal set { _lagermerker = value; }

        }

        /// <summary>
        /// Attribut für das Referenzkuerzel.
        /// </summary>
        public IStringValue ReferenznummerKuerzel 
        {
            get 
            {
                if (_referenznummerKuerzel == null)
                {
                    return new StringValue();
                }
                return _referenznummerKuerzel; 
            }
            internal set { _referenznummerKuerzel = value; }
        }

        /// <summary>
        /// Attribut für die Referenznummer.
        /// </summary>
        public IStringValue Referenznummer 
        {
            get 
            {
                if (_referenznummer == null)
                {
                    return new StringValue();
                }
                return _referenznummer; 
            }
            internal set { _referenznummer = value; }
        }

        /// <summary>
        /// Attribut für das Auslaufdatum.
        /// </summary>
        public IStringValue Auslaufdatum 
        {
            // An unset date reads as an empty string, the same as a date that was set to empty
            // text.
            get 
            {
                if (_auslaufdatum == null)
                {
                    return new StringValue();
                }
                return _auslaufdatum; 
            }
            internal set { _auslaufdatum = value; }
        }

        /// <summary>
        /// Attribut für den Kurztext1.
        /// </summary>
        public IStringValue Kurztext1 
        {
            get 
            {
                if (_kurztext1 == null)
                {
                    return new StringValue();
                }
                return _kurztext1; 
            }
            internal set { _kurztext1 = value; }
        }

        /// <summary>
        /// Attribut für den Kurztext2.
        /// </summary>
        public IStringValue Kurztext2 
        {
            get 
            {
                if (_kurztext2 == null)
                {
                    return new StringValue();
                }
                return _kurztext2; 
            }
            internal set { _kurztext2 = value; }
        }

        /// <summary>
        /// Attribut für den Langtext.
        /// </summary>
        public IStringValue Langtext 
        {
            // The long text is a single IStringValue here; this class does no splitting or joining
            // of text lines.
            get 
            {
                if (_langtext == null)
                {
                    return new StringValue();
                }
                return _langtext; 
            }
            internal set { _langtext = value; }
        }

        /// <summary>
        /// Attribut für die MwStMerker.
        /// </summary>
        public IStringValue MwStMerker 
        {
            get 
            {
                if (_mwstMerker == null)
                {
                    return new StringValue();
                }
                return _mwstMerker; 
            }
            // Because this setter is internal, no outside caller can write the attribute; the
            // record can only be changed by the code in this assembly that fills it.
            internal set { _mwstMerker = value; }
        } 
        #endregion
    }
}
