/*
 * Wraps a single Guid value, which is exposed read-only as Token.
 */
using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    public interface ISecurityToken
    {
        Guid Token { get; }
    }
}
