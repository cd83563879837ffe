using System;
using System.Net;

namespace Teldatia.Zeiterfassung.Server.Interface
{
    /// <summary>
    /// interface to get a small set of informations about the service offers the wcf service contract
    /// </summary>
    [Serializable]
    public sealed class ServiceInfo : IServiceInfo
    {
        #region constructor/destructor

        /// <summary>
        /// client version
        /// </summary>
        public ServiceInfo(ServiceModes serviceMode)
        {
            // Any DNS failure is swallowed. Name, address and service name then stay null from the
            // point of failure, and Version is never set in this constructor.
            try
            {
                _serviceMode = serviceMode;
                _serverName = Dns.GetHostName();
                IPHostEntry ipi = Dns.GetHostEntry(_serverName);

                foreach (IPAddress ipa in ipi.AddressList)
                {
                    // Takes the first IPv4 address other than the loopback 127.0.0.1.
                    if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && ipa.ToString() != IPAddress.Loopback.ToString())
                    {
                        _serverAddress = ipa.ToString();
                        break;
                    }
                }

                _serviceName = "Teldatia ZF Proxy Service";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// server version
        /// </summary>
        /// <param name="serverIPAddress">Ipadresse of the machine</param>
        /// <param name="serverName">Name of the machine</param>
        /// <param name="serviceName">Name of the service</param>
        /// <param name="version">Version</param>
        public ServiceInfo(string serverIPAddress, string serverName, string serviceName, string version, ServiceModes serviceMode)
        {
            // All values are taken as given, with no DNS lookup, so this constructor cannot fail.
            _serverAddress = serverIPAddress;
            _serverName = serverName;
            _serviceName = serviceName;
            _version = version;
            _serviceMode = serviceMode;
        }
        #endregion

        #region properties

        private string _version;
        /// <summary>
        /// gets the version-string
        /// </summary>
        public string Version
        {
            get { return _version; }
        }

        private string _serviceName;
        /// <summary>
        /// gets the servicename
        /// </summary>
        public string ServiceName
        {
            get { return _serviceName; }
        }

        private string _serverName;
        /// <summary>
        /// gets the server computername
        /// </summary>
        public string ServerName
        {
            get { return _serverName; }
        }

        private string _serverAddress;
        /// <summary>
        /// gets the server ipaddress
        /// </summary>
        public string ServerIPAddress
        {
            get { return _serverAddress; }
        }

        private ServiceModes _serviceMode;
        /// <summary>
        /// get the mode of the service.
        /// </summary>
        public ServiceModes ServiceMode
        {
            get { return _serviceMode; }
        } 
        #endregion
    }
}
