// Stand-in for the game's server: answers "?act=NAME" with the file NAME.json of the folder it was started
// on, and 404 otherwise. It keeps no state. Listens on 127.0.0.1 at a free port.
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public class GameServer
{
    public readonly string Url;

    public GameServer(string folder)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        Url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
        probe.Stop();
        var listener = new HttpListener();
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                var context = listener.GetContext();
                var file = Path.Combine(folder, context.Request.QueryString["act"] + ".json");
                if (File.Exists(file))
                    context.Response.OutputStream.Write(File.ReadAllBytes(file));
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
    }
}
