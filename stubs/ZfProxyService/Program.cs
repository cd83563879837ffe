// Stand-in für den Zeiterfassungsdienst: der Dienst selbst ist nicht Teil des Projekts.
// Dieses kleine Programm stellt über .NET Remoting (TCP, nicht gesichert) ein
// ITeldatiaZfProxyService bereit, das aus einer XML-Datei liest, was der Client abfragt.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace ZfProxyService
{
    class Program
    {
        const string StandardPort = "28365";

        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Aufruf: ZfProxyService <datendatei> [port]");
                return 1;
            }

            Datenbestand daten = Datenbestand.Laden(args[0]);
            int port = int.Parse(args.Length > 1 ? args[1] : StandardPort);

            Hashtable channelProperties = new Hashtable();
            channelProperties.Add("port", port);
            channelProperties.Add("bindTo", "127.0.0.1");

            TcpServerChannel channel = new TcpServerChannel(channelProperties, null);
            ChannelServices.RegisterChannel(channel, false);
            RemotingServices.Marshal(new ProxyService(daten), "TeldatiaZfProxyService10.soap");

            Console.WriteLine("Zeiterfassungsdienst (Stand-in) bereit auf Port {0}", port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
