/*
 * Runs the NFS-e query, cancel and generate calls against the local server that NfseStandIn.Server
 * starts on port 8099. A Lazy builds and sends one batch of two RPS only once, and every test that
 * needs an issued NFS-e reads that protocol first. PorRps, Quantas and Cancela wrap the long Util
 * signatures so that the tests set only the arguments they check. The returned XML is read with
 * namespace-blind XPath.
 */
using System;
using System.Xml;
using NFSe_Util;
using Xunit;

// ConsultaLoteRPS, ConsultaNFSeRPS, ConsultaNFSe, CancelaNFSe and GerarNFSe against the stand-in NFS-e
// server on port 8099, in homologation (Santos). RPS numbers 11001-11999 are these tests' own.
public class ConsultasV1Tests
{
    /// <summary>
    /// M is passed wherever a municipality code is asked for, C as the certificate subject, Cnpj as
    /// the Prestador and Tomador as the taker that the by-period query filters on.
    /// </summary>
    const string M = "3548500", C = "EMPRESA TESTE", Cnpj = "11222333000181", Tomador = "11011011000193";
    /// <summary>
    /// One shared Util serves the tests and the Lazy, so every call goes through the same instance.
    /// </summary>
    static readonly Util U = new Util();
    // One batch of RPS 11001 and 11002 per run, sent by the first test that needs it.
    static readonly Lazy<string> Protocolo = new Lazy<string>(() =>
    {
        // The out code and message of both calls are dropped, so a failed send only shows up
        // later, as a null or wrong protocol in the tests that use it.
        int c;
        // The TXT of both RPS is joined into one text, and geraLoteRPS turns it into a single
        // signed batch numbered 11001.
        string lote = Lote("11001") + Lote("11002"), msg, n, d, p, l;
        lote = U.geraLoteRPS(lote, "11001", C, M, out c, out msg, out n, "");
        // EnviaLoteRPS takes the signed batch by ref and returns the protocol in p, which becomes
        // the Lazy's value.
        U.EnviaLoteRPS(M, C, 2, "1", ref lote, out c, out msg, Cnpj, out n, out d, out p, out l, "", "", "", "");
        return p;
    });

    public ConsultasV1Tests()
    {
        // Every test instance makes sure the server is up on port 8099 before it runs. The 50 is
        // passed on to EnsureStarted as given.
        Assert.True(NfseStandIn.Server.EnsureStarted(8099, 50));
    }

    static string Lote(string numero)
    {
        // The Tomador CNPJ is written into each RPS, so the by-period query that filters on
        // Tomador finds these NFS-e.
        return "[RPS]\nNumero=" + numero + "\nSerie=T\nTipo=1\nDataEmissao=2024-05-10T10:30:00\nNaturezaOperacao=1\nOptanteSimplesNacional=2\n" +
            "IncentivadorCultural=2\nStatus=1\nValorServicos=100.00\nIssRetido=2\nItemListaServico=0107\nDiscriminacao=Teste\nCodigoMunicipio=3548500\n" +
            "PrestadorCnpj=" + Cnpj + "\nPrestadorInscricaoMunicipal=12345\nTomadorCnpj=" + Tomador + "\n";
    }

    static string Numero(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        // local-name() matching ignores the ABRASF namespace, so the same path works on the query
        // reply and on the GerarNFSe reply. The first Numero under InfNfse is taken.
        return doc.SelectSingleNode("//*[local-name()='InfNfse']/*[local-name()='Numero']").InnerText;
    }

    static string PorRps(string numero, out string lista)
    {
        int c;
        string msg, dados = null;
        // Reading the Lazy forces the batch to be sent before any query by RPS. A null protocol
        // throws here instead of giving an empty query.
        Protocolo.Value.ToString();
        // The RPS is looked up by number, series T and type 1. The reply XML is returned, and any
        // server messages come back in lista.
        return U.ConsultaNFSeRPS(M, C, 2, "1", ref dados, out c, out msg, Cnpj, "12345", numero, "T", "1", out lista, "", "", "", "");
    }

    static int Quantas(string numero, string data, out string dados)
    {
        int c, q;
        string msg, lista;
        dados = null;
        // Only one of NFS-e number or period is given per call. The period passes the same date as
        // start and end. ExtraiNFSe counts the NFS-e in the reply into q, and dados keeps the
        // request XML that was sent.
        U.ExtraiNFSe(U.ConsultaNFSe(M, C, 2, "1", ref dados, out c, out msg, Cnpj, "", numero, data, data, Tomador, "", "", "", "", "", "", out lista, "", "", "", ""), out c, out q, out msg);
        return q;
    }

    static int Cancela(string numero, string municipio, out string sucesso, out string lista, out string dados, string certificado = C)
    {
        int c;
        string msg, data;
        dados = null;
        // The certificate defaults to C. Passing another subject lets the refusal test reach the
        // certificate check.
        U.CancelaNFSe(M, certificado, 2, "1", ref dados, out c, out msg, Cnpj, "12345", numero, municipio, "1", "", out sucesso, out data, out lista, "", "", "", "");
        return c;
    }

