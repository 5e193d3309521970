// Stand-in for the municipal NFS-e web services: plain HTTP on localhost, answering the plain ABRASF SOAP
// 1.1/1.2 envelope and the shapes of the WSCarioca, WSCuritiba and e-nfs proxies. For tests and trials only.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace NfseStandIn
{
    public static class Server
    {
        static readonly XNamespace S11 = "http://schemas.xmlsoap.org/soap/envelope/", S12 = "http://www.w3.org/2003/05/soap-envelope";
        static readonly string[] Dados = { "nfseDadosMsg", "inputXML", "xml", "Nfsedadosmsg" };
        static readonly object trava = new object();
        static HttpListener http;
        static Store store;

        // usage: NfseStandIn.exe [port] [pageSize]
        static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8099, size = args.Length > 1 ? int.Parse(args[1]) : 50;
            if (!EnsureStarted(port, size))
            {
                Console.Error.WriteLine("Porta {0} em uso.", port);
                return 1;
            }
            Console.WriteLine("Stand-in NFS-e em http://localhost:{0}/ (página de {1} NFS-e). Ctrl+C encerra.", port, size);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // Starts the server once per process; false when the port is taken by another process.
        public static bool EnsureStarted(int port = 8099, int pageSize = 50)
        {
            lock (trava)
            {
                if (http != null)
                    return true;
                var h = new HttpListener();
                h.Prefixes.Add(string.Format("http://localhost:{0}/", port));
                h.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
                try { h.Start(); }
                catch (Exception) { h.Close(); return false; }
                store = new Store(pageSize);
                http = h;
                new Thread(Loop) { IsBackground = true }.Start();
                return true;
            }
        }

        static void Loop()
        {
            while (http.IsListening)
                try
                {
                    var c = http.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Answer(c));
                }
                catch (Exception) { }
        }

        static void Answer(HttpListenerContext ctx)
        {
            var v12 = (ctx.Request.ContentType ?? "").Contains("soap+xml");
            XElement body;
            var status = 200;
            try
            {
                var env = XElement.Parse(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd());
                v12 = env.Name.Namespace == S12;
                if (env.Name.LocalName != "Envelope" || env.Name.Namespace != S11 && !v12)
                    throw new ArgumentException("Não é um envelope SOAP 1.1 ou 1.2.");
                var call = env.Elements().Where(e => e.Name.LocalName == "Body").SelectMany(e => e.Elements()).FirstOrDefault();
                if (call == null)
                    throw new ArgumentException("Envelope SOAP sem operação no Body.");
                var nome = call.Name.LocalName;
                var op = nome == "RecepcionarXml" ? (string)call.Elements().FirstOrDefault(e => e.Name.LocalName == "metodo")
                    : nome.EndsWith(".Execute") ? nome.Substring(0, nome.Length - 8)
                    : nome.EndsWith("Request") ? nome.Substring(0, nome.Length - 7) : nome;
                var dados = call.Elements().FirstOrDefault(e => Dados.Contains(e.Name.LocalName));
                if (op == null || !Store.Ops.ContainsKey(op))
                    throw new ArgumentException("Operação desconhecida: " + (op ?? nome));
                if (dados == null)
                    throw new ArgumentException("Operação " + nome + " sem a mensagem de dados.");
                XNamespace ns = call.Name.Namespace;
                body = new XElement(ns + ((nome.EndsWith("Request") ? op : nome) + "Response"),
                    new XElement(ns + (nome == "RecepcionarXml" ? "RecepcionarXmlResult" : nome.EndsWith(".Execute") ? "Outputxml" : "outputXML"),
                        store.Process(op, dados.Value, ns.NamespaceName)));
            }
            catch (Exception e)
            {
                status = 500;
                body = v12 ? new XElement(S12 + "Fault", new XElement(S12 + "Code", new XElement(S12 + "Value", "env:Sender")),
                        new XElement(S12 + "Reason", new XElement(S12 + "Text", new XAttribute(XNamespace.Xml + "lang", "pt-BR"), e.Message)))
                    : new XElement(S11 + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
            }
            var s = v12 ? S12 : S11;
            var bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + new XElement(s + "Envelope",
                new XAttribute(XNamespace.Xmlns + (v12 ? "env" : "soap"), s), new XElement(s + "Body", body)).ToString(SaveOptions.DisableFormatting));
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = (v12 ? "application/soap+xml" : "text/xml") + "; charset=utf-8";
                ctx.Response.ContentLength64 = bytes.Length;
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception) { }
        }
    }
}
