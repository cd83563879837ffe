using System;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// interface for wcf kommunication
    /// </summary>
    [Serializable]
    public sealed class SecurityToken : ISecurityToken
    {
        #region constructor/destructor

        /// <summary>
        /// Identity is the Guid alone; two instances holding the same Guid compare equal.
        /// </summary>
        public SecurityToken(Guid token)
        {
            _token = token;
        }

        #endregion

        #region properties

        private Guid _token;
        public Guid Token
        {
            get { return _token; }
        } 
        #endregion

        #region operator & equals overloads

        public static bool operator ==(SecurityToken token1, SecurityToken token2)
        {
            // Dereferences both operands, so comparing with a null token throws
            // NullReferenceException.
            return ((token1.Token == token2.Token));
        }

        public static bool operator !=(SecurityToken token1, SecurityToken token2)
        {
            return ((token1.Token != token2.Token));
        }

        /// <summary>
        /// Built from the same Guid that Equals compares, so equal tokens hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _token.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // A non-SecurityToken argument throws InvalidCastException, and a null argument throws
            // NullReferenceException through the == operator.
            return ((SecurityToken)obj == this);
        }

        #endregion
    }
}
