using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;

namespace DataNormImporter
{
	/// <summary>
	/// Jeweils ein Langtext eines speziellen Sprachkennzeichens
	/// </summary>
	public class Langtext 
	{
		private string _langtextschlüssel;
		private string _text;
		private Status _status;

        /// <summary>
        /// Langtext Konstruktor
        /// </summary>
        /// <param name="schlüssel">der Schlüssel, also die Langtextsprache: z.B. "DE"</param>
		public Langtext(string schlüssel)
		{
			// The key is stored unchanged; null is not rejected.
			_langtextschlüssel = schlüssel;
		}

		public string Langtextschlüssel
		{
			get { return _langtextschlüssel; }
		}
	
		public string Text
		{
			get { return _text; }
			set { _text = value; }
		}

		public Status Status
		{
			get { return _status; }
			set { _status = value; }
		}
	}

	/// <summary>
	/// Die Klasse repräsentiert eine Variante aus der Abielung.
	/// Eine Variante verfügt über eine Nummer und einen Namen.
	/// Wenn es sich um eine Matchvariante handelt, so ist die
	/// Matchnummer gesetzt, ansonsten ist der Wert leer.
	/// </summary>
	[Guid("103ED9E6-755F-4324-A19D-806C2B68A7DE"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	public class Variante : IVariante
	{

        /// <summary>
        /// Initialisiert eine neue Instanz der Variante Klasse.
        /// </summary>
        internal Variante() { }

		private string _name;
		private string _matchnummer;

		private List<Positionszeile> _positionszeilen = new List<Positionszeile>();
	
		/// <summary>
		/// Fügt der Variante eine Position hinzu.
		/// </summary>
		/// <param name="zeile">Das Objekt das hinzugefügt werden soll.</param>
		internal void AddPositionszeile(Positionszeile zeile)
		{
			_positionszeilen.Add(zeile);
		}

        /// <summary>
        /// Ruft an der angegebenen Stelle eine Positionszeile ab.
        /// </summary>
        /// <param name="index">Index, bei der Positionszeile abgerufen werden soll.</param>
		public IPositionszeile GetPositionsZeileAt(int index)
		{
			// Valid indices are 0 to PositionszeilenCount - 1.
			return _positionszeilen[index];
		}

        /// <summary>
        /// Ruft den Namen einer Variante ab oder legt diesen fest.
        /// </summary>
		public string Name
		{
			get { return _name; }
			internal set { _name = value; }
		}
		
        /// <summary>
        /// Ruft die Matchnummer einer Matchvariante ab oder legt diese fest.
        /// </summary>
		public string Matchnummer
		{
			get { return _matchnummer; }
			internal set { _matchnummer = value; }
		}

        /// <summary>
        /// Ruft die Anzahl der Positionszeilen ab, welche diese Variante enthält.
        /// </summary>
		public int PositionszeilenCount
		{
			get { return _positionszeilen.Count; }
		}

	}

	/// <summary>
	/// Die Klasse DatNormReader ist die zentrale Klasse des DataNormImporters,
	/// hiervon kann auf beliebige Datanorm-Dateien zugegriffen werden.
	/// </summary>
	[Guid("C1961BD8-D13A-451e-89D1-3E60DD8DA998"),
	ClassInterface(ClassInterfaceType.None),
	ComVisible(true),
	ComSourceInterfaces(typeof(IDatanormReaderEvents))]
	public class DatanormReader : IDatanormReader
	{
        private DataFile _dataFile;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DatanormReader"/> Klasse.
        /// </summary>
        public DatanormReader()
		{
			// Dies ist das Hauptobjekt, standardmäßig wird das Objekt für Rabatt-Dateien
			// initialisiert, von diesem kann auf beliebige Dateiobjekte zugegriffen werden
			_dataFile = new RabattDataFile();
			BindEventListener();
		}

        /// <summary>
        /// Entfernt den Event Listener vom aktuellen Datanorm-File Objekt.
        /// </summary>
		private void CancelEventListener()
		{
			_dataFile.ProgressEvent -= new DataFile.ProgressDelegate(this._dataFile_ProgressEvent);
		}
	
        /// <summary>
        /// Erzeugt den Event Listener für das aktuelle Datanorm-File-Objekt.
        /// </summary>
		private void BindEventListener()
		{
			_dataFile.ProgressEvent += new DataFile.ProgressDelegate(this._dataFile_ProgressEvent);
		}

        private event ProgressEventDelegate _event = null;

        /// <summary>
        /// Event für das Event des Progress-Balkens beim Importieren
        /// einer Datanorm-Datei.
        /// Wird das Event von anderen .NET-Objekten verwendet, kann
        /// die Schnittstelle "IDatanormReaderEvents" nicht verwendet werden.
        /// Wird das Event von COM verwendet, so muss die Schnittstelle
        /// "IDatanormReaderEvents" verwendet werden.
        /// </summary>
        public event ProgressEventDelegate ProgressEvent
        {
            // Both .NET subscribers and COM sinks (through IDatanormReaderEvents) end up in this
            // one delegate.
            add { lock (this) { _event = _event + value; } }
            remove { lock (this) { _event = _event - value; } }
        }

        /// <summary>
        /// Importiert eine Artikeldatei.
        /// </summary>
        /// <param name="filepath">Der Dateipfad.</param>
		public IArtikelDataFile GetArtikelDataFile(string filepath)
		{
			// The handler is removed from the current file object before it is replaced, so the
			// old object no longer forwards progress to this reader.
			CancelEventListener();
			try
			{
                DataReader dataReader = new DataReader();
                // hier bekommt man lediglich den Kopf, noch nicht die eigentlichen
                // Daten geliefert in diesem Rückgabewert. 
                // Dieses muss vom Client dann gesondert mit der Methode Import
                // durchgeführt werden.
                ArtikelDataFile fileTyp = dataReader.ReadArtikelHeader(filepath);
                
                // Das File-Objekt beim Hauptobjekt neu zuweisen.
                _dataFile = fileTyp;
				//zugehöriges Event hinzugügen
				BindEventListener();
				return fileTyp;
			}
			catch(Exception)
			{
				throw;
			}
			
		}
        /// <summary>
        /// Importiert eine Rabattdatei.
        /// </summary>
        /// <param name="filepath">Der Dateipfad.</param>
		public IRabattDataFile GetRabattDataFile(string filepath)
		{
			CancelEventListener();

			try
			{
                // hier bekommt man lediglich den Kopf, noch nicht die eigentlichen
                // Daten geliefert in diesem Rückgabewert. 
                // Dieses muss vom Client dann gesondert mit der Methode Import
                // durchgeführt werden.
                DataReader dataReader = new DataReader();
                RabattDataFile fileTyp = dataReader.ReadRabattHeader(filepath);

                // Das File-Objekt beim Hauptobjekt neu zuweisen.
                _dataFile = fileTyp;
				//zugehöriges Event hinzugügen
				BindEventListener();
				return fileTyp;
			}
			catch(Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Importiert eine Preisdatei.
        /// </summary>
        /// <param name="filepath">Der Dateipfad.</param>
		public IPreisDataFile GetPreisDataFile(string filepath)
		{
			CancelEventListener();
			try
			{
                // hier bekommt man lediglich den Kopf, noch nicht die eigentlichen
                // Daten geliefert in diesem Rückgabewert. 
                // Dieses muss vom Client dann gesondert mit der Methode Import
                // durchgeführt werden.
                DataReader dataReader = new DataReader();
                PreisDataFile fileTyp = dataReader.ReadPreisHeader(filepath);

                // Das File-Objekt beim Hauptobjekt neu zuweisen.
                _dataFile = fileTyp;
				//zugehöriges Event hinzugügen
				BindEventListener();
				return fileTyp;
			}
			catch(Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Importiert eine Setdatei.
        /// </summary>
        /// <param name="filepath">Der Dateipfad.</param>
		public ISetDataFile GetSetDataFile(string filepath)
		{
			CancelEventListener();
			try
			{
                DataReader dataReader = new DataReader();
                // hier bekommt man lediglich den Kopf, noch nicht die eigentlichen
                // Daten geliefert in diesem Rückgabewert. 
                // Dieses muss vom Client dann gesondert mit der Methode Import
                // durchgeführt werden.
                SetDataFile fileTyp = dataReader.ReadSetHeader(filepath);
                    
                // Das File-Objekt beim Hauptobjekt neu zuweisen.
                _dataFile = fileTyp;
				//zugehöriges Event hinzugügen
				BindEventListener();
				return fileTyp;
			}
			catch(Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Importiert eine Arbeitszeitdatei.
        /// </summary>
        /// <param name="filepath">Der Dateipfad.</param>
		public IArbeitszeitDataFile GetArbeitszeitDataFile(string filepath)
		{
			CancelEventListener();
			try
			{
                DataReader dataReader = new DataReader();
                // hier bekommt man lediglich den Kopf, noch nicht die eigentlichen
                // Daten geliefert in diesem Rückgabewert. 
                // Dieses muss vom Client dann gesondert mit der Methode Import
                // durchgeführt werden.
                ArbeitszeitDataFile fileTyp = dataReader.ReadArbeitszeitHeader(filepath);
                    
                // Das File-Objekt beim Hauptobjekt neu zuweisen.
                _dataFile = fileTyp;
				//zugehöriges Event hinzugügen
				BindEventListener();
				return fileTyp;
			}
			catch(Exception)
			{
				throw;
			}
		}

        /// <summary>
        /// Reicht die Events der Datanorm-File-Objekte nach Außen weiter.
        /// </summary>
        /// <param name="prozentwert">Der Prozentwert des aktulen Bearbeitung.</param>
		private void _dataFile_ProgressEvent(int prozentwert)
		{
            // Raised only if a client is subscribed; a null check avoids a NullReferenceException
            // when nobody listens.
            if (_event != null)
            {
                _event(prozentwert);
            }
        }
	}

    /// <summary>
    /// Die Basiklasse für alle Datanormdateien, abstrakte Klasse.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    GuidAttribute("99940BC6-B78C-48c4-AC60-5AF8808F257C")]
    public abstract class DataFile : IDataFile
    {
        /// <summary>
        /// Definition des Progress-Events
        /// für die Anzeige eines Fortschrittbalken.
        /// </summary>
        public delegate void ProgressDelegate(int prozentwert);

        private String _waehrung = "";
        private String _erstelldatum = "";
        private String _infotext = "";
        private String _datenersteller = "";
        private String _erstellerName = "";
        private String _erstellerStrasse = "";
        private String _erstellerOrt = "";
        private String _erstellerLand = "";
        private String _kundennummer = "";
        private String _kundenName = "";
        private String _kundenStrasse = "";
        private String _kundenOrt = "";
        private String _kundenLand = "";
        private String _fileName = "";

        private Version _version;
        private long _fileLength;

        /// <summary>
        /// Privater Konstruktor zum Verbergen.
        /// </summary>
        protected DataFile() { }

        private event ProgressDelegate _event = null;

        /// <summary>
        /// Definition Progress-Event bzw.
        /// Ruft dieses Event auf.
        /// </summary>
        public event ProgressDelegate ProgressEvent
        {
            // Subscription changes lock on the instance so that concurrent add and remove calls do
            // not lose handlers.
            add { lock (this) { this._event = _event + value; } }
            remove { lock (this) { this._event = _event - value; } }
        }

        internal void ThrowProgressEvent(long bytesRead)
        {
            // Weiterreichen der Progressbar-Änderung 
            long z = FileLength / 100;
            if (z == 0)
            {
                z = 1;
            }
            long zf = bytesRead / z;
            // Line breaks are not counted in bytesRead, so the value may stay below 100 at the
            // end; for files under 100 bytes, bytesRead / 1 can go well above 100.
            int proz = (int)zf;

            // The event fires on every line, even when the percentage has not changed, so handlers
            // should be cheap.
            if (_event != null)
            {
                _event(proz);
            }
        }

        internal long FileLength
        {
            get { return _fileLength; }
            set { _fileLength = value; }
        }

        /// <summary>
        /// Ruft die Version dieser Datei ab oder legt diese fest.
        /// </summary>
        public Version Version
        {
            get { return _version; }
            internal set { _version = value; }
        }

        /// <summary>
        /// Ruft die Währung ab oder legt diese fest.
        /// </summary>
        public string Waehrung
        {
            get { return _waehrung; }
            internal set { _waehrung = value; }
        }

        /// <summary>
        /// Ruft das Erstelldatum der Datei ab oder legt dieses fest.
        /// </summary>
        public string ErstellDatum
        {
            get { return _erstelldatum; }
            internal set { _erstelldatum = value; }
        }

        /// <summary>
        /// Ruft den Infotext der Datei ab oder legt diesen fest.
        /// </summary>
        public string Infotext
        {
            get { return _infotext; }
            internal set { _infotext = value; }
        }

        /// <summary>
        /// Ruft den Datenersteller ab oder legt diesen fest.
        /// </summary>
        public string DatenErsteller
        {
            get { return _datenersteller; }
            internal set { _datenersteller = value; }
        }

        /// <summary>
        /// Ruft den Namen des Erstellers oder legt diesen fest.
        /// </summary>
        public string ErstellerName
        {
            get { return _erstellerName; }
            internal set { _erstellerName = value; }
        }

        /// <summary>
        /// Ruft die Straße des Erstellers oder legt diese fest.
        /// </summary>
        public string ErstellerStrasse
        {
            get { return _erstellerStrasse; }
            internal set { _erstellerStrasse = value; }
        }

        /// <summary>
        /// Ruft den Ort des Erstellers ab oder legt diesen fest.
        /// </summary>
        public string ErstellerOrt
        {
            get { return _erstellerOrt; }
            internal set { _erstellerOrt = value; }
        }

        /// <summary>
        /// Ruft das Land des Erstellers ab oder legt dieses fest.
        /// </summary>
        public string ErstellerLand
        {
            get { return _erstellerLand; }
            internal set { _erstellerLand = value; }
        }

        /// <summary>
        /// Ruft den Namen des Kunden ab oder legt diesen fest.
        /// </summary>
        public string KundenName
        {
            get { return _kundenName; }
            internal set { _kundenName = value; }
        }

        /// <summary>
        /// Ruft die Straße des Kunden ab oder legt diese fest.
        /// </summary>
        public string KundenStrasse
        {
            get { return _kundenStrasse; }
            internal set { _kundenStrasse = value; }
        }

        /// <summary>
        /// Ruft den Ort des Kunden ab oder legt diesen fest.
        /// </summary>
        public string KundenOrt
        {
            get { return _kundenOrt; }
            internal set { _kundenOrt = value; }
        }

        /// <summary>
        /// Ruft das Land des Kunden ab oder legt dieses fest.
        /// </summary>
        public string KundenLand
        {
            get { return _kundenLand; }
            internal set { _kundenLand = value; }
        }

        /// <summary>
        /// Ruft die Kundennummer ab oder legt diese fest.
        /// </summary>
        public string Kundennummer
        {
            get { return _kundennummer; }
            internal set { _kundennummer = value; }
        }

        /// <summary>
        /// Ruft den Dateinamen der Datei ab oder legt diesen fest.
        /// </summary>
        public string Filename
        {
            get { return _fileName; }
            internal set { _fileName = value; }
        }
    }

    /// <summary>
    /// Klasse für die Rabattdatei.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    GuidAttribute("1682B436-D573-4593-8229-D125D6AD2EE1")]
    public class RabattDataFile : DataFile, IRabattDataFile
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="RabattDataFile"/> Klasse.
        /// </summary>
        internal RabattDataFile() {}

        #region Methoden

        /// <summary>
        /// Ruft an der angegebenen Stelle einen Rabattsatz ab.
        /// </summary>
        /// <param name="index">Das Record der Rabattdatei, welches abgerufen werden soll.</param>
        public IRabattRecord GetAt(int index)
        {
            // An index outside 0 to Count - 1 throws ArgumentOutOfRangeException, which COM
            // clients receive as an error.
            return _records[index];
        }

        /// <summary>
        /// Importiert die Daten der Liste.
        /// </summary>
        public void Import()
        {
            DataReader.ReadRabattFile(this);
        }

        #endregion

        #region was hier vor sich geht:

        private List<RabattRecord> _records = new List<RabattRecord>();

        /// <summary>
        /// Fügt der Rabattdatei einen Rabattsatz hinzu.
        /// </summary>
        /// <param name="record">Das Objekt auf hinzugefügt werden soll.</param>
        internal void Add(RabattRecord record)
        {
            _records.Add(record);
        }

        /// <summary>
        /// Ruft die Anzahl der Einträge in der Eigenschaft ab.
        /// </summary>
        public int Count
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Ruft die Eigenschaft RabattdataFile serialisiert ab.
        /// </summary>
        public IDataFile DataFileProperties
        {
            // Returns this same object through its IDataFile view, so COM clients can read the
            // header fields.
            get { return this; }
        }

        #endregion

    }

    /// <summary>
    /// Klasse für die PreisDatei
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Guid("705DFB04-8FFD-4ebf-A42A-CF3402800656")]
    public class PreisDataFile : DataFile, IPreisDataFile
    {

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PreisDataFile"/> Klasse.
        /// </summary>
        internal PreisDataFile() {}

        #region Methoden

        /// <summary>
        /// Ruft an der angegebenen Stelle einen Preissatz ab.
        /// </summary>
        /// <param name="index">Der Index, bei der das Objekt abgerufen werden soll.</param>
        public IPreisRecord GetAt(int index)
        {
            return _records[index];
        }

        /// <summary>
        /// Importiert die Preisdatei-Daten zur Liste.
        /// </summary>
        public void Import()
        {
            DataReader.ReadPreisFile(this);
        }

        #endregion


        #region was hier vor sich geht:

        private List<PreisRecord> _records = new List<PreisRecord>();

        /// <summary>
        /// Fügt das Objekt der Liste hinzu.
        /// </summary>
        /// <param name="record">Das Objekt, welches hinzugefügt werden soll.</param>
        internal void Add(PreisRecord record)
        {
            _records.Add(record);
        }

        /// <summary>
        /// Ruft die Anzahl der geladenen Einträge in der Liste ab.
        /// </summary>
        public int Count
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Ruft die Eigenschaft PreisdataFile serialisiert ab.
        /// </summary>
        public IDataFile DataFileProperties
        {
            get { return this; }
        }

        #endregion

    }

    /// <summary>
    /// Die Klasse ArtikelDataFile repräsentiert ein Infrastrukturobjekt
    /// der Artikeldatei. Es gibt bestimmten Dateikopf wieder und
    /// besitzt eine Sammlung von Artikelsätzen.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Guid("BEE9C866-308C-43f6-B6E8-BD32F053D524")]
    public class ArtikelDataFile : DataFile, IArtikelDataFile
    {

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ArtikelDataFile"/> Klasse.
        /// </summary>
        internal ArtikelDataFile() { }

        #region Methoden

        /// <summary>
        /// Ruft an der angegebenen Stelle einen Artikelsatz ab.
        /// </summary>
        /// <param name="index">Das Record der Artikeldatei, welches abgerufen werden soll.</param>
        public IArtikelRecord GetAt(int index)
        {
            return _records[index];
        }

        /// <summary>
        /// Importiert die Artikeldaten zur Liste.
        /// </summary>
        public void Import(Sortierkriterium sort)
        {
            // Die Daten importieren
            DataReader.ReadArtikelFile(this);

            // Die Datensätze sortieren.
            switch (sort)
            {
                case Sortierkriterium.Artikelnummer:
                    // List.Sort is not stable, so records with equal keys can come out in any
                    // order.
                    _records.Sort(new ArtikelnummerComparer());
                    break;
                case Sortierkriterium.AlernativArtikelnummer:
                    _records.Sort(new AlternativArtikelnummerComparer());
                    break;
                case Sortierkriterium.Herstellernummer:
                    _records.Sort(new HerstellernummerComparer());
                    break;
                case Sortierkriterium.EAN_Nummer:
                    _records.Sort(new EANComparer());
                    break;
                case Sortierkriterium.Referenznummer:
                    _records.Sort(new ReferenznummerComparer());
                    break;
                // An unknown sort value falls back to sorting by article number.
                default:
                    _records.Sort(new ArtikelnummerComparer());
                    break;
            }
        }

        #endregion

        #region was hier vor sich geht:

        private List<ArtikelRecord> _records = new List<ArtikelRecord>();

        /// <summary>
        /// Fügt das Objekt der Liste hinzu.
        /// </summary>
        /// <param name="record">Das Objekt welches hinzugefügt werden soll.</param>
        internal void Add(ArtikelRecord record)
        {
            _records.Add(record);
        }

        /// <summary>
        /// Ruft die Anzahl der Einträge in der Eigenschaft ab.
        /// </summary>
        public int Count
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Ruft die Eigenschaft ArtikelDataFile serialisiert ab.
        /// </summary>
        public IDataFile DataFileProperties
        {
            get { return this; }
        }

        #endregion
    }

    /// <summary>
    /// Die Klasse SetDataFile repräsentiert eine Infrastrukturklasse der
    /// Setdatei, dieses Objekt wird vom Reader zurückgeliefert.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Guid("2A1EF2D8-42FC-4436-A610-18EA3FD14BE2")]
    public class SetDataFile : DataFile, ISetDataFile
    {

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="SetDataFile"/> Klasse.
        /// </summary>
        internal SetDataFile() { }

        #region Methoden

        /// <summary>
        /// Ruft eine spezielle Positionsgruppe ab.
        /// </summary>
        /// <param name="nummer">Die Positionsgruppennummer.</param>
        public IPositionsgruppenRecord GetPositionsgruppe(string nummer)
        {
            Positionsgruppe gr = new Positionsgruppe();
            gr.Gruppennummer = nummer;

            // One PositionsInfo is built per supplier, in supplier order, before gr.Sort()
            // reorders them.
            foreach (LieferantRecord lr in _records)
            {
                PositionsInfo info = new PositionsInfo();
                info.Lieferer = lr.Lieferant;
                int anzahl = 0;
                int count = lr.PositionCount;
                for (int i = 0; i < count; i++ )
                {
                    IPosition p = lr.GetPositionAt(i);
                    // Matching
                    if (p.Name.StartsWith(nummer))
                    {
                        anzahl++;
                    }
                }
                // schauen ob es Positionen gibt
                if (anzahl != 0)
                {
                    info.Positionsanzahl = anzahl;
                    gr.Add(info);
                }
            }

            // GR sortieren
            gr.Sort();
            return gr;
        }

        #endregion

        #region was hier vor sich geht:

        private List<LieferantRecord> _records = new List<LieferantRecord>();
        private List<string> _positionsNummern = new List<string>();

        /// <summary>
        /// Fügt das Objekt der Liste hinzu.
        /// </summary>
        /// <param name="record">Das Objekt, welches hinzugefügt werden soll.</param>
        internal void Add(LieferantRecord record)
        {
            _records.Add(record);
        }

        /// <summary>
        /// Ruft den Lieferanten an der angegebenen Stelle ab.
        /// </summary>
        /// <param name="index">Der Index der Lieferantensammlung, der abgerufen werden soll.</param>
        public ILieferantRecord GetLieferantAt(int index)
        {
            return _records[index];
        }

        /// <summary>
        /// Ruft einen einzelnen Lieferanten anhand des Namens ab.
        /// </summary>
        /// <param name="name">Der Name des abzurufenden Lieferanten.</param>
        public ILieferantRecord GetLieferant(string name)
        {
            foreach (LieferantRecord lr in _records)
            {
                if (lr.Lieferant == name)
                {
                    return lr;
                }
            }
            // Returns null when no supplier has that name; the comparison is ordinal and
            // case-sensitive.
            return null;
        }

        /// <summary>
        /// Liefert ein Lieferantenobjekt anhand des Namens.
        /// </summary>
        /// <param name="name">Der Lieferant, der abgerufen werden soll.</param>
        internal LieferantRecord GetLieferantRecord(string name)
        {
            foreach (LieferantRecord lr in _records)
            {
                if (lr.Lieferant == name)
                {
                    return lr;
                }
            }
            return null;
        }

        /// <summary>
        /// Hier wird der Zusammenhang der ID-Elemente von z.B.
        /// Lieferant, Rabatt, Preis... funktioniert.
        /// Liefert ein LieferantRecord für einen bestimmten Wble/
        /// Wbla-Verweis bzw. Artikelnummer.
        /// </summary>
        /// <param name="id">Der Verweis zu einer weiterführenden Datei.</param>
        internal LieferantRecord GetFromID(string id)
        {
            // The first supplier that claims the reference wins; any later duplicates are never
            // returned.
            foreach (LieferantRecord lr in _records)
            {
                if (lr.HaveID(id))
                {
                    return lr;
                }
            }
            return null;
        }

        /// <summary>
        /// Importiert die Daten zur Liste.
        /// </summary>
        public void Import()
        {
            DataReader.ReadSetFile(this);
        }

        /// <summary>
        /// Ruft die Positionnsnummern Collection ab.
        /// </summary>
        internal List<string> GetPosNrCollection()
        {
            // This is the live list rather than a copy, so callers fill it directly.
            return _positionsNummern;
        }

        /// <summary>
        /// Ruft die Positionsnummer an bestimmter Stelle ab.
        /// </summary>
        /// <param name="index">Die Stelle der Positionsnummer.</param>
        public string GetPositionsnummer(int index)
        {
            return _positionsNummern[index];
        }

        /// <summary>
        /// Sortiert die Liste der Positionsnummern;
        /// </summary>
        internal void SortPositionsnummern()
        {
            _positionsNummern.Sort();
        }

        /// <summary>
        /// Ruft die Anzahl der in der Eigenschaft ab.
        /// </summary>
        public int LieferantCount
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Ruft die Anzahl der in der Eigenschaft ab.
        /// </summary>
        public int PosNrCount
        {
            get { return _positionsNummern.Count; }
        }

        /// <summary>
        /// Ruft die Eigenschaft SetDataFile serialisiert ab.
        /// </summary>
        public IDataFile DataFileProperties
        {
            get { return this; }
        }

        #endregion
    }

    /// <summary>
    /// Die Klasse ArbeitszeitDataFile liefer den Dateiinhalt einer Datanorm-Wbz-Datei
    /// zurück.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
    ComVisible(true),
    Guid("0E481699-B553-4c11-A444-238BA64DEEE4")]
    public class ArbeitszeitDataFile : DataFile, IArbeitszeitDataFile
    {

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ArbeitszeitDataFile"/> Klasse.
        /// </summary>
        internal ArbeitszeitDataFile() { }

        #region Methoden

        /// <summary>
                /// Ruft an der angegebenen Stelle einen Wbz-Satz ab.
        /// </summary>
        /// <param name="index">Der Wbz-Datensatz, der abgerufen werden soll.</param>
		public IArbeitszeitRecord GetAt(int index)
        {
            return _records[index];
        }

		/// <summary>
		/// Importiert die Daten zur Liste.
		/// </summary>
        public void Import()
        {
            // Die Datensätze-Sammlung ausfüllen.
            DataReader.ReadArbeitszeitFile(this);
        }

        #endregion

        #region was hier vor sich geht:

        private List<ArbeitszeitRecord> _records = new List<ArbeitszeitRecord>();

        /// <summary>
        /// Fügt das Objekt der Liste hinzu.
        /// </summary>
        /// <param name="record">Das Objekt, welches hinzugefügt werden soll.</param>
        internal void Add(ArbeitszeitRecord record)
        {
            _records.Add(record);
        }

        /// <summary>
        /// Ruft die Anzahl der geladenen Einträge in der Liste ab.
        /// </summary>
        public int Count
        {
            get { return _records.Count; }
        }

        /// <summary>
        /// Ruft die Eigenschaft ArbeitszeitDataFile serialisiert ab.
        /// </summary>
        public IDataFile DataFileProperties
        {
            get { return this; }
        }

        #endregion

    }

    /// <summary>
    /// Die DataReader-Klasse liest die Informationen der Datanormdateien
    /// und stellt diese als Objektsammlungen zur Verfügung.
    /// </summary>
    internal class DataReader
    {

        #region Header-Reader

        /// <summary>
        /// Liest den Header einer Artikelliste.
        /// </summary>
        /// <param name="filepath">Der Pfad der Artikeldatei.</param>
        internal ArtikelDataFile ReadArtikelHeader(string filepath)
        {
            ArtikelDataFile artikelFile = new ArtikelDataFile();
            artikelFile.Filename = filepath;
            this.ReadHeader(artikelFile);
            return artikelFile;
        }

        /// <summary>
        /// Liest den Header einer Setliste.
        /// </summary>
        /// <param name="filepath">Der Pfad der Setdatei.</param>
        internal SetDataFile ReadSetHeader(string filepath)
        {
            SetDataFile setFile = new SetDataFile();
            setFile.Filename = filepath;
            this.ReadHeader(setFile);
            return setFile;
        }

        /// <summary>
        /// Liest den Header einer Preisdatei.
        /// </summary>
        /// <param name="filepath">Der Pfad der Preisdatei.</param>
        internal PreisDataFile ReadPreisHeader(string filepath)
        {
            PreisDataFile preisFile = new PreisDataFile();
            preisFile.Filename = filepath;
            this.ReadHeader(preisFile);
            return preisFile;
        }

        /// <summary>
        /// Liest den Header einer Rabattdatei.
        /// </summary>
        /// <param name="filepath">Der Pfad der Rabattdatei.</param>
        internal RabattDataFile ReadRabattHeader(string filepath)
        {
            RabattDataFile rabattFile = new RabattDataFile();
            rabattFile.Filename = filepath;
            this.ReadHeader(rabattFile);
            return rabattFile;
        }

        /// <summary>
        /// Liest den Header einer Arbeitszeitdatei.
        /// </summary>
        /// <param name="filepath">Der Pfad der Wbz-Datei.</param>
        internal ArbeitszeitDataFile ReadArbeitszeitHeader(string filepath)
        {
            ArbeitszeitDataFile arbeitszeitFile = new ArbeitszeitDataFile();
            arbeitszeitFile.Filename = filepath;
            this.ReadHeader(arbeitszeitFile);
            return arbeitszeitFile;
        }

        /// <summary>
        /// Liest den Kopf einer Datanormdatei.
        /// </summary>
        /// <param name="dataFile">Die aktuelle Datei.</param>
        private void ReadHeader(DataFile dataFile)
        {
            // The file is checked before the FileInfo is built, so a missing file gives
            // FileNotFoundException with the path instead of an error from FileInfo or
            // StreamReader.
            if (File.Exists(dataFile.Filename) == false)
            {
                throw (new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename));
            }

            FileInfo fi = new FileInfo(dataFile.Filename);
            // The length is kept for ThrowProgressEvent, which turns bytes read into a percentage
            // of it.
            dataFile.FileLength = fi.Length;

            StreamReader sr = null;
            try
            {
                // The header is read with the StreamReader default encoding, while the full
                // readers use code page 850, so non-ASCII header text may decode differently from
                // record text.
                sr = new StreamReader(dataFile.Filename);
                string line;
                // Info-Zeile auslesen
                int lnr = 0;
                while ((line = sr.ReadLine()) != null)
                {
                    // V5 headers are ';'-separated, and s[3] is read as yyyyMMdd: "20071231"
                    // becomes "31.12.2007".
                    if (line.StartsWith("V;050"))
                    {
                        dataFile.Version = Version.V5;
				        string[] s = line.Split(';');
				        string datum = s[3];
				        string tag=datum.Substring(6,2);
				        string monat=datum.Substring(4,2);
				        string jahr=datum.Substring(0,4);
				        dataFile.ErstellDatum = tag+"."+monat+"."+jahr;
				        dataFile.Waehrung = s[4];
				        // Infotext and sender are only set when at least 8 fields exist; otherwise
				        // they keep their empty-string defaults.
				        if(s.Length>7)
				        {
					        dataFile.Infotext = s[5]+"  "+s[6];
					        dataFile.DatenErsteller = s[7];
				        }
				        // The sender address needs at least 15 fields; shorter V5 headers leave
				        // all Ersteller fields empty.
				        if(s.Length>14)
				        {
					        dataFile.ErstellerName = s[8]+"  "+s[9]+"  "+s[10];
					        dataFile.ErstellerStrasse = s[11];
					        dataFile.ErstellerLand = s[12];
					        dataFile.ErstellerOrt = s[13]+"  "+s[14];
				        }
			        }

			        // A line counts as a V4 header only if it starts with "V " and has "04" at
			        // positions 123-124, so a shorter "V " line throws ArgumentOutOfRangeException
			        // here rather than being skipped.
			        if(line.StartsWith("V ") && line.Substring(123,2)=="04")
			        {
                        dataFile.Version = Version.V4;
				        string tag=line.Substring(2,2);
				        string monat=line.Substring(4,2);
				        string jahr=line.Substring(6,2);
				        // Two-digit years above 80 map to 19xx, all others to 20xx: "95" becomes
				        // 1995, "81" becomes 1981, "80" becomes 2080 and "07" becomes 2007.
				        if(int.Parse(jahr)>80)
				        {
					        jahr="19"+jahr;
				        }
				        else 
				        {
					        jahr="20"+jahr;
				        }
				        dataFile.ErstellDatum = tag+"."+monat+"."+jahr;
				        dataFile.Infotext = line.Substring(8,105);
				        dataFile.Waehrung = line.Substring(125,3);
			        }
                    // A "K" line before any "V" line means the format is unknown, so the file is
                    // rejected instead of read with guessed offsets.
                    if (line.StartsWith("K"))
			        {
                        if (dataFile.Version == Version.None)
				        {
                            throw new Exception("Keine gültige Datanorm-Datei!");
				        }

                        if (dataFile.Version == Version.V5)
				        {
					        string[] k = line.Split(';');
					        dataFile.Kundennummer = k[1];
					        // The next line overwrites this one when more than four fields exist,
					        // so KundenName is either k[2] alone or k[2], k[3] and k[4] joined by
					        // two spaces.
					        if(k.Length>2)	dataFile.KundenName =k[2];
					        if(k.Length>4)	dataFile.KundenName =k[2]+"  "+k[3]+"  "+k[4];
					        if(k.Length>5)	dataFile.KundenStrasse =k[5];
					        if(k.Length>6)	dataFile.KundenLand =k[6];
					        if(k.Length>8)	dataFile.KundenOrt =k[7]+"  "+k[8];
					        // The customer line ends the header scan; everything after it is left
					        // to the full import.
					        break;
				        }
                        if (dataFile.Version == Version.V4)
				        {
					        // V4 customer numbers are fixed-width at positions 2-11, so a "K" line
					        // shorter than 12 characters throws.
					        dataFile.Kundennummer = line.Substring(2,10);
					        break;
				        }
			        }

			        // Only the first seven lines (lnr 0 to 6) are searched; a file without a
			        // version line in them is rejected, and one with a version line but no "K"
			        // line stops here with the Kunden fields still empty.
			        if(lnr>5)
			        {
                        if (dataFile.Version != Version.None)
				        {
					        break;
				        }
				        else
				        {
					        throw new Exception("Keine gültige Datanorm-Datei");
				        }
			        }
			        lnr++;
                }
                

                sr.Close();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }


        }

        #endregion

        #region Datenreader Files

        // Reader zum Lesen der Datanorm-Dateien.
        // Die Funktionen initialisisieren bzw. manipulieren die Objekte
        // der Datanorm-Datei.

        /// <summary>
        /// Ruft die Arbeitszeit-Datei "full-load" auf.
        /// </summary>
        internal static void ReadArbeitszeitFile(ArbeitszeitDataFile arbeitszeitFile)
        {
            // Labour time files are always read by the V5 reader, whatever version the header
            // reported.
            ArbeitszeitReaderV5.Read(arbeitszeitFile);
        }

        /// <summary>
        /// Ruft die Rabatt-Datei "full-load" auf.
        /// </summary>
        internal static void ReadRabattFile(RabattDataFile rabattFile)
        {
            // Unterscheidung Rabattdatei V4 bzw. V5
            if (rabattFile.Version == Version.V4)
            {
                RabattReaderV4.Read(rabattFile);    
            }
            if (rabattFile.Version == Version.V5)
            {
                RabattReaderV5.Read(rabattFile);
            }
        }

        /// <summary>
        /// Ruft die Preis-Datei "full-load" auf.
        /// </summary>
        internal static void ReadPreisFile(PreisDataFile preisFile)
        {
            if (preisFile.Version == Version.V4)
            {
                PreisReaderV4.Read(preisFile);    
            }
            if (preisFile.Version == Version.V5)
            {
                PreisReaderV5.Read(preisFile);
            }
        }

        /// <summary>
        /// Ruft die Artikel-Datei "full-load" auf.
        /// </summary>
        internal static void ReadArtikelFile(ArtikelDataFile artikelFile)
        {
            if (artikelFile.Version == Version.V4)
            {
                ArtikelReaderV4.Read(artikelFile);    
            }
            if (artikelFile.Version == Version.V5)
            {
                ArtikelReaderV5.Read(artikelFile);
            }
        }

        /// <summary>
        /// Ruft die "full-load" Set-Datci auf.
        /// </summary>
        internal static void ReadSetFile(SetDataFile setFile)
        {
            if (setFile.Version == Version.V4)
            {
                SetReaderV4.Read(setFile);
            }
            if (setFile.Version == Version.V5)
            {
                SetReaderV5.Read(setFile);
                // Position numbers are sorted only after a V5 read; after a V4 read they stay in
                // the order they were added.
                setFile.SortPositionsnummern();
            }
        }

        #endregion
    }

    /// <summary>
    /// Klasse für die Datanorm-V4-Rabattdatei.
    /// </summary>
    internal class RabattReaderV4
    {
        /// <summary>
        /// Ließt das ganze Rabatt-Datei Objekt ein.
        /// </summary>
        public static void Read(RabattDataFile dataFile)
        {
            // Anfaragenparameters prüfen
            if (File.Exists(dataFile.Filename) == false)
            {
                throw (new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename));
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));
                // The same code page as the StreamReader, so byte counts for progress match the
                // file's single-byte encoding.
                Encoding encoding = Encoding.GetEncoding(850);
                
                long bytesRead = 0;

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Progressänderung weitergeben
                    bytesRead += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytesRead);

                    // Alle Zeilen mit "R" sind Rabatt-definitionen.
                    if (line.StartsWith("R"))
                    {
                        // neuen Rabattsatz erzeugen
                        RabattRecord newRecord = new RabattRecord();
                        // die Zeile in ihre einzelnen ";"-getrennten Parameter splitten.
                        string[] s = line.Split(';');
                        // Als erstes enthält der RS die Rabattgruppe wie z. B. Obi
                        newRecord.Rabattgruppe = s[2];
                        // Danach kommt ein Rabatt Kennzeichen 1 = in EUR und 2 = in %
                        newRecord.Rabattkennzeichen = s[3];
                        // Als nächste Stelle kommt der eigentliche Wert
                        if (s[4].Length == 4)
                        {
                            // Wenn das Kennzeichen = 1 als EUR interpretert wird.
                            if (s[3] == "1")
                            {
                                // double.Parse uses the current culture; the digit-only fields
                                // assumed here are not affected by it.
                                double wert = double.Parse(s[4]);
                                // Flag 1 is a fixed amount with two implied decimals: "1250"
                                // becomes 12.50.
                                newRecord.Wert = wert/100; // 2 Stellen nach dem Komma
                            }
                            // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                            if (s[3] == "2")
                            {
                                double wert = double.Parse(s[4]);
                                // Flag 2 is a percentage with three implied decimals: "1250"
                                // becomes 1.250.
                                newRecord.Wert = wert/1000; // 3 Stellen nach dem Komma
                            }
                        }
                        // An 6. Stelle kommt optional eine Bezeichnung für die Rabattgruppe
                        if (s.Length > 5)
                        {
                            newRecord.Rabattgruppenbezeichnung = s[5];
                        }
                        // den gefüllten Record dem File hinzufügen
                        dataFile.Add(newRecord);
                    }
                }

                // Close is called again in finally; calling it twice on a StreamReader does no
                // harm, and the finally block also closes the file when parsing throws.
                sr.Close();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
    }

    /// <summary>
    /// Klasse für die Rabattdatei.
    /// </summary>
    internal class RabattReaderV5
    {
        /// <summary>
        /// Ließt das ganze Rabatt-Datei Objekt ein.
        /// </summary>
        public static void Read(RabattDataFile dataFile)
        {
            // Anfaragenparameters prüfen
            if (File.Exists(dataFile.Filename) == false)
            {
                throw (new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename));
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));
                Encoding encoding = Encoding.GetEncoding(850);

                long bytesRead = 0;

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Progressänderung weitergeben
                    bytesRead += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytesRead);

