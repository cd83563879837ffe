/*
 * Acts as a small COM host with two modes. With "settings" it stores server, port and the secure
 * flag through AdminSettingsManager and exits with 0 when Save succeeds. With "import" it logs in
 * via Startup, lists all projects and, given a project number, that project's BAS hours. In import
 * mode it always calls Shutdown afterwards.
 */
using System;
using Teldatia.Zeiterfassung.Client.COM;

namespace OnTimeImporterExample
{
    /// <summary>
    /// Übernimmt den Teil eines COM-Hosts: schreibt die Verbindungseinstellungen oder
    /// liest Projekte und ihre BAS-Stunden über den OnTimeImporter.
    /// Aufruf: OnTimeImporterExample settings server port 0|1
    ///         OnTimeImporterExample import benutzer passwort [projektnummer [von bis]]
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "settings")
            {
                AdminSettingsManager asm = AdminSettingsManager.Instance;
                asm.Servername = args[1];
                asm.Port = args[2];
                // Any fourth argument other than exactly "0" switches the secure connection on, so
                // both "1" and "no" do.
                asm.SichereVerbindung = args[3] != "0";
                return asm.Save() ? 0 : 1;
            }
            if (args.Length < 3 || args[0] != "import")
            {
                Console.WriteLine("Aufruf: OnTimeImporterExample settings <server> <port> <0|1>");
                Console.WriteLine("        OnTimeImporterExample import <benutzer> <passwort> [<projektnummer> [<von> <bis>]]");
                return 1;
            }

            OnTimeImporter importer = new OnTimeImporter();
            try
            {
                importer.Startup(args[1], args[2]);
                foreach (IProjekt projekt in importer.GetAllProjects())
                {
                    Console.WriteLine("Projekt {0}: {1}", projekt.Nummer, projekt.Name);
                }
                if (args.Length > 3)
                {
                    // The date range is only passed when both von and bis are given. With five
                    // arguments the single date is dropped and both stay empty strings.
                    string von = args.Length > 5 ? args[4] : "";
                    string bis = args.Length > 5 ? args[5] : "";
                    foreach (IBAS bas in importer.GetBAS(args[3], von, bis))
                    {
                        Console.WriteLine("BAS {0} {1} ({2}): {3} Stunden", bas.Nummer, bas.Name, bas.Produktiv ? "produktiv" : "unproduktiv", bas.Stunden);
                    }
                }
                return 0;
            }
            catch (ApplicationException exc)
            {
                Console.WriteLine(exc.Message);
                return 1;
            }
            finally
            {
                importer.Shutdown();
            }
        }
    }
}
