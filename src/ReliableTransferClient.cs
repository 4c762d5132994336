/*
 * Sends queued strings, each with a trailing newline, to a remote TCP endpoint until Stop is
 * called, retrying every 100 ms. A message leaves the shared queue only after a reply of equal
 * length arrives, so a failure keeps it for resending over a new connection.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using NLog;

namespace brirelio.DataTransfer.Client;

public class ReliableTransferClient(IPAddress remoteAddress, int remotePort, ConcurrentQueue<string> cache, Logger logger, string name)
{
    private NetworkStream? stream;
    private bool running, networkDown;

    public IPAddress RemoteAddress => remoteAddress;
    public int RemotePort => remotePort;
    public event EventHandler? NetworkConnectedEvent, NetworkProblemEvent;

    public async void Start()
    {
        for (running = true; running; await Task.Delay(100))
        {
            try
            {
                stream ??= new TcpClient(RemoteAddress.ToString(), RemotePort).GetStream();
                while (cache.TryPeek(out var message))
                {
                    var bytes = System.Text.Encoding.UTF8.GetBytes(message + "\n");
                    stream.Write(bytes);
                    // Blocks until as many bytes as were sent come back, reusing the buffer.
                    stream.ReadExactly(bytes);
                    cache.TryDequeue(out _);
                }
            }
            catch (Exception e)
            {
                logger.Warn(e, name);
                stream?.Close();
                stream = null;
            }
            // Stores the new state and compares it with the old one, so events fire only when
            // connectivity changes.
            if (networkDown != (networkDown = stream == null))
            {
                (networkDown ? NetworkProblemEvent : NetworkConnectedEvent)?.Invoke(this, new());
            }
        }
    }

    public void Append(string message) => cache.Enqueue(message);
    public void Stop() => running = false;
    public void Close() => stream?.Close();
}
