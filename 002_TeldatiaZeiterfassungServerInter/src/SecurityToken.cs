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
            // Two null tokens are equal; a null token equals no other.
            if (ReferenceEquals(token1, null) || ReferenceEquals(token2, null))
                return ReferenceEquals(token1, token2);
            return ((token1.Token == token2.Token));
        }

        public static bool operator !=(SecurityToken token1, SecurityToken token2)
        {
            return !(token1 == token2);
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
            // Null or an object of another type is not equal.
            return ((obj as SecurityToken) == this);
        }

        #endregion
    }
}
