using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Razor_MVC_project.Tests;

/// <summary>
/// Just enough of an SMTP server on a free loopback port to take the mails the site sends.
/// </summary>
public sealed class SmtpListener : IDisposable
{
    private readonly TcpListener _listener = new(IPAddress.Loopback, 0);

    public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

    public SmtpListener()
    {
        _listener.Start();
    }

    /// <summary>Takes one mail and returns its raw text, headers and body.</summary>
    public async Task<string> ReceiveAsync()
    {
        using var client = await _listener.AcceptTcpClientAsync().WaitAsync(TimeSpan.FromSeconds(30));
        using var stream = client.GetStream();
        using var reader = new StreamReader(stream, Encoding.ASCII);
        using var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
        var mail = new StringBuilder();
        await writer.WriteLineAsync("220 test ready");
        while (await reader.ReadLineAsync() is { } line)
        {
            var command = line.ToUpperInvariant();
            if (command.StartsWith("DATA"))
            {
                await writer.WriteLineAsync("354 go on");
                while (await reader.ReadLineAsync() is { } data && data != ".")
                {
                    mail.AppendLine(data);
                }
                // The site's SmtpClient is never disposed, so no QUIT comes: one mail is all.
                await writer.WriteLineAsync("250 taken");
                break;
            }
            else
            {
                await writer.WriteLineAsync("250 ok");
            }
        }
        return mail.ToString();
    }

    public void Dispose() => _listener.Stop();
}
