using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace RakutenBlogBackup.Tests
{
    /// <summary>
    /// Runs the blog service's stand-in from stubs/ with mono on a free port, and points the
    /// program's WebClient at it as its proxy.
    /// </summary>
    public sealed class BlogService : IDisposable
    {
        readonly Process stub;

        public BlogService()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            stub = Process.Start(new ProcessStartInfo("mono", "BlogServiceStub.exe " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // The stand-in prints its address once it listens.
            stub.StandardOutput.ReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public void Dispose()
        {
            stub.Kill();
        }
    }
}
