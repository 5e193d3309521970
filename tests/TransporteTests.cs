/*
 * Sends a generated one-RPS batch with EnviaLoteRPS and queries it with ConsultaSituacaoLoteRPS
 * against the local server on port 8099, for municipalities whose calls are built in different
 * ways. Lote produces the signed batch, using the RPS number as batch number. Envia and Consulta
 * start the server and return only the result code, with the rest through out parameters.
 * WsNFSeArquivoTests rewrites the endpoint file beside the DLL and restores it, so it runs in its
 * own non-parallel collection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NFSe_Util;
using Xunit;

// EnviaLoteRPS and ConsultaSituacaoLoteRPS against the stand-in NFS-e server (stubs/) on port 8099, the
// address of the shipped wsNFSe.xml. RPS numbers 10001-10004 are these tests' own.
public class TransporteTests
{
    const string Cnpj = "11222333000181";

    static string Lote(string numero)
    {
        int r;
        string msg, erros;
        string txt = "[RPS]\nNumero=" + numero + "\nSerie=T\nTipo=1\nDataEmissao=2024-05-10T10:30:00\nNaturezaOperacao=1\n" +
            "OptanteSimplesNacional=2\nIncentivadorCultural=2\nStatus=1\nValorServicos=100.00\nIssRetido=2\n" +
            "ItemListaServico=0107\nDiscriminacao=Teste\nCodigoMunicipio=3548500\nPrestadorCnpj=" + Cnpj + "\nPrestadorInscricaoMunicipal=12345\n";
        // The RPS number is also the batch number, which lets the test match numeroLote against
        // it.
        string lote = new Util().geraLoteRPS(txt, numero, "EMPRESA TESTE", "3548500", out r, out msg, out erros, "");
        // The message and errors are shown if generation fails, so a bad batch is told apart from
        // a failed send.
        Assert.True(r == 0, msg + erros);
        return lote;
    }

    internal static int Envia(string municipio, string lote, out string protocolo, out string numeroLote, int ambiente = 2, string licenca = "", string usuario = "")
    {
        int c;
        string msg, data, lista;
        Assert.True(NfseStandIn.Server.EnsureStarted(8099, 50));
        // Envia is internal static so that WsNFSeArquivoTests can reuse it. The certificate,
        // licence and user all go through this single call.
        new Util().EnviaLoteRPS(municipio, "EMPRESA TESTE", ambiente, "1", ref lote, out c, out msg, Cnpj, out numeroLote, out data, out protocolo, out lista, "", usuario, "", licenca);
        return c;
    }

    static int Consulta(string municipio, string protocolo, out string numeroLote, out string situacao, out string lista, out string dados)
    {
        int c;
        string msg;
        dados = null;
        Assert.True(NfseStandIn.Server.EnsureStarted(8099, 50));
        new Util().ConsultaSituacaoLoteRPS(municipio, "EMPRESA TESTE", 2, "1", ref dados, out c, out msg, Cnpj, "12345", protocolo, out numeroLote, out situacao, out lista, "", "", "", "");
        return c;
    }

    [Theory]
    [InlineData("3548500", "10001")] // Santos: plain SOAP 1.1 envelope
    [InlineData("3304557", "10002")] // Rio de Janeiro: WSCarioca.Nfse
    [InlineData("4106902", "10003")] // Curitiba: WSCuritiba.nfse.RecepcionarXml
    [InlineData("3543402", "10004")] // Ribeirão Preto: the query through the e-nfs proxy
    public void a_batch_gets_a_protocol_and_the_server_answers_its_situation(string municipio, string numero)
    {
        string protocolo, numeroLote, situacao, lista, dados;
        Assert.Equal(5000, Envia(municipio, Lote(numero), out protocolo, out numeroLote));
        Assert.Equal(numero, numeroLote);
        Assert.False(String.IsNullOrEmpty(protocolo));
        // The situation query by protocol must return the same batch number and situation "4",
        // with no server messages, so lista stays null.
        Assert.Equal(5000, Consulta(municipio, protocolo, out numeroLote, out situacao, out lista, out dados));
        Assert.Equal(numero, numeroLote);
        Assert.Equal("4", situacao);
        Assert.Null(lista);
        // dados is filled by the call with the request it sent, which must end with the protocol
        // inside ConsultarSituacaoLoteRpsEnvio.
        Assert.Contains("<Protocolo>" + protocolo + "</Protocolo></ConsultarSituacaoLoteRpsEnvio>", dados);
    }

    [Fact]
    public void an_unknown_protocol_comes_back_in_listaMensagemRetorno()
    {
        string numeroLote, situacao, lista, dados;
        // An unknown protocol still returns 5000. The refusal arrives in lista as message E4, and
        // situacao stays null.
        Assert.Equal(5000, Consulta("3548500", "999", out numeroLote, out situacao, out lista, out dados));
        Assert.Null(situacao);
        Assert.StartsWith("E4 - Protocolo 999 ", lista);
    }

    [Theory]
    [InlineData("3548500", 3, "", "", 5201)]
    [InlineData("3548500", 1, "", "", 7003)]
    [InlineData("3550308", 2, "", "", 5203)]
    [InlineData("3548500", 2, "", "CNPJ|" + Cnpj, 5410)]
    public void the_checks_refuse_before_anything_is_sent(string municipio, int ambiente, string licenca, string usuario, int codigo)
    {
        string protocolo, numeroLote;
        // The lote "<x/>" is never sent: ambiente 3 gives 5201, ambiente 1 7003, municipality
        // 3550308 5203, and a "CNPJ|" user 5410. protocolo stays null.
        Assert.Equal(codigo, Envia(municipio, "<x/>", out protocolo, out numeroLote, ambiente, licenca, usuario));
        Assert.Null(protocolo);
    }
}

/// <summary>
/// Tests in this collection do not run in parallel with other collections, because they change a
/// file every Envia call reads.
/// </summary>
[CollectionDefinition("wsNFSe.xml", DisableParallelization = true)]
public class WsNFSeArquivo { }

// Each case rewrites wsNFSe.xml beside the DLL for its time (so it runs alone): "servico|port|soap"
// (and "|timeout") makes one Santos entry; port "fechada" is one nothing listens on, "muda" one that never answers.
[Collection("wsNFSe.xml")]
public class WsNFSeArquivoTests
{
    static string Porta(TcpListener l)
    {
        return ((IPEndPoint)l.LocalEndpoint).Port.ToString();
    }

    [Theory]
    [InlineData(null, 5204)]
    [InlineData("<wsNFSe>", 5202)]
    [InlineData("<outro/>", 5202)]
    [InlineData("ConsultarSituacaoLoteRps|8099|1.1", 5019)]
    [InlineData("RecepcionarLoteRps|8099|1.2", 5000)]
    [InlineData("RecepcionarLoteRps|8099|1.1|3000000000", 5202)]
    [InlineData("RecepcionarLoteRps|fechada|1.1", 5013)]
    [InlineData("RecepcionarLoteRps|muda|1.1", 5015)]
    public void the_url_file_and_the_transport_give_their_codes(string entrada, int codigo)
    {
        // The file is found beside the Util assembly, and its content is kept so that the finally
        // block can restore it.
        string arquivo = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath), "wsNFSe.xml"), original = File.ReadAllText(arquivo);
        TcpListener muda = new TcpListener(IPAddress.Loopback, 0), fechada = new TcpListener(IPAddress.Loopback, 0);
        // muda keeps listening but never accepts, so the request gets no answer and gives 5015.
        // fechada is stopped as soon as its port is known, so connecting to it is refused and
        // gives 5013.
        muda.Start();
        fechada.Start();
        string[] p = (entrada ?? "").Replace("muda", Porta(muda)).Replace("fechada", Porta(fechada)).Split('|');
        fechada.Stop();
        try
        {
            // A missing file gives 5204. Text with fewer than three fields is written as is, so
            // malformed XML and a wrong root both give 5202.
            if (entrada == null)
                File.Delete(arquivo);
            else
                File.WriteAllText(arquivo, p.Length < 3 ? entrada : String.Format("<wsNFSe versao='1' data='1'><municipio codigo='3548500'><ambiente tipo='2' url='http://localhost:{0}/santos' " +
                    "namespace='http://www.abrasf.org.br/nfse.xsd' soap='{1}' timeout='{3}'><servico nome='{2}'/></ambiente></municipio></wsNFSe>", p[1], p[2], p[0], p.Length > 3 ? p[3] : "1500"));
            string protocolo, numeroLote;
            Assert.Equal(codigo, TransporteTests.Envia("3548500", "<EnviarLoteRpsEnvio xmlns='http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd'/>", out protocolo, out numeroLote));
        }
        finally
        {
            // The original file is put back even when the assertion fails, so later tests read the
            // shipped endpoints.
            File.WriteAllText(arquivo, original);
            muda.Stop();
        }
    }
}
