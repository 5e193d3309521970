/*
 * Drives Util.EnvEmail and EnvEmail2 against a local SMTP server and reads the saved messages to
 * check headers, body and attachment. The Smtpd fixture starts python3's aiosmtpd once per class
 * on a free port, waits until it accepts connections and removes everything on Dispose. Args
 * builds a valid 14-argument EnvEmail2 call that the error tests change one position at a time.
 * Each test uses its own subject, so Received can pick out its message from the shared Maildir.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NFSe_Util;
using Xunit;

// Sends through Debian's aiosmtpd, started here on a free localhost port; its Mailbox handler
// writes each message it receives into a Maildir that the tests read.
public class EmailTests : IClassFixture<EmailTests.Smtpd>
{
    public class Smtpd : IDisposable
    {
        /// <summary>
        /// FreePort asks the OS for a free port by binding port 0, then releases it so that
        /// aiosmtpd can bind it.
        /// </summary>
        public readonly int Port = FreePort();
        /// <summary>
        /// A Guid in the directory name keeps parallel runs from sharing one Maildir.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "smtpd" + Guid.NewGuid().ToString("N"));
        readonly Process server;

        public Smtpd()
        {
            server = Process.Start(new ProcessStartInfo("/usr/bin/python3", String.Format("-m aiosmtpd -n -l 127.0.0.1:{0} -c aiosmtpd.handlers.Mailbox {1}", Port, dir)) { UseShellExecute = false });
            // Up to 100 attempts, 100 ms apart, give the server about ten seconds to start. If it
            // never accepts a connection, the constructor returns anyway and the tests fail when
            // they send.
            for (int i = 0; i < 100; i++)
            {
                try { new TcpClient("127.0.0.1", Port).Close(); return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
        }

        public string Received(string subject)
        {
            // Every file in the Maildir's new folder is read, and the first one with a matching
            // Subject header line is returned. The result is null when none matches.
            return Array.Find(Array.ConvertAll(Directory.GetFiles(Path.Combine(dir, "new")), File.ReadAllText), m => m.Contains("Subject: " + subject + "\n"));
        }

        public void Dispose()
        {
            // The server is killed and awaited before the directory is deleted, so no file is
            // still being written during the recursive delete.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(dir, true);
        }
    }

    readonly Smtpd smtpd;
    public EmailTests(Smtpd smtpd) { this.smtpd = smtpd; }

    static int FreePort()
    {
        var l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static string B64(string text) { return Convert.ToBase64String(Encoding.UTF8.GetBytes(text)); }

    string[] Args(string subject)
    {
        // Indices 0 and 2 hold the sender and recipient, 4 the subject, 5 the HTML body, 6 the
        // attachments, 7 and 8 the host and port, and 10 and 11 the credentials. Positions 9, 12
        // and 13 are passed as given.
        return new[] { "nfse@empresa.example", "", "tomador@cliente.example", "", subject, "<p>Nota emitida</p>", "", "127.0.0.1", smtpd.Port.ToString(), "0", "usuario", "senha", "1", "1" };
    }

    static int Send2(string[] p, out string msg)
    {
        return new Util().EnvEmail2(p[0], p[1], p[2], p[3], p[4], p[5], p[6], p[7], p[8], p[9], p[10], p[11], p[12], p[13], out msg);
    }

    [Fact]
    public void EnvEmail_delivers_to_two_recipients_and_bcc_with_attachment()
    {
        string anexo = Path.GetTempFileName();
        File.WriteAllText(anexo, "conteudo do anexo");
        string msg;
        // The recipient list uses "; " as separator. The fourth address goes only to the envelope.
        int r = new Util().EnvEmail("nfse@empresa.example", "Empresa Teste", "a@cliente.example; b@cliente.example", "arquivo@empresa.example", "NFS-e 123", "Segue a nota de serviço.", anexo, "127.0.0.1", smtpd.Port.ToString(), "0", "usuario", "senha", out msg);
        File.Delete(anexo);
        // Success gives 7100 both as the return value and at the start of msg.
        Assert.Equal("7100 - Email enviado", msg);
        Assert.Equal(7100, r);
        string m = smtpd.Received("NFS-e 123");
        Assert.Contains("From: \"Empresa Teste\" <nfse@empresa.example>", m);
        // The separator becomes ", " in the To header.
        Assert.Contains("To: a@cliente.example, b@cliente.example\n", m);
        // The hidden recipient appears only in the envelope list the server records, and the
        // absence of a Bcc header is checked next.
        Assert.Contains("X-RcptTo: a@cliente.example, b@cliente.example, arquivo@empresa.example", m);
        Assert.DoesNotContain("Bcc", m);
        // The body is sent as base64 of its UTF-8 bytes, which is why the search uses the same
        // encoding.
        Assert.Contains(B64("Segue a nota de serviço."), m);
        Assert.Contains("filename=" + Path.GetFileName(anexo), m);
        Assert.Contains(B64("conteudo do anexo"), m);
    }

    [Fact]
    public void EnvEmail2_sends_html_asking_for_confirmation()
    {
        string msg;
        Assert.Equal(7100, Send2(Args("HTML 1"), out msg));
        string m = smtpd.Received("HTML 1");
        Assert.Contains("Content-Type: text/html", m);
        Assert.Contains("Disposition-Notification-To: nfse@empresa.example", m);
        Assert.Contains("\n<p>Nota emitida</p>", m);
    }

    [Theory]
    [InlineData(0, "", 7102)]
    [InlineData(2, " ", 7103)]
    [InlineData(8, "smtp", 7108)]
    [InlineData(9, "2", 7112)]
    [InlineData(6, "/tmp/nao-existe-1.pdf; /etc/passwd ;/tmp/nao-existe-2.xml", 7111)]
    public void Wrong_parameters_are_refused_with_their_code(int index, string value, int code)
    {
        string[] p = Args("erro");
        // Only one argument differs from the valid set, so each code belongs to that one position.
        p[index] = value;
        string msg;
        Assert.Equal(code, Send2(p, out msg));
        // Every refusal message starts with its code followed by " - Erro".
        Assert.StartsWith(code + " - Erro", msg);
        if (code == 7111)
            Assert.Contains("[/tmp/nao-existe-1.pdf;/tmp/nao-existe-2.xml]", msg);
    }

    [Fact]
    public void A_port_where_nothing_listens_gives_7101()
    {
        string[] p = Args("fechada");
        // A freshly released free port has no listener, so the connection is refused with 7101.
        p[8] = FreePort().ToString();
        string msg;
        Assert.Equal(7101, Send2(p, out msg));
        Assert.Contains("refused", msg);
    }

    [Fact]
    public void An_attachment_that_cannot_be_opened_gives_7106()
    {
        string[] p = Args("anexo");
        p[6] = Path.GetTempFileName();
        string msg;
        // FileShare.None holds the file open exclusively while EnvEmail2 runs, so reading it fails
        // with 7106. The file is deleted only after the using block has closed the stream.
        using (new FileStream(p[6], FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            Assert.Equal(7106, Send2(p, out msg));
        File.Delete(p[6]);
        Assert.Contains(p[6], msg);
    }
}
