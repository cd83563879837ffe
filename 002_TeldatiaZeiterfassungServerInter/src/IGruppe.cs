/*
 * Common contract for groups: name, Guid, default flag, change Status and description. Membership
 * is tracked by Guid through Contains, Add and Remove.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface IGruppe
    {
        String Name { get; set; }
        Guid Id { get; set; }
        Boolean Standardgruppe { get; set; }
        Status Status { get; set; }
        String Beschreibung { get; set; }
        
        /// <summary>
        /// Generic and constrained to reference types implementing IGruppe, so the caller picks the
        /// concrete group type.
        /// </summary>
        TElement Create<TElement>(String name, String beschreibung) where TElement : class, IGruppe;
        Boolean HasMembers();
        Boolean Contains(Guid id);
        void Add(Guid id);
        void Remove(Guid id);
    }
}