                    // Alle Zeilen mit "R" sind Rabatt-definitionen.
                    if (line.StartsWith("R"))
                    {
                        // neuen Rabattsatz erzeugen
                        RabattRecord newRecord = new RabattRecord();
                        // die Zeile in ihre einzelnen ";"-getrennten Parameter splitten.
                        string[] s = line.Split(';');
                        // Als erstes enthält der RS die Rabattgruppe wie z. B. Obi
                        newRecord.Rabattgruppe = s[1];
                        // Danach kommt ein Rabatt Kennzeichen 1 = in EUR und 2 = in %
                        newRecord.Rabattkennzeichen = s[2];
                        // Als nächste Stelle kommt der eigentliche Wert
                        if (s[3].Length == 4)
                        {
                            // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                            if (s[2] == "2")
                            {
                                double wert = double.Parse(s[3]);
                                // "0875" becomes 0.875.
                                newRecord.Wert = wert / 1000; // 3 Stellen nach dem Komma
                            }
                            // Ansonsten wird der Wert als EUR interpretiert.
                            else
                            {
                                double wert = double.Parse(s[3]);
                                // "0875" becomes 8.75.
                                newRecord.Wert = wert / 100; // 2 Stellen nach dem Komma
                            }
                        }
                        // An 5. Stelle kommt optional eine Bezeichnung für die Rabattgruppe
                        if (s.Length > 4)
                        {
                            newRecord.Rabattgruppenbezeichnung = s[4];
                        }
                        // den gefüllten Record dem File hinzufügen
                        dataFile.Add(newRecord);
                    }
                }

                sr.Close();
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
    }

    /// <summary>
    /// Klasse für die Datanorm-V4-Preisdatei .
    /// </summary>
    internal class PreisReaderV4
    {

        /// <summary>
        /// Ließt das ganze Preis-Datei Objekt ein.
        /// </summary>
        public static void Read(PreisDataFile dataFile)
        {
            // Anfragenparameters prüfen
            if (File.Exists(dataFile.Filename) == false)
            {
                throw (new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename));
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(dataFile.Filename,Encoding.GetEncoding(850));
                Encoding encoding = Encoding.GetEncoding(850);

                long bytesRead = 0;

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Progressänderung weitergeben
                    bytesRead += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytesRead);

                    if (line.StartsWith("P"))
                    {
                        // neuen Preissatz erzeugen
                        PreisRecord newRecord = new PreisRecord();
                        // die Zeile wird beim Semikolon ";" geteilt. Die einzelnen Worte
                        // kommen in das Array s[].
                        string[] s = line.Split(';');

                        // V4 price lines start with an additional field, so the article number is
                        // in s[2] instead of s[1] as in V5.
                        newRecord.Artikelnummer = s[2];

                        newRecord.Preiskennzeichen = s[3];

                        // 9-Stelling String in Double umwandeln
                        double preis = double.Parse(s[4]);
                        // Wert mit 2 Stellen nach dem Komma übernehmen.
                        newRecord.Preis = preis / 100;
                        // Im nächsten Schritt erfolgt die Auswertung des 1. Rabattes

                        if (s.Length > 5)
                        {
                            newRecord.Rabattkennzeichen1 = s[5];
                        }
                        if (s.Length > 6)
                        {
                            // The first discount value is kept as raw text, while the second and
                            // third are scaled by their flag.
                            newRecord.Wert1 = s[6];
                        }
                        if (s.Length > 7)
                        {
                            newRecord.Rabattkennzeichen2 = s[7];
                        }
                        if (s.Length > 8)
                        {
                            // The value is scaled only when it has exactly four digits; an empty
                            // or differently sized field leaves Wert2 unset.
                            if (s[8] != "" && s[8].Length == 4)
                            {
                                // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                                if (s[7] == "2")
                                {
                                    double wert = double.Parse(s[8]);
                                    // "0500" with flag "2" becomes 0.5; with any other flag it
                                    // becomes 5.00.
                                    newRecord.Wert2 = wert / 1000; // 3 Stellen nach dem Komma
                                }
                                // Ansonsten wird der Wert als EUR interpretiert.
                                else
                                {
                                    double wert = double.Parse(s[8]);
                                    newRecord.Wert2 = wert / 100; // 2 Stellen nach dem Komma
                                }
                            }
                        }

                        if (s.Length > 9)
                        {
                            newRecord.Rabattkennzeichen3 = s[9];
                        }
                        if (s.Length > 10)
                        {
                            if (s[10] != "" && s[10].Length == 4)
                            {
                                // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                                if (s[9] == "2")
                                {
                                    double wert = double.Parse(s[10]);
                                    newRecord.Wert3 = wert / 1000; // 3 Stellen nach dem Komma
                                }
                                // Ansonsten wird der Wert als EUR interpretiert.
                                else
                                {
                                    double wert = double.Parse(s[10]);
                                    newRecord.Wert3 = wert / 100; // 2 Stellen nach dem Komma
                                }
                            }
                        }
                        // den gefüllten Record dem File hinzufügen
                        dataFile.Add(newRecord);
                    }
                }

                sr.Close();
                
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }

    }

    /// <summary>
    /// Klasse für die Datanorm-V5-Preisdatei .
    /// </summary>
    internal class PreisReaderV5
    {
        /// <summary>
        /// Ließt das ganze Preis-Datei Objekt ein.
        /// </summary>
        public static void Read(PreisDataFile dataFile)
        {
            // Anfragenparameters prüfen
            if (File.Exists(dataFile.Filename) == false)
            {
                throw (new FileNotFoundException("Die gewünschte Datei existiert nicht.", dataFile.Filename));
            }

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(dataFile.Filename, Encoding.GetEncoding(850));
                Encoding encoding = Encoding.GetEncoding(850);

                long bytesRead = 0;

                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    // Progressänderung weitergeben
                    bytesRead += encoding.GetByteCount(line);
                    dataFile.ThrowProgressEvent(bytesRead);

                    if (line.StartsWith("P"))
                    {
                        // neuen Preissatz erzeugen
                        PreisRecord newRecord = new PreisRecord();
                        // die Zeile wird beim Semikolon ";" geteilt. Die einzelnen Worte
                        // kommen in das Array s[].
                        string[] s = line.Split(';');

                        newRecord.Artikelnummer = s[1];

                        newRecord.Preiskennzeichen = s[2];

                        // Preiseinheit wird direkt zugewiesen.
                        newRecord.Preiseinheit = double.Parse(s[3]);

                        // 9-Stelling String in Double umwandeln
                        double preis = double.Parse(s[4]);
                        // Wert mit 2 Stellen nach dem Komma übernehmen.
                        newRecord.Preis = preis / 100;

                        if (s.Length > 5)
                        {
                            newRecord.Rabattgruppe = s[5];
                        }
                        if (s.Length > 6)
                        {
                            newRecord.Rabattkennzeichen1 = s[6];
                        }
                        if (s.Length > 7)
                        {
                            newRecord.Wert1 = s[7];
                        }
                        if (s.Length > 8)
                        {
                            newRecord.Rabattkennzeichen2 = s[8];
                        }
                        if (s.Length > 9)
                        {
                            // As in V4, only four-digit fields are scaled; the flag for Wert2 is
                            // in s[8] and for Wert3 in s[10].
                            if (s[9] != "" && s[9].Length == 4)
                            {
                                // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                                if (s[8] == "2")
                                {
                                    double wert = double.Parse(s[9]);
                                    newRecord.Wert2 = wert / 1000; // 3 Stellen nach dem Komma
                                }
                                // Ansonsten wird der Wert als EUR interpretiert.
                                else
                                {
                                    double wert = double.Parse(s[9]);
                                    newRecord.Wert2 = wert / 100; // 2 Stellen nach dem Komma
                                }
                            }
                        }
                        if (s.Length > 10)
                        {
                            newRecord.Rabattkennzeichen3 = s[10];
                        }
                        if (s.Length > 11)
                        {
                            if (s[11] != "" && s[11].Length == 4)
                            {
                                // Wenn das Kennzeichen = 2 als Prozent bzw. Promille interpretert wird.
                                if (s[10] == "2")
                                {
                                    double wert = double.Parse(s[11]);
                                    newRecord.Wert3 = wert / 1000; // 3 Stellen nach dem Komma
                                }
                                // Ansonsten wird der Wert als EUR interpretiert.
                                else
                                {
                                    double wert = double.Parse(s[11]);
                                    newRecord.Wert3 = wert / 100; // 2 Stellen nach dem Komma
                                }
                            }
                        }
                        if (s.Length > 12)
                        {
                            // The valid-from date is kept as raw text.
                            newRecord.GiltAb = s[12];
                        }
                        // den gefüllten Record dem File hinzufügen
                        dataFile.Add(newRecord);
                    }
                }

                sr.Close();

            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }
        }
    }

}
