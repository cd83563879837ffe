using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Teldatia.Zeiterfassung.Client.COM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Startet den Stand-in des Zeiterfassungsdienstes auf einem freien Port und schreibt die
    /// Einstellungen dorthin, wo der AdminSettingsManager sie liest.
    /// </summary>
    public sealed class ZeiterfassungsdienstFixture : IDisposable
    {
        readonly Process _dienst;
        readonly string _einstellungen;
        readonly string _alteEinstellungen;

        public ZeiterfassungsdienstFixture()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped again
            // so that the service can bind that port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string verzeichnis = AppDomain.CurrentDomain.BaseDirectory;
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}",
                Path.Combine(verzeichnis, "ZfProxyService.exe"), Path.Combine(verzeichnis, "Daten.xml"), port));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            _dienst = Process.Start(start);
            // Blocks until the service writes its first line, which serves as the ready signal.
            // null means its output closed before it got that far.
            if (_dienst.StandardOutput.ReadLine() == null)
            {
                throw new InvalidOperationException("Der Stand-in des Zeiterfassungsdienstes ist nicht gestartet.");
            }

            // The settings go where the client reads them, so the existing machine-wide file is
            // read first and its content kept for Dispose.
            string pfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Teldatia - Die Bausoftware GmbH\\OnTime\\1.0");
            Directory.CreateDirectory(pfad);
            _einstellungen = Path.Combine(pfad, "AdminSettings.xml");
            _alteEinstellungen = File.Exists(_einstellungen) ? File.ReadAllText(_einstellungen) : null;
            // Points the client at the local address and the chosen port, with Secure set to 0.
            File.WriteAllText(_einstellungen, "<Teldatia.Stundenerfassung.AdminSettings><ServerName>127.0.0.1</ServerName>"
                + "<ServerPort>" + port + "</ServerPort><Secure>0</Secure></Teldatia.Stundenerfassung.AdminSettings>");
        }

        public void Dispose()
        {
            _dienst.Kill();
            if (_alteEinstellungen != null)
            {
                File.WriteAllText(_einstellungen, _alteEinstellungen);
            }
        }
    }

    /// <summary>
    /// OnTimeImporter über den echten TCP-Remoting-Kanal gegen den laufenden Stand-in.
    /// </summary>
    public class OnTimeImporterTests : IClassFixture<ZeiterfassungsdienstFixture>
    {
        /// <summary>
        /// Startup returns true on success. Failures surface as ApplicationException, the type
        /// Meldung expects.
        /// </summary>
        static OnTimeImporter Angemeldet()
        {
            OnTimeImporter importer = new OnTimeImporter();
            Assert.True(importer.Startup("bauleiter", "geheim"));
            return importer;
        }

        static string Meldung(Action aktion)
        {
            return Assert.Throws<ApplicationException>(aktion).Message;
        }

        /// <summary>
        /// Formats each BAS as number, name, productive flag and hours in the invariant culture, so
        /// 7.5 keeps its dot under any locale.
        /// </summary>
        static string Summen(IBAS[] bas)
        {
            return string.Join(";", bas.Select(b => FormattableString.Invariant($"{b.Nummer} {b.Name} {b.Produktiv} {b.Stunden}")));
        }

        [Fact]
        public void Startup_LiefertAlleProjekte()
        {
            OnTimeImporter importer = Angemeldet();
            try
            {
                IProjekt[] projekte = importer.GetAllProjects();
                Assert.Equal(new[] { "P-1001", "P-1002", "P-1003" }, projekte.Select(p => p.Nummer));
                Assert.Equal("Neubau Kindergarten", projekte[0].Name);
                Assert.NotEqual(Guid.Empty, projekte[0].Id);
            }
            finally
            {
                importer.Shutdown();
            }
        }

        [Fact]
        public void GetBAS_StundenJeKostengruppe()
        {
            OnTimeImporter importer = Angemeldet();
            try
            {
                // Empty from and to dates give all bookings: 7.5, 8 and 0.5 hours. The January
                // range drops the 8 hours of Betonarbeiten.
                Assert.Equal("100 Mauerarbeiten True 7.5;200 Betonarbeiten True 8;900 Wartezeit False 0.5",
                    Summen(importer.GetBAS("P-1001", "", "")));
                Assert.Equal("100 Mauerarbeiten True 7.5;900 Wartezeit False 0.5",
                    Summen(importer.GetBAS("P-1001", "2024-01-01", "2024-01-31")));
            }
            finally
            {
                importer.Shutdown();
            }
        }

        [Fact]
        public void Shutdown_BeendetDieAnmeldung()
        {
            OnTimeImporter importer = Angemeldet();
            importer.Shutdown();
            // After Shutdown the two calls give different texts, one naming the
            // Zeiterfassungsdienst and the other just the Dienst, so each exact message is pinned.
            Assert.Equal("Die Anmeldung am Zeiterfassungsdienst ist noch nicht erfolgt.", Meldung(() => importer.GetAllProjects()));
            Assert.Equal("Die Anmeldung am Dienst ist noch nicht erfolgt.", Meldung(() => importer.GetBAS("P-1001", "", "")));
        }

        [Theory]
        [InlineData("", "geheim", "Ungültige Eingabewerte erhalten.")]
        [InlineData("bauleiter", "", "Ungültige Eingabewerte erhalten.")]
        [InlineData("bauleiter", "falsch", "Anmeldung fehlgeschlagen - Benutzer oder Passwort ungültig.")]
        public void Startup_LehntUngueltigeAnmeldungAb(string benutzer, string passwort, string meldung)
        {
            OnTimeImporter importer = new OnTimeImporter();
            // An empty user or password gives a different message than a wrong password. After a
            // failed Startup the importer still counts as not logged in.
            Assert.Equal(meldung, Meldung(() => importer.Startup(benutzer, passwort)));
            Assert.Equal("Die Anmeldung am Zeiterfassungsdienst ist noch nicht erfolgt.", Meldung(() => importer.GetAllProjects()));
        }

        [Theory]
        [InlineData("", "", "", "Ungültige Projektnummer erhalten.")]
        [InlineData("P-9", "", "", "Ein Projekt mit dieser Projektnummer ist am Zeiterfassungsdienst nicht bekannt.")]
        [InlineData("P-1003", "", "", "Einige Buchungen zu diesem Projekt sind ungültig. Es lässt sich daher keine BAS-Summe ermitteln.")]
        [InlineData("P-1001", "gestern", "heute", "Ungültige Datumswerte erhalten.")]
        [InlineData("P-1001", "2024-02-01", "2024-01-01", "Ungültige Datumswerte erhalten.")]
        public void GetBAS_MeldetFehler(string projekt, string von, string bis, string meldung)
        {
            OnTimeImporter importer = Angemeldet();
            try
            {
                // P-1003 holds bookings the service cannot sum. A reversed date range is rejected
                // with the same message as unparseable date text.
                Assert.Equal(meldung, Meldung(() => importer.GetBAS(projekt, von, bis)));
            }
            finally
            {
                importer.Shutdown();
            }
        }
    }
}
