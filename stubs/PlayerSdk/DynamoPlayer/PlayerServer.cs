// Stand-in for the graph player's host SDK: the local server (127.0.0.1) the player program sends its requests to, one tab-separated line each.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DynamoPlayer
{
    public class PlayerServer
    {
        private TcpListener listener;

        public enum Owner
        {
            ACAD,
            OTHER
        }

        public PlayerServer(PlayerHostDynamo playerHost, IDynamoPlayerLogger<PlayerServer> logger, DynamoController controller)
        {
            PlayerHost = playerHost;
            Logger = logger;
            Controller = controller;
        }

        public PlayerHostDynamo PlayerHost { get; }

        public DynamoController Controller { get; }

        private IDynamoPlayerLogger<PlayerServer> Logger { get; }

        /// <summary>Starts listening on a free local port; returns the port.</summary>
        public int Start(Owner owner)
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var thread = new Thread(Serve) { IsBackground = true, Name = "Player server " + owner };
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                using (var stream = client.GetStream())
                using (var reader = new StreamReader(stream))
                using (var writer = new StreamWriter(stream) { AutoFlush = true })
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                        writer.WriteLine(Controller.Receive(line));
                }
            }
        }

        public void Stop()
        {
            listener?.Stop();
            Logger?.LogInfo("stopped");
        }
    }
}
