/*
 * Settable Guid Id and string Name describing a kind of terminal.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface {
    public interface ITerminalArt {
        Guid Id { get; set; }
        string Name { get; set; }
    }
}
