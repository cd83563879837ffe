// Stand-in für den Zeiterfassungsdienst: Datenbestand aus der XML-Datei neben dem Programm.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Teldatia.Zeiterfassung.Server.Interface;

namespace ZfProxyService
{
    /// <summary>
    /// Benutzer, Kostengruppen, Kostenstellen und Projektbuchungen, geladen in die Klassen
    /// der Schnittstellenbibliothek.
    /// </summary>
    class Datenbestand
    {
        #region Properties

        internal Dictionary<string, string> Benutzer = new Dictionary<string, string>();
        internal List<KostenGruppeInterfaceObject> Kostengruppen = new List<KostenGruppeInterfaceObject>();
        internal List<KostenStelleInterfaceObject> Kostenstellen = new List<KostenStelleInterfaceObject>();
        internal List<ProjektBuchung> Buchungen = new List<ProjektBuchung>();

        #endregion

        #region Methods

        /// <summary>
        /// Eine Buchung mit Beginn und Ende wird zu je einer Beginn- und Endebuchung,
        /// fehlt das Ende, entsteht nur die Beginnbuchung.
        /// </summary>
        internal static Datenbestand Laden(string datei)
        {
            Datenbestand daten = new Datenbestand();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(datei);

            foreach (XmlElement e in document.DocumentElement.SelectNodes("Benutzer"))
            {
                daten.Benutzer.Add(e.GetAttribute("Name"), e.GetAttribute("Passwort"));
            }
            foreach (XmlElement e in document.DocumentElement.SelectNodes("Kostengruppe"))
            {
                daten.Kostengruppen.Add(new KostenGruppeInterfaceObject(e.GetAttribute("Name"), e.GetAttribute("Nummer"),
                    Guid.NewGuid(), e.GetAttribute("Produktiv") == "true"));
            }
            foreach (XmlElement e in document.DocumentElement.SelectNodes("Kostenstelle"))
            {
                KostenStelleInterfaceObject kostenstelle = new KostenStelleInterfaceObject(e.GetAttribute("Nummer"), e.GetAttribute("Name"), Guid.NewGuid());
                ((FirmaInterfaceObject)kostenstelle.Firma).Nummer = e.GetAttribute("Firma");
                daten.Kostenstellen.Add(kostenstelle);
            }
            foreach (XmlElement e in document.DocumentElement.SelectNodes("Buchung"))
            {
                daten.Buchungen.Add(Buchung<ProjektBeginnBuchung>(e, e.GetAttribute("Beginn")));
                if (e.HasAttribute("Ende"))
                {
                    daten.Buchungen.Add(Buchung<ProjektEndeBuchung>(e, e.GetAttribute("Ende")));
                }
            }
            return daten;
        }

        static TBuchung Buchung<TBuchung>(XmlElement e, string uhrzeit) where TBuchung : ProjektBuchung, new()
        {
            TBuchung buchung = new TBuchung();
            buchung.AusweisNummer = e.GetAttribute("Ausweisnummer");
            buchung.KostenStellenNummer = e.GetAttribute("Kostenstelle");
            buchung.KostenGruppenNummer = e.GetAttribute("Kostengruppe");
            buchung.UhrZeit = DateTime.Parse(uhrzeit, CultureInfo.InvariantCulture);
            return buchung;
        }

        #endregion
    }
}
