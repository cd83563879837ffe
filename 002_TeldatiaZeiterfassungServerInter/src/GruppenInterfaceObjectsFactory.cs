/*
 * Builds a new, empty group whose concrete class is chosen from the generic type argument, giving
 * it a fresh Guid and marking it as not the standard group.
 */
using System;


namespace Teldatia.Zeiterfassung.Server.Interface
{
    public static class GruppenInterfaceObjectsFactory<TElement> where TElement : IGruppe
    {
        /// <summary>
        /// erzeugt eine neue Gruppe passend zum Gruppentyp TElement
        /// </summary>
        /// <param name="name">Gruppenname</param>
        /// <param name="bezeichnung">Gruppenbeschreibung</param>
        /// <returns>die neue Gruppe, null bei unbekanntem Gruppentyp</returns>
        public static IGruppe Create(string name, string bezeichnung)
        {
            // This matches the exact interface type, not assignability. Create<IBasGruppe>("A",
            // "b") yields a BasGruppeInterfaceObject. Passing a concrete class such as
            // BasGruppeInterfaceObject as TElement matches no branch and returns null.
            Type element = typeof(TElement);
            if (element == typeof(IMitarbeitergruppe))
                return new MitarbeiterGruppeInterfaceObject(name, Guid.NewGuid(), false, bezeichnung);
            if (element == typeof(IProjektgruppe))
                return new ProjektGruppeInterfaceObject(name, Guid.NewGuid(), false, bezeichnung);
            if (element == typeof(IKontengruppe))
                return new KontoGruppeInterfaceObject(name, Guid.NewGuid(), false, bezeichnung);
            if (element == typeof(IBasGruppe))
                return new BasGruppeInterfaceObject(name, Guid.NewGuid(), false, bezeichnung);
            return null;
        }
    }
}
