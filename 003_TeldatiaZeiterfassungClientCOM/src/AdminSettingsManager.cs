/*
 * Holds the client's connection settings (server name, port and secure flag) in one instance for
 * the whole process. On first use it reads them from an XML file under the common application data
 * folder, and it writes them back on request. The constructor builds the file path and calls Load.
 * Load fills the fields, or sets the error flag when the file or its root element is missing or
 * unreadable, and leaves the defaults in place in that case. Callers check LoadError before using
 * the values, change them through the setters and persist them with Save.
 */
using System;
using System.Xml;
using System.IO;

namespace Teldatia.Zeiterfassung.Client.COM
{
    /// <summary>
    /// The class responsible for managing the settings for the administration functions (client side).
    /// </summary>
    public class AdminSettingsManager
    {
        #region -- Private Fields --

        /// <summary>
        /// Created lazily by Instance; every caller in the process shares this one object.
        /// </summary>
        static AdminSettingsManager _instance;

        string _settingsFile;

        /// <summary>
        /// Set by Load on a missing file, a missing root element or any exception; nothing in this
        /// class clears it again, so a successful Save does not reset LoadError.
        /// </summary>
        bool _error;

        string _servername = string.Empty;

        /// <summary>
        /// Default kept when the file has no ServerPort element; stored as text and only checked as
        /// an integer in the Port setter.
        /// </summary>
        string _port = "28365";

        bool _secure = true;

        #endregion -- Private Fields --

        #region -- Constructor --

        AdminSettingsManager()
        {
            string commonAppDataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Teldatia - Die Bausoftware GmbH\\OnTime\\1.0");

            // Creating the folder here lets Save write the file even on a first run, when the
            // folder does not exist yet.
            if (!System.IO.Directory.Exists(commonAppDataPath))
                System.IO.Directory.CreateDirectory(commonAppDataPath);

            _settingsFile = System.IO.Path.Combine(commonAppDataPath, "AdminSettings.xml");

            Load();
        }
        #endregion -- Constructor --

        #region -- Private Methods --
        void Load()
        {
            try
            {
                // A missing file counts as an error, but the fields keep their defaults: an empty
                // server name plus the initial port and secure flag.
                if (!System.IO.File.Exists(_settingsFile))
                {
                    _error = true;
                    return;
                }

                XmlDocument document = new XmlDocument();
                // A null resolver keeps the parser from fetching external DTDs or entities while
                // loading.
                document.XmlResolver = null;
                document.Load(_settingsFile);

                XmlNode settingsNode = document.SelectSingleNode("Teldatia.Stundenerfassung.AdminSettings");
                if (settingsNode != null)
                {
                    // Unknown children are ignored, including the Version element that Save
                    // writes; if an element repeats, the last one wins.
                    foreach (XmlNode node in settingsNode.ChildNodes)
                    {
                        if (node.Name == "ServerName")
                            _servername = node.InnerText;
                        if (node.Name == "ServerPort")
                            _port = node.InnerText;
                        if (node.Name == "Secure")
                        {
                            // Only the exact text "0" turns the secure flag off; "1", "false" or
                            // any other text leaves it on.
                            if (node.InnerText == "0")
                                _secure =false;
                            else
                                _secure = true;
                        }
                    }
                }
                else
                    _error = true;
            }
            catch (Exception)
            {
                // Fields read before the exception keep their new values, so a partly parsed file
                // can leave a mix of file values and defaults.
                _error = true;
            }
        }

        #endregion - Private Methods --

        #region -- Public Methods --

        public Boolean Save()
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.Encoding = System.Text.Encoding.UTF8;


                // XmlWriter.Create overwrites an existing file; the using block closes it before
                // the method returns true.
                using (XmlWriter writer = XmlWriter.Create(_settingsFile, settings))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("Teldatia.Stundenerfassung.AdminSettings");

                    writer.WriteElementString("Version", "1.0");
                    writer.WriteElementString("ServerName", _servername);
                    writer.WriteElementString("ServerPort", _port);
                    // Written as 1 or 0 to match what Load reads back.
                    if (_secure)
                        writer.WriteElementString("Secure", "1");
                    else
                        writer.WriteElementString("Secure", "0");

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();

                    return true;
                }                
            }
            catch(Exception)
            {
                // Any write error, such as a missing permission on the folder, is reported only as
                // false.
                return false;
            }
        }

        #endregion -- Public Methods --

        #region -- Public - Properties --

        public static AdminSettingsManager Instance
        {
            get
            {
                    if (_instance == null)
                        _instance = new AdminSettingsManager();

                    return _instance;
            }
        }

        public Boolean LoadError
        {
            get { return _error; }
        }

        public string Servername
        {
            get
            {
                return _servername;
            }
            set
            {
                // Null is ignored, but an empty string is accepted.
                if (value != null )
                    _servername = value;
            }
        }

        public string Port
        {
            get
            {
                return _port;
            }
            set
            {
                int vergleichswert = 0;
                // Text that does not parse as an int is dropped without notice and the old port
                // stays; for example "80a" leaves the port unchanged, while "8080" is stored as
                // given.
                if (!int.TryParse(value, out vergleichswert))
                    return;

                _port = value;
            }
        }

        public Boolean SichereVerbindung
        {
            get
            {
                return _secure;
            }
            set
            {
                _secure = value;
            }
        }

        #endregion -- Public - Properties --
    }
}
