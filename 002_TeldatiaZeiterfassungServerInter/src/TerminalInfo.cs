using System;
using System.Net;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    [Serializable]
    public sealed class TerminalInfo : ITerminalInfo
    {
        #region constructor/destructor

        /// <summary>
        /// Unlike ServiceInfo, this constructor starts the name and address as empty strings, so
        /// they are never null even when the DNS lookup fails.
        /// </summary>
        public TerminalInfo(string version, Guid id, string name, string description)
        {
            _version = version;
            _name = name;
            _description = description;
            _id = id;

            _computerName = "";
            _ipAddress = "";

            try
            {
                _computerName = Dns.GetHostName();
                IPHostEntry ipi = Dns.GetHostEntry(_computerName);

                // Uses the first IPv4 address other than 127.0.0.1; if none is found, the
                // address stays empty.
                foreach (System.Net.IPAddress ipa in ipi.AddressList)
                {
                    if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && ipa.ToString() != System.Net.IPAddress.Loopback.ToString())
                    {
                        _ipAddress = ipa.ToString();
                        break;
                    }
                }

            }
            catch (Exception) { }
        }
        #endregion

        #region properties

        private string _version;
        /// <summary>
        /// gets the Terminal version
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        private string _name;
        /// <summary>
        /// gets the terminal name
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        private string _description;
        /// <summary>
        /// gets the terminal description
        /// </summary>
        public string Beschreibung
        {
            get { return _description; }
        }

        private string _ipAddress;
        /// <summary>
        /// gets the terminal Ipaddress
        /// </summary>
        public string IPAddress
        {
            get { return _ipAddress; }
        }

        private string _computerName;
        /// <summary>
        /// gets the terminal computername
        /// </summary>
        public string ComputerName
        {
            get { return _computerName; }
        }

        private Guid _id;
        /// <summary>
        /// gets the terminal Id
        /// </summary>
        public Guid Id
        {
            get { return _id; }
        } 
        #endregion
    }
}
