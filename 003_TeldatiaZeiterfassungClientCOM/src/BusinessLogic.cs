/*
 * Wraps the remote time-tracking service behind a single object for the process, which the COM
 * layer calls. Creating the instance reads the connection settings, registers a TCP remoting
 * channel and obtains a proxy, testing the proxy with one call. Login then stores a security token
 * that later administration calls use. Project queries and cost-group-sum queries convert the
 * server's objects into the COM-visible Projekt and BAS types, and translate server exceptions
 * into ApplicationException messages. Two small exception types let the caller tell missing
 * settings apart from an unreachable service.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;

using System.Text;

using System.Security.Cryptography;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Teldatia.Zeiterfassung.Server.Interface;

namespace Teldatia.Zeiterfassung.Client.COM
{
    class BusinessLogic
    {
        #region -- Private Fields --

        static BusinessLogic _instance;

        /// <summary>
        /// Kept so that CreateService can unregister it again when the first call to the service
        /// fails.
        /// </summary>
        TcpClientChannel _channel;

        ITeldatiaZfProxyService _service;

        /// <summary>
        /// Filled by ServiceLogin through an out parameter and cleared by ServiceLogout; passed to
        /// the administration calls.
        /// </summary>
        ISecurityToken _securityToken;

        /// <summary>
        /// Maps each project number to its cost centre from the latest GetAllKostenstellen call.
        /// </summary>
        Dictionary<string, IKostenStelle> _ksDictionary = new Dictionary<string, IKostenStelle>();


        #endregion

        #region -- Constructor --

        BusinessLogic()
        {
            AdminSettingsManager asm = AdminSettingsManager.Instance;

            // Thrown from the constructor, so Instance leaves _instance null and the next access
            // tries again.
            if (asm.LoadError)
                throw new SettingsException();

            CreateService(asm.Servername, asm.Port, asm.SichereVerbindung);
        } 
        
        #endregion

        #region -- Private Methods --

        void CreateService(string servername, string port, Boolean secure)
        {
            Hashtable channelProperties = new Hashtable();

            // Milliseconds a connection attempt may take before the channel gives up.
            channelProperties.Add("connectionTimeout", 5000);

            if (secure)
                channelProperties.Add("secure", true);
            else
                channelProperties.Add("secure", false);

            _channel = new TcpClientChannel(channelProperties, null);
            // The second argument asks remoting to enforce security on the channel when the secure
            // flag is on.
            ChannelServices.RegisterChannel(_channel, secure);

            try
            {
                // Activator.GetObject only builds a proxy without contacting the server. The
                // following GetServiceInfo call is therefore what detects an unreachable service
                // here, rather than at login.
                _service = (ITeldatiaZfProxyService)Activator.GetObject(typeof(ITeldatiaZfProxyService), string.Format("tcp://{0}:{1}/TeldatiaZfProxyService10.soap", servername, port));

                _service.GetServiceInfo(); // Hier knallt es, wenn der Dienst nicht erreichbar ist...
            }
            catch (Exception exc)
            {
                _service = null;
                // Unregistering lets a later attempt register a new channel; the ServiceException
                // leaves the constructor, so no instance is kept.
                ChannelServices.UnregisterChannel(_channel);
                throw new ServiceException(exc.Message); 
            }
        }
        #endregion

        #region -- Internal Methods --

        internal void ServiceLogin(string userName, string passwort)
        {
            try
            {
                SHA1CryptoServiceProvider hashFuellen = new SHA1CryptoServiceProvider();
                // Only the SHA-1 hash of the password bytes in the system default encoding is
                // sent, so the server must hold hashes made the same way.
                byte[] hashPasswort = hashFuellen.ComputeHash(Encoding.Default.GetBytes(passwort));
                _service.Administration.Login(userName, hashPasswort, out _securityToken);
            }
            catch(InvalidLoginException)
            {
                // Rethrown unchanged so that OnTimeImporter.Startup can report a failed login
                // separately from a service error.
                throw;
            }
            catch (Exception exc)
            {
                throw new ServiceException(exc.Message);
            }
        }

        internal IProjekt[] GetAllKostenstellen()
        {
            // Cleared first so the dictionary reflects only the current result; if a later step
            // throws, it stays partly filled.
            _ksDictionary.Clear(); // Kostenstellendictionary wird zurückgesetzt!

            List<IKostenStelle> kostenStellen = new List<IKostenStelle>();

            try
            {
                kostenStellen = _service.Administration.GetAllKostenStellen(_securityToken, null);
            }
            catch(Exception)
            {
                throw new ServiceException();
            }

            // Runs backwards so that RemoveAt does not shift entries not yet visited. Entries with
            // an empty name, an empty number or an empty id are dropped, because the Projekt
            // constructor would throw for them.
            for (int i = kostenStellen.Count - 1; i >= 0; i--)
            {
                IKostenStelle kStelle = kostenStellen[i];
                if (string.IsNullOrEmpty(kStelle.Name) || string.IsNullOrEmpty(kStelle.Nummer) || kStelle.Id.Equals(Guid.Empty))
                    kostenStellen.RemoveAt(i);
            }

            IProjekt[] retval = new IProjekt[kostenStellen.Count];

            for (int i = 0; i < kostenStellen.Count; i++)
            {
                IKostenStelle kStelle = kostenStellen[i];

                // Add throws ArgumentException on a second cost centre with the same number, which
                // ends the call without a result.
                _ksDictionary.Add(kStelle.Nummer, kStelle); // Kostenstellenbuffer wird "live" gefüllt...

                Projekt p = new Projekt(kStelle.Id, kStelle.Name, kStelle.Nummer);
                retval[i] = p;
            }
            return retval;
        }

        internal IBAS[] GetBAS(string ks)
        {
            ReadOnlyCollection<IKostenGruppeStundenSumme> bass = null;

            try
            {
                // Sums over all bookings of the project, both productive and unproductive.
                bass = _service.Buchungen.GetKostenGruppenSumme(ks, Produktivwert.alle);
            }
            catch (InvalidKostenstelleException)
            {
                throw new ApplicationException("Ein Projekt mit dieser Projektnummer ist am Zeiterfassungsdienst nicht bekannt.");
            }
            catch (InvalidBuchungenException)
            {
                throw new ApplicationException("Einige Buchungen zu diesem Projekt sind ungültig. Es lässt sich daher keine BAS-Summe ermitteln.");
            }
            catch (Exception)
            {
                throw new ApplicationException("Der Zeiterfassungsdienst ist nicht erreichbar oder hat die Anfrage abgelehnt.");
            }

            try
            {
                IBAS[] retval = new IBAS[bass.Count];

                for (int i = 0; i < bass.Count; i++)
                {
                    IKostenGruppeStundenSumme s = bass[i];
                    // Multiplying by 1.0 forces floating-point division. For example, 90 minutes
                    // is 54,000,000,000 ticks divided by 36,000,000,000 ticks per hour, giving 1.5
                    // instead of the 1 an integer division would give.
                    double dStunden = s.Stunden.Ticks / (1.0 * TimeSpan.TicksPerHour);

                    BAS b = new BAS(s.Gruppe.Id, s.Gruppe.Name, s.Gruppe.Nummer, s.Gruppe.Produktiv, dStunden);
                    retval[i] = b;
                }

                return retval;
            }
            catch(Exception exc)
            {
                // Covers the BAS constructor rejecting an empty id, name or number or a NaN value,
                // among other errors while converting.
                throw new ApplicationException("Unerwarteter Fehler - " + exc.Message);
            }
        }

        internal IBAS[] GetBAS(string ks, DateTime von, DateTime bis)
        {
            ReadOnlyCollection<IKostenGruppeStundenSumme> bass = null;

            try
            {
                // Same as the overload above but restricted to the period from von to bis; the
                // conversion below is identical.
                bass = _service.Buchungen.GetKostenGruppenSumme(ks, von, bis, Produktivwert.alle);

            }
            catch (InvalidKostenstelleException)
            {
                throw new ApplicationException("Ein Projekt mit dieser Projektnummer ist am Zeiterfassungsdienst nicht bekannt.");
            }
            catch (InvalidBuchungenException)
            {
                throw new ApplicationException("Einige Buchungen zu diesem Projekt sind ungültig. Es lässt sich daher keine BAS-Summe ermitteln.");
            }
            catch (Exception)
            {
                throw new ApplicationException("Der Zeiterfassungsdienst ist nicht erreichbar oder hat die Anfrage abgelehnt.");
            }

            try
            {
                IBAS[] retval = new IBAS[bass.Count];

                for (int i = 0; i < bass.Count; i++)
                {
                    IKostenGruppeStundenSumme s = bass[i];
                    double dStunden = s.Stunden.Ticks / (1.0 * TimeSpan.TicksPerHour);

                    BAS b = new BAS(s.Gruppe.Id, s.Gruppe.Name, s.Gruppe.Nummer, s.Gruppe.Produktiv, dStunden);
                    retval[i] = b;
                }

                return retval;
            }
            catch(Exception exc)
            {
                throw new ApplicationException("Unerwarteter Fehler - " + exc.Message);
            }
        }

        internal void ServiceLogout()
        {
            try
            {
                _service.Administration.Logout(_securityToken);
            }
            finally
            {
                // Cleared in finally so the token is gone even when Logout throws; that exception
                // still reaches the caller.
                _securityToken = null;
            }
        }

        #endregion 

        #region -- Public - Properties --

        public static BusinessLogic Instance
        {
            get
            {
                // The constructor may throw SettingsException or ServiceException; no instance is
                // stored then.
                if (_instance == null)
                    _instance = new BusinessLogic();

                return _instance;
            }
        }

        #endregion 
    }

    /// <summary>
    /// Raised when the service cannot be reached or a call to it fails; Startup and GetAllProjects
    /// turn it into a user message.
    /// </summary>
    [Serializable]
    class ServiceException : ApplicationException
    {
        public ServiceException() : base() { }

        public ServiceException(string message) : base(message) { }

        public ServiceException(string message, Exception inner) : base(message, inner) { }

        /// <summary>
        /// Serialization constructor that lets a [Serializable] exception be rebuilt after crossing
        /// a remoting or other serialization boundary.
        /// </summary>
        protected ServiceException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    }
    /// <summary>
    /// Raised by the BusinessLogic constructor when the connection settings could not be loaded.
    /// </summary>
    [Serializable]
    class SettingsException : ApplicationException
    {
        public SettingsException() : base() { }

        public SettingsException(string message) : base(message) { }

        public SettingsException(string message, Exception inner) : base(message, inner) { }

        protected SettingsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

    }

}
