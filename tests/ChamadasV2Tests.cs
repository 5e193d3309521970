using System;
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using NFSe_Util;
using Xunit;

// The ABRASF 2.0 calls in homologation for Santos against the shared stand-in (port 8099, 50 NFS-e a
// page). RPS numbers 12001-12999 are these tests' own; tomador T takes only the 51 NFS-e of Grande.
public class ChamadasV2Tests
{
    /// <summary>
    /// M is the municipality, C the certificate name, P the provider's CNPJ and T the tomador
    /// reserved for Grande.
    /// </summary>
    const string M = "3548500", C = "EMPRESA TESTE", P = "11222333000181", T = "12345678000195";
    static readonly Util u = new Util();
    int c;
    /// <summary>
    /// xUnit builds a new instance for each test, so these out fields never carry values from one
    /// test to another.
    /// </summary>
    string msg, dados, lista, al, lst, lote, sit, tx, rx, prox, s1, s2, s3;

    /// <summary>
    /// EnsureStarted also returns true when this process already started the server, so the
    /// assertion fails only when another process holds the port.
    /// </summary>
    public ChamadasV2Tests() { Assert.True(NfseStandIn.Server.EnsureStarted(8099, 50)); }

    static string Rps(int n, string tomador = "99887766000105")
    {
        // One [RPS] block of key=value lines per RPS; a batch is several blocks concatenated.
        return "[RPS]\nNumero=" + n + "\nSerie=A\nTipo=1\nDataEmissao=2024-05-10\nStatus=1\nCompetencia=2024-05-10\nValorServicos=10.00\nIssRetido=2\n" +
            "ItemListaServico=0107\nDiscriminacao=Teste\nCodigoMunicipio=3548500\nExigibilidadeISS=1\nPrestadorCnpj=" + P + "\nTomadorCnpj=" + tomador +
            "\nOptanteSimplesNacional=2\nIncentivoFiscal=2\n";
    }

    static string Gera(string tipo, string txt)
    {
        int r;
        // The first argument picks the message: "E" for the batch, "S" for the synchronous batch
        // and "G" for GerarNfse. The batch number is always "1".
        string m, e, x = u.geraLoteRPS_v2(tipo, txt, "1", C, M, out r, out m, out e, "");
        Assert.True(r == 0, m + e);
        return x;
    }

    /// <summary>
    /// Counts the opening CompNfse tags; for example, two notes split the text into three parts,
    /// giving 2. A null list gives 0.
    /// </summary>
    static int Conta(string l) { return l == null ? 0 : l.Split(new[] { "<CompNfse" }, StringSplitOptions.None).Length - 1; }

    static string Numero(string l) { return l.Substring(l.IndexOf("<Numero>") + 8).Split('<')[0]; }

    /// <summary>
    /// msg is passed for both out strings, so it ends up holding whichever the call writes last;
    /// only the code 5501 is asserted.
    /// </summary>
    void Valido() { int q; Assert.Equal(5501, u.ValidaXML(dados, M, out msg, out q, out msg)); }

    /// <summary>
    /// RPS 12101 to 12151, all for tomador T. A throwaway instance is used because Sincrono writes
    /// to instance fields.
    /// </summary>
    static readonly Lazy<string> Grande = new Lazy<string>(() => new ChamadasV2Tests().Sincrono(String.Concat(Enumerable.Range(12101, 51).Select(n => Rps(n, T)))));

    string Sincrono(string txt)
    {
        string l = Gera("S", txt);
        u.EnviaLoteRPSSincrono_v2(M, C, 2, "2.02", ref l, out c, out msg, P, out s1, out s2, out s3, out lista, out al, out lst, out lote, out tx, out rx, "", "", "", "");
        Assert.Equal(5000, c);
        return lista;
    }

    string Gerar(int n)
    {
        string l = Gera("G", Rps(n));
        ((NFSe_Util_Interface)u).GerarNFSeEnvio_v2(M, C, 2, "2.02", ref l, out c, out msg, out lista, out lst, out al, out tx, out rx, "", "", "", "");
        // A refused GerarNfse leaves lista null, and null is returned so callers can assert the
        // refusal.
        return lista == null ? null : Numero(lista);
    }

