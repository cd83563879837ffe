using System;
using System.Collections.Generic;

namespace DataNormImporter
{
    /// <summary>
    /// Vergleicht Artikelsätze nach der Artikelnummer.
    /// </summary>
    class ArtikelnummerComparer : IComparer<ArtikelRecord>
    {
        public int Compare(ArtikelRecord x, ArtikelRecord y)
        {
            return String.CompareOrdinal(x.Artikelnummer.Value, y.Artikelnummer.Value);
        }
    }

    /// <summary>
    /// Vergleicht Artikelsätze nach der Alternativartikelnummer.
    /// </summary>
    class AlternativArtikelnummerComparer : IComparer<ArtikelRecord>
    {
        public int Compare(ArtikelRecord x, ArtikelRecord y)
        {
            return String.CompareOrdinal(x.AlternativArtikelnummer.Value, y.AlternativArtikelnummer.Value);
        }
    }

    /// <summary>
    /// Vergleicht Artikelsätze nach der Herstellernummer.
    /// </summary>
    class HerstellernummerComparer : IComparer<ArtikelRecord>
    {
        public int Compare(ArtikelRecord x, ArtikelRecord y)
        {
            return String.CompareOrdinal(x.Herstellernummer.Value, y.Herstellernummer.Value);
        }
    }

    /// <summary>
    /// Vergleicht Artikelsätze nach der EAN-Nummer.
    /// </summary>
    class EANComparer : IComparer<ArtikelRecord>
    {
        public int Compare(ArtikelRecord x, ArtikelRecord y)
        {
            return String.CompareOrdinal(x.EANnummer.Value, y.EANnummer.Value);
        }
    }

    /// <summary>
    /// Vergleicht Artikelsätze nach der Referenznummer.
    /// </summary>
    class ReferenznummerComparer : IComparer<ArtikelRecord>
    {
        public int Compare(ArtikelRecord x, ArtikelRecord y)
        {
            return String.CompareOrdinal(x.Referenznummer.Value, y.Referenznummer.Value);
        }
    }
}
