/*
 * Runs a console demo that starts a reliable transfer client aimed at this machine's IPv4 address
 * on port 50537, prints network loss and recovery in red, then queues numbered messages after a
 * keypress and shuts the client down.
 */
#:package NLog@6.2.2
#:include *.cs
using System;
using brirelio.DataTransfer.Client;
using brirelio.DataTransfer.MessagesCacheFactory;
using brirelio.Next;
using brirelio.Next.Log;

class Program
{
    private static void Main(string[] args)
    {
        var logger = LogHelper.GetNLogger();
        var client = new ReliableTransferClient(brirelio.Next.Net.IP.IPHelper.GetLocalAddressIPv4(), 50537,
            new ConditionalMessagesCacheFactory().CreateCache(logger),
            logger, "N/A");
        // Handlers are attached before Start so that status changes raised once the client runs
        // are reported.
        client.NetworkConnectedEvent += (o, e) => ConsoleHelper.WriteLineInColor("Network is back", ConsoleColor.Red);
        client.NetworkProblemEvent += (o, e) => ConsoleHelper.WriteLineInColor("Network is down", ConsoleColor.Red);
        client.Start();
        ConsoleHelper.ReadLine($"Press any key to send messages to {client.RemoteAddress}:{client.RemotePort}...");
        // The loop runs for i from 1 to 1110, so 1110 messages are queued; the 100 ms sleep
        // spreads them over about 111 seconds.
        for (int i = 1; i < 1111; i++)
        {
            client.Append($"a msg with a integer {i}");
            System.Threading.Thread.Sleep(100);
            Console.WriteLine($"    The {i.ToOrdinalString()} message put in sending queue.");
        }
        ConsoleHelper.ReadLine($"All messages has sent. Press any key to exit...");
        client.Stop();
        client.Close();
    }
}