    void PorRps(int n) { u.ConsultaNFSeRPS_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", n.ToString(), "A", "1", out lista, out lst, out tx, out rx, "", "", "", ""); }

    void Tomado(string consulente, string pagina, string prestador = P)
    {
        // Every filter except the consulente, the prestador and the page goes empty, so only those
        // three shape the query.
        u.ConsultaNFSeServicoTomado_v2(M, C, 2, "2.02", out dados, out c, out msg, consulente, "", "", prestador, "", "", "", "", "", "", "", "", "", "", "", "", "", pagina,
            out lista, out prox, out lst, out tx, out rx, "", "", "", "");
    }

    [Fact]
    public void a_batch_sent_with_501_gives_both_nfse_through_506()
    {
        string l = Gera("E", Rps(12001) + Rps(12002));
        u.EnviaLoteRPS_v2(M, C, 2, "2.02", ref l, out c, out msg, P, out s1, out s2, out s3, out lst, out tx, out rx, "", "", "", "");
        Assert.Equal(5000, c);
        Assert.Contains("<RecepcionarLoteRpsResponse", rx);
        u.ConsultaLoteRPS_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", s3, out sit, out lista, out al, out lst, out lote, out tx, out rx, "", "", "", "");
        Assert.Equal("4", sit);
        Assert.Equal(2, Conta(lista));
        Valido();
    }

    [Fact]
    public void sincrono_502_gives_the_nfse_at_once_and_an_rps_twice_as_a_batch_message()
    {
        Assert.Equal(51, Conta(Grande.Value));
        // The same RPS twice in one batch collides with itself, so the whole batch is refused and
        // lista is null. lote then carries the per-RPS message, whose prefix joins number, series
        // and type.
        Assert.Null(Sincrono(Rps(12007) + Rps(12007)));
        Assert.StartsWith("12007-A-1 - E10 - ", lote);
    }

    [Fact]
    public void gerar_503_gives_one_nfse_that_507_finds_by_its_rps()
    {
        string numero = Gerar(12003);
        // Sending the same RPS again through GerarNfse is refused with E10, and no NFS-e number
        // comes back.
        Assert.Null(Gerar(12003));
        Assert.StartsWith("E10 - ", lst);
        Assert.Null(al);
        PorRps(12003);
        Assert.Equal(numero, Numero(lista));
        Valido();
    }

    [Fact]
    public void cancela_504_cancels_once_and_507_then_shows_the_cancellation()
    {
        string n = Gerar(12004);
        for (int i = 0; i < 2; i++)
        {
            u.CancelaNFSe_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", n, M, "1", out s1, out s2, out lst, out tx, out rx, "", "", "", "");
            Assert.Equal(5000, c);
            // The call still returns 5000 the second time, but only the first run returns a
            // cancellation; the second gives E14 in lst.
            Assert.Equal(i == 0, s1 != null);
        }
        Assert.StartsWith("E14 - ", lst);
        Valido();
        PorRps(12004);
        Assert.Contains("<NfseCancelamento", lista);
    }

    [Fact]
    public void substituir_505_signs_pedido_and_substituicao_and_gives_the_new_number()
    {
        string velha = Gerar(12005);
        u.SubstituirNFSe_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", velha, M, "1", Gera("G", Rps(12006)), out lista, out s1, out s2, out s3, out al, out lst, out tx, out rx, "", "", "", "");
        Assert.Equal(Numero(lista), s1);
        Assert.NotEqual(velha, s1);
        // s3 holds the replaced NFS-e, whose first Numero is still the old number.
        Assert.Equal(velha, Numero(s3));
        Valido();
        var doc = new XmlDocument();
        doc.LoadXml(dados);
        var assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlElement>().ToList();
        Assert.Equal(3, assinaturas.Count);
        // CheckSignature without arguments verifies each signature with the key carried in its own
        // KeyInfo.
        Assert.All(assinaturas, a => { var s = new SignedXml(doc); s.LoadXml(a); Assert.True(s.CheckSignature()); });
    }

    [Theory]
    [InlineData(508)]
    [InlineData(509)]
    [InlineData(510)]
    public void the_queries_508_to_510_find_the_nfse_page_by_page(int job)
    {
        // The range starts at Grande's first number and covers 51 numbers, which is the whole
        // batch when its numbers are consecutive.
        string hoje = DateTime.Now.ToString("yyyy-MM-dd"), inicial = Numero(Grande.Value);
        foreach (string pagina in new[] { "1", "2" })
        {
            if (job == 508)
                u.ConsultaNFSeServicoPrestado_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", "", hoje, hoje, "", "", T, "", "", "", "", "", pagina,
                    out lista, out prox, out lst, out tx, out rx, "", "", "", "");
            else if (job == 509)
                Tomado(T, pagina);
            else
                u.ConsultaNFSeFaixa_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", inicial, (int.Parse(inicial) + 50).ToString(), pagina,
                    out lista, out prox, out lst, out tx, out rx, "", "", "", "");
            Valido();
            // 51 matching notes with a page size of 50: page 1 gives 50 and ProximaPagina 2, and
            // page 2 gives 1 and no next page.
            Assert.Equal(pagina == "1" ? 50 : 1, Conta(lista));
            Assert.Equal(pagina == "1" ? "2" : null, prox);
        }
    }

    [Theory]
    [InlineData("", 50)]
    [InlineData("11444777000161", 0)]
    public void tomado_509_takes_cnpjprestador_as_a_filter_sent_only_when_given(string prestador, int quantas)
    {
        // Forcing Grande first guarantees that the 50 notes expected for tomador T exist before
        // the query.
        Assert.Equal(51, Conta(Grande.Value));
        Tomado(T, "1", prestador);
        Assert.Equal(quantas, Conta(lista));
    }

    [Theory]
    [InlineData("", 5609)]
    [InlineData("11222333000180", 5610)]
    public void tomado_509_needs_a_valid_cnpjconsulente(string consulente, int codigo)
    {
        Tomado(consulente, "1");
        Assert.Equal(codigo, c);
    }

    [Theory]
    [InlineData("", M, 5615)]
    [InlineData("1", "", 5616)]
    [InlineData("1", M, 5617)]
    public void substituir_505_needs_number_municipio_and_rps(string numero, string municipio, int codigo)
    {
        // "<x/>" stands in for the RPS, so the last case can pass the number and municipality
        // checks and fail only on the RPS.
        u.SubstituirNFSe_v2(M, C, 2, "2.02", out dados, out c, out msg, P, "", numero, municipio, "1", "<x/>", out lista, out s1, out s2, out s3, out al, out lst, out tx, out rx, "", "", "", "");
        Assert.Equal(codigo, c);
        Assert.StartsWith(codigo.ToString(), msg);
    }
}