    [Fact]
    public void ConsultaLoteRPS_gives_both_nfse_of_the_batch()
    {
        int c, q;
        string msg, lista, dados = null;
        // The batch is queried by the shared protocol, and ExtraiNFSe counts the NFS-e it
        // contains.
        U.ExtraiNFSe(U.ConsultaLoteRPS(M, C, 2, "1", ref dados, out c, out msg, Cnpj, "12345", Protocolo.Value, out lista, "", "", "", ""), out c, out q, out msg);
        Assert.Equal(2, q);
        // dados holds the request that was built, so the check confirms the protocol closes the
        // ConsultarLoteRpsEnvio message.
        Assert.Contains("<Protocolo>" + Protocolo.Value + "</Protocolo></ConsultarLoteRpsEnvio>", dados);
    }

    [Fact]
    public void ConsultaNFSeRPS_and_ConsultaNFSe_by_number_and_by_period_find_the_right_nfse()
    {
        int q;
        string lista, dados, rps = PorRps("11002", out lista);
        Assert.Contains("<IdentificacaoRps><Numero>11002</Numero>", rps);
        // The NFS-e number read from the RPS query must find exactly one NFS-e.
        Assert.Equal(1, Quantas(Numero(rps), "", out dados));
        // Filtering by today's date and the Tomador gives only the two NFS-e of the shared batch.
        // The GerarNFSe test uses a different Tomador, so its NFS-e stays out of this count.
        Assert.Equal(2, Quantas("", DateTime.Now.ToString("yyyy-MM-dd"), out dados));
        // The request XML left in dados by the last query must pass ValidaXML with 5501. lista
        // receives both the message and the error output.
        Assert.Equal(5501, U.ValidaXML(dados, M, out lista, out q, out lista));
    }

    [Fact]
    public void CancelaNFSe_cancels_once_and_then_answers_with_a_message()
    {
        string sucesso, lista, dados, numero = Numero(PorRps("11001", out lista));
        // The first cancel answers 5000 with sucesso "true", and the RPS query then shows an
        // NfseCancelamento.
        Assert.Equal(5000, Cancela(numero, M, out sucesso, out lista, out dados));
        Assert.Equal("true", sucesso);
        Assert.Contains("NfseCancelamento", PorRps("11001", out lista));
        // A second cancel of the same NFS-e still returns 5000. The refusal arrives as a server
        // message starting with E14 in lista.
        Assert.Equal(5000, Cancela(numero, M, out sucesso, out lista, out dados));
        Assert.StartsWith("E14 - ", lista);
    }

    [Theory]
    [InlineData("", M, C, 5615)]
    [InlineData("1", "", C, 5616)]
    [InlineData("1", M, "NINGUEM", 5301)]
    public void CancelaNFSe_refuses_without_number_municipality_or_certificate(string numero, string municipio, string certificado, int codigo)
    {
        string sucesso, lista, dados;
        // An empty number gives 5615, an empty municipality 5616 and an unknown certificate
        // subject 5301. These are the same codes the other files expect for those inputs.
        Assert.Equal(codigo, Cancela(numero, municipio, out sucesso, out lista, out dados, certificado));
    }

    [Fact]
    public void GerarNFSe_turns_one_rps_into_a_new_nfse()
    {
        int r;
        // A different Tomador keeps this NFS-e out of the by-period count of the other test. RPS
        // 11003 is generated as a one-RPS batch so that its signed Rps element can be reused.
        string msg, erros, cabec, resposta, lista, lote = U.geraLoteRPS(Lote("11003").Replace(Tomador, "11444777000161"), "11003", C, M, out r, out msg, out erros, "");
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(lote);
        // The first Rps element, still carrying its signature, is wrapped in a GerarNfseEnvio root
        // in the ABRASF namespace.
        string dados = "<GerarNfseEnvio xmlns=\"http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd\">" + doc.GetElementsByTagName("Rps")[0].OuterXml + "</GerarNfseEnvio>";
        Assert.Equal(5000, U.GerarNFSe(M, C, 2, out cabec, ref dados, out resposta, out msg, "", "", "", ""));
        // The NFS-e number in the GerarNFSe reply must match the one the server returns when RPS
        // 11003 is queried.
        Assert.Equal(Numero(PorRps("11003", out lista)), Numero(resposta));
        Assert.StartsWith("<cabecalho versao=\"1\"", cabec);
    }

    [Theory]
    [InlineData("3304557", "<GerarNfseEnvio><Rps><Prestador><Cnpj>" + Cnpj + "</Cnpj></Prestador></Rps></GerarNfseEnvio>", 5019)]
    [InlineData(M, "nada", 5611)]
    [InlineData(M, "<GerarNfseEnvio><Rps/></GerarNfseEnvio>", 5612)]
    public void GerarNFSe_refuses_what_it_cannot_send(string municipio, string dados, int codigo)
    {
        string cabec, resposta, msg;
        // Municipality 3304557 gives 5019, text that is not XML gives 5611, and an Rps without a
        // Prestador Cnpj gives 5612.
        Assert.Equal(codigo, U.GerarNFSe(municipio, C, 2, out cabec, ref dados, out resposta, out msg, "", "", "", ""));
    }
}
