/*
 * Exposes the time-tracking client to COM callers. OnTimeImporter implements the dual
 * IOnTimeImporter interface and hands each call to the shared BusinessLogic instance, while
 * Projekt and BAS are read-only result objects returned as arrays. A caller runs Startup with user
 * name and password first, then GetAllProjects or GetBAS, and finally Shutdown. A non-null
 * _businessLogic field is what marks a completed login. Most failures reach COM as an
 * ApplicationException with a German message.
 */
using System;

using System.Security.Cryptography;
using System.Runtime.InteropServices;

using Teldatia.Zeiterfassung.Server.Interface;

namespace Teldatia.Zeiterfassung.Client.COM
{
    /// <summary>
    /// Dual interface: COM clients can bind early through the vtable or late through IDispatch.
    /// </summary>
    [Guid("EE7DA62E-9028-4956-A2B1-8A51328804E5")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IOnTimeImporter
    {
        IProjekt[] GetAllProjects();
        IBAS[] GetBAS(string projektNummer, string vonDatum, string bisDatum);

        /// <summary>
        /// Returns true on success and throws otherwise; it never returns false.
        /// </summary>
        bool Startup(string userName, string passwort);
        void Shutdown();
    } 

    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented interface and no automatically
    /// generated class interface.
    /// </summary>
    [Guid("FB448BE6-26BA-45f0-94BF-F788B69F4E98")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Projekt : IProjekt
    {
        private Guid _id;
        private String _name;
        private String _nummer;

        /// <summary>
        /// Internal, so only this assembly creates projects. It throws ArgumentException on an
        /// empty name, an empty number or an empty id, which GetAllKostenstellen filters out
        /// beforehand.
        /// </summary>
        internal Projekt(Guid id, String name, String nummer)
        {
            if (String.IsNullOrEmpty(name) || String.IsNullOrEmpty(nummer) || id == Guid.Empty)
                throw new ArgumentException();

            _id = id;
            _name = name;
            _nummer = nummer;
        }


        #region IProjekt Members

        public Guid Id
        {
            get { return _id; }
        }

        public String Name
        {
            get { return _name; }
        }

        public String Nummer
        {
            get { return _nummer; }
        }

        #endregion
    }

    [Guid("87C98401-67B9-43bb-806B-75F5D6A5733A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class OnTimeImporter: IOnTimeImporter
    {
        /// <summary>
        /// Non-null only between a successful Startup and Shutdown; all instances get the same
        /// BusinessLogic, so they also share its security token.
        /// </summary>
        BusinessLogic _businessLogic;

        public OnTimeImporter()
        {
        }

        #region IOnTimeImporter Members

        public bool Startup(string userName, string passwort)
        {
            if (String.IsNullOrEmpty(userName) || String.IsNullOrEmpty(passwort))
                throw new ApplicationException("Ungültige Eingabewerte erhalten.");

            try
            {
                // The first access builds the connection, so settings errors and service errors
                // appear here as well as login errors.
                _businessLogic = BusinessLogic.Instance;
                _businessLogic.ServiceLogin(userName, passwort);
                return true;
            }
            catch(SettingsException)
            {
                // Each failure path clears the field, so the other methods keep refusing calls
                // until a later Startup succeeds.
                _businessLogic = null;
                throw new ApplicationException("Die Grundeinstellungen (Verbindungseinstellungen) wurden noch nicht vorgenommen oder sind fehlerhaft.");
            }
            catch(InvalidLoginException exc)
            {
                _businessLogic = null;
                throw new ApplicationException("Anmeldung fehlgeschlagen - " + exc.Message);
            }
            catch(ServiceException exc)
            {
                _businessLogic = null;
                throw new ApplicationException("Der Zeiterfassungsdienst ist nicht erreichbar - " + exc.Message);
            }
            catch(Exception exc)
            {
                _businessLogic = null;
                throw new ApplicationException("Unerwarteter Fehler - " + exc.Message);
            }
        }

        public IProjekt[] GetAllProjects()
        {
            if (_businessLogic == null)
                throw new ApplicationException("Die Anmeldung am Zeiterfassungsdienst ist noch nicht erfolgt.");
            
            try
            {
                return _businessLogic.GetAllKostenstellen();
            }
            catch(ServiceException)
            {
                throw new ApplicationException("Der Zeiterfassungsdienst ist nicht erreichbar oder hat die Anfrage abgelehnt.");
            }
            catch (Exception exc)
            {
                throw new ApplicationException("Unerwarteter Fehler - " + exc.Message);
            }
        }

        public IBAS[] GetBAS(string projektNummer, string vonDatum, string bisDatum)
        {
            if(_businessLogic== null)
                throw new ApplicationException("Die Anmeldung am Dienst ist noch nicht erfolgt.");
                
            if(String.IsNullOrEmpty(projektNummer))
                throw new ApplicationException("Ungültige Projektnummer erhalten.");
                

            // Both dates empty requests the total over all bookings. A null date is not equal to
            // "" and fails TryParse below, as does one empty date with the other set.
            if(vonDatum == "" && bisDatum=="")
            {
                    return _businessLogic.GetBAS(projektNummer);
            }

            DateTime datVon, datBis;


            // Parsing uses the current culture's date format; a start equal to the end is
            // accepted, and a start after the end is rejected.
            if (!DateTime.TryParse(vonDatum, out datVon) ||
                !DateTime.TryParse(bisDatum, out datBis) ||
                DateTime.Compare(datVon, datBis) > 0)
                throw new ApplicationException("Ungültige Datumswerte erhalten.");

            return _businessLogic.GetBAS(projektNummer, datVon, datBis);
        }

        public void Shutdown()
        {
            if (_businessLogic != null)
            {
                // If ServiceLogout throws, the exception leaves this method before the field is
                // cleared.
                _businessLogic.ServiceLogout();
                _businessLogic = null;
            }
        }
        #endregion
    }

    #region IBas-Klasse

    /// <summary>
    /// Read-only view of one cost group's hour sum; Stunden is the hours as a decimal number,
    /// converted from a TimeSpan in BusinessLogic.
    /// </summary>
    [Guid("E48F38CA-A124-4490-B478-B3D0A5277700")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IBAS
    {
        Guid Id
        {
            get;
        }
        string Name
        {
            get;
        }
        string Nummer
        {
            get;
        }
        Boolean Produktiv
        {
            get;
        }
        double Stunden
        {
            get;
        }
    }

    #endregion

    #region Bas-Klasse

    [Guid("63E36266-8DCF-45e6-8341-EB37C2963078")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BAS : IBAS
    {
        private Guid _id;
        private string _name;
        private string _nummer;
        private Boolean _produktiv;
        private double _stunden;


        internal BAS(Guid id, string name, string nummer, bool produktiv, double stunden)
        {
            // Of the numeric inputs only NaN is rejected; negative or infinite hours pass.
            if (id.Equals(Guid.Empty) || String.IsNullOrEmpty(name) || String.IsNullOrEmpty(nummer) || Double.IsNaN(stunden))
                throw new ArgumentException();

            _id = id;
            _name = name;
            _nummer = nummer;
            _produktiv = produktiv;
            _stunden = stunden;
        }


        #region IBas Members

        public Guid Id
        {
            get { return _id; }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Nummer
        {
            get { return _nummer; }
        }

        public bool Produktiv
        {
            get { return _produktiv; }
        }

        public double Stunden
        {
            get { return _stunden; }
        }

        #endregion
    }

    #endregion

    #region IProjekt-Interface
    /// <summary>
    /// Read-only project view returned by GetAllProjects; Nummer is the value to pass to GetBAS.
    /// </summary>
    [Guid("8C0E6210-2092-45e3-A8A9-781298E8B35F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IProjekt
    {
        Guid Id
        {
            get;
        }
        string Name
        {
            get;
        }
        string Nummer
        {
            get;
        }
    }

    #endregion
}
