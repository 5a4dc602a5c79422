// A working replacement for the game's online ranking server, written from its two callers
// (ManejadorPantallaIntroducirDatos and ListadoTiempos). It listens on 127.0.0.1 at the port given
// on its command line and takes the form posts that the game sends to its ranking URL (a .php path
// under /Unity3D/), reaching it as the HTTP proxy named by http_proxy:
//   action=submit_highscore  stores name, vueltas, vehiculos_destruidos and circuito;
//   action=show_highscore    gives that circuito's scores best first (more laps, then more vehicles
//                            destroyed), each as name</next>laps</next>destroyed</next>;
// any other action is refused. The scores live in memory while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public sealed class RankingServer : IDisposable
{
    sealed class Score { public string Name, Circuito; public int Vueltas, Destruidos; }

    readonly List<Score> scores = new List<Score>();
    readonly TcpListener listener;
    public int Port { get; }

    public RankingServer(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Task.Run(Accept);
    }

    public static int Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        using (var server = new RankingServer(port))
        {
            Console.WriteLine($"ranking server on http://127.0.0.1:{server.Port}/ (start the game with http_proxy=http://127.0.0.1:{server.Port})");
            Thread.Sleep(Timeout.Infinite);
        }
        return 0;
    }

    public void Dispose() => listener.Stop();

    async Task Accept()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Serve(client));
        }
    }

    void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                var head = ReadHead(stream);
                var lines = head.Split("\r\n");
                var request = lines[0].Split(' ');
                int length = lines.Skip(1).Select(l => l.Split(':', 2))
                    .Where(p => p.Length == 2 && p[0].Trim().Equals("Content-Length", StringComparison.OrdinalIgnoreCase))
                    .Select(p => int.Parse(p[1].Trim())).FirstOrDefault();
                var body = new byte[length];
                for (int read = 0; read < length;)
                {
                    int n = stream.Read(body, read, length - read);
                    if (n <= 0) break;
                    read += n;
                }
                var target = request.Length > 1 ? request[1] : "/";
                var path = target.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? new Uri(target).AbsolutePath : target.Split('?')[0];
                var (status, text) = Handle(request[0], path, Encoding.UTF8.GetString(body));
                var payload = Encoding.UTF8.GetBytes(text);
                var reason = status == 200 ? "OK" : status == 404 ? "Not Found" : "Bad Request";
                var header = $"HTTP/1.1 {status} {reason}\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: {payload.Length}\r\nConnection: close\r\n\r\n";
                stream.Write(Encoding.ASCII.GetBytes(header));
                stream.Write(payload);
            }
            catch (IOException) { }
        }
    }

    static string ReadHead(Stream stream)
    {
        var bytes = new List<byte>();
        while (bytes.Count < 65536)
        {
            int b = stream.ReadByte();
            if (b < 0) break;
            bytes.Add((byte)b);
            int n = bytes.Count;
            if (n >= 4 && bytes[n - 4] == '\r' && bytes[n - 3] == '\n' && bytes[n - 2] == '\r' && bytes[n - 1] == '\n') break;
        }
        return Encoding.ASCII.GetString(bytes.ToArray());
    }

    static Dictionary<string, string> Form(string body)
    {
        var form = new Dictionary<string, string>();
        foreach (var pair in body.Split('&', StringSplitOptions.RemoveEmptyEntries))
        {
            var kv = pair.Split('=', 2);
            form[Decode(kv[0])] = kv.Length > 1 ? Decode(kv[1]) : "";
        }
        return form;
    }

    static string Decode(string s) => Uri.UnescapeDataString(s.Replace('+', ' '));

    (int, string) Handle(string method, string path, string body)
    {
        if (method != "POST" || !path.StartsWith("/Unity3D/") || !path.EndsWith(".php")) return (404, "not found");
        var form = Form(body);
        form.TryGetValue("action", out var action);
        form.TryGetValue("circuito", out var circuito);
        if (action == "submit_highscore")
        {
            form.TryGetValue("name", out var name);
            int.TryParse(form.GetValueOrDefault("vueltas"), out var vueltas);
            int.TryParse(form.GetValueOrDefault("vehiculos_destruidos"), out var destruidos);
            lock (scores) scores.Add(new Score { Name = name ?? "", Circuito = circuito ?? "", Vueltas = vueltas, Destruidos = destruidos });
            return (200, "OK");
        }
        if (action == "show_highscore")
        {
            var sb = new StringBuilder();
            lock (scores)
                foreach (var s in scores.Where(s => s.Circuito == circuito).OrderByDescending(s => s.Vueltas).ThenByDescending(s => s.Destruidos))
                    sb.Append(s.Name).Append("</next>").Append(s.Vueltas).Append("</next>").Append(s.Destruidos).Append("</next>");
            return (200, sb.ToString());
        }
        return (400, "unknown action");
    }
}
