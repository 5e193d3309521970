/*
 * Tests geraLoteRPS, which turns INI-style RPS text into an ABRASF batch signed per RPS and once
 * for the whole batch. Rps builds a complete RPS whose taker line is passed in, and Gera fills the
 * other parameters with valid defaults. The tests check signatures, the count and schema
 * validation. They then change one field or parameter at a time to pin each refusal code. Content
 * errors give result 3 with a list of fields in erros, and parameter errors give result 2.
 */
using System.Security.Cryptography.Xml;
using System.Xml;
using NFSe_Util;
using Xunit;

public class GeraLoteRpsTests
{
    // 12345678909: a CPF whose check digits follow the rule; 11444777000161 a valid CNPJ.
    static string Rps(string numero, string tomador)
    {
        return "[RPS]\nNumero=" + numero + "\nSerie=A\nTipo=1\nDataEmissao=2024-05-10T10:30:00\nNaturezaOperacao=1\n" +
            "OptanteSimplesNacional=2\nIncentivadorCultural=2\nStatus=1\nValorServicos=1500.00\nIssRetido=2\nAliquota=0.05\n" +
            "ItemListaServico=0107\nDiscriminacao=Suporte técnico & redes\nCodigoMunicipio=3548500\n" +
            "PrestadorCnpj=11222333000181\nPrestadorInscricaoMunicipal=12345\n" + tomador +
            "TomadorRazaoSocial=Cliente\nTomadorEndereco=Rua A\nTomadorNumero=10\nBairro=Centro\n" +
            "TomadorCodigoMunicipio=3548500\nUf=SP\nCep=11010000\n";
    }

    /// <summary>
    /// One RPS has a CPF taker and the other a CNPJ taker, so both identification branches are
    /// generated.
    /// </summary>
    static readonly string Dois = Rps("1", "TomadorCpf=12345678909\n") + Rps("2", "TomadorCnpj=11444777000161\n");

    static string Gera(string txt, out int resultado, out string msg, out string erros,
        string nroLote = "1", string certificado = "EMPRESA TESTE", string municipio = "3548500", string licenca = "")
    {
        return new Util().geraLoteRPS(txt, nroLote, certificado, municipio, out resultado, out msg, out erros, licenca);
    }

    [Theory]
    [InlineData("3548500")]
    [InlineData("3303302")] // Niterói/RJ, on the ABRASF list
    public void geraLoteRPS_gives_a_signed_batch_the_schema_accepts(string municipio)
    {
        int r, qtde;
        string msg, erros, erroXml;
        // The batch number is "12", and the municipality comes from the theory data.
        string lote = Gera(Dois, out r, out msg, out erros, "12", municipio: municipio);
        Assert.Equal(0, r);
        Assert.StartsWith("5800", msg);
        XmlDocument doc = new XmlDocument();
        // Whitespace is kept so that the text the signatures were computed on is not changed
        // before they are checked.
        doc.PreserveWhitespace = true;
        doc.LoadXml(lote);
        Assert.Equal("2", doc.GetElementsByTagName("QuantidadeRps")[0].InnerText);
        XmlNodeList assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        // Two RPS signatures plus one batch signature make 3.
        Assert.Equal(3, assinaturas.Count);
        foreach (XmlElement assinatura in assinaturas)
        {
            SignedXml signedXml = new SignedXml(doc);
            signedXml.LoadXml(assinatura);
            Assert.True(signedXml.CheckSignature());
        }
        // The generated batch must pass ValidaXML for 3548500 with 5501.
        Assert.Equal(5501, new Util().ValidaXML(lote, "3548500", out msg, out qtde, out erroXml));
    }

    [Fact]
    public void geraLoteRPS_names_every_wrong_field()
    {
        int r;
        string msg, erros;
        // Both the impossible date and the non-numeric value are broken in one RPS, so the test
        // also shows that erros collects every bad field rather than stopping at the first.
        string txt = Rps("1", "").Replace("2024-05-10T10:30:00", "2024-13-45").Replace("1500.00", "mil");
        Assert.Null(Gera(txt, out r, out msg, out erros));
        Assert.Equal(3, r);
        Assert.StartsWith("5806", msg);
        Assert.Contains("[RPS 1] DataEmissao=2024-13-45", erros);
        Assert.Contains("[RPS 1] ValorServicos=mil", erros);
    }

    // Check digits (CPF, CNPJ, IBGE), a missing field, an unknown name and the Prestador rules.
    [Theory]
    [InlineData("TomadorRazaoSocial", "TomadorCpf=12345678900\nTomadorRazaoSocial", 5806, "[RPS 1] TomadorCpf=12345678900")]
    [InlineData("TomadorRazaoSocial", "TomadorCnpj=11444777000162\nTomadorRazaoSocial", 5806, "[RPS 1] TomadorCnpj=11444777000162")]
    [InlineData("TomadorCodigoMunicipio=3548500", "TomadorCodigoMunicipio=3548501", 5806, "[RPS 1] TomadorCodigoMunicipio=3548501")]
    [InlineData("PrestadorInscricaoMunicipal=12345", "", 5806, "[RPS 1] PrestadorInscricaoMunicipal=")]
    [InlineData("Bairro=", "Bairo=", 5805, "[RPS 1] Bairo=Centro")]
    [InlineData("PrestadorCnpj=11222333000181\nPrestadorInscricaoMunicipal=12345", "", 5612, null)]
    [InlineData("PrestadorCnpj=11222333000181", "", 5613, null)]
    [InlineData("PrestadorCnpj=11222333000181", "PrestadorCnpj=11222333000182", 5614, null)]
    public void geraLoteRPS_refuses_a_wrong_TXT(string de, string para, int codigo, string erro)
    {
        int r;
        string msg, erros;
        Assert.Null(Gera(Rps("1", "").Replace(de, para), out r, out msg, out erros));
        Assert.Equal(3, r);
        Assert.StartsWith(codigo.ToString(), msg);
        if (erro != null)
            Assert.Contains(erro, erros);
    }

    [Theory]
    [InlineData(0)]
    [InlineData(101)]
    public void geraLoteRPS_takes_1_to_100_RPS(int quantidade)
    {
        int r;
        string msg, erros;
        // With 0 the text is a field line with no [RPS] header. The text is not empty, yet it
        // holds no RPS. 101 RPS is one over the limit, and both give 5808.
        string txt = quantidade == 0 ? "Numero=1\n" : "";
        for (int i = 1; i <= quantidade; i++)
            txt += Rps(i.ToString(), "");
        Gera(txt, out r, out msg, out erros);
        Assert.Equal(3, r);
        Assert.StartsWith("5808", msg);
    }

    [Theory]
    [InlineData(" ", "1", "EMPRESA TESTE", "3548500", "5801")]
    [InlineData(null, "abc", "EMPRESA TESTE", "3548500", "5802")]
    [InlineData(null, "0", "EMPRESA TESTE", "3548500", "5803")]
    [InlineData(null, "1", "", "3548500", "5804")]
    [InlineData(null, "1", "EMPRESA TESTE", "5300108", "5810")]
    [InlineData(null, "1", "NAO EXISTE", "3548500", "5301")]
    public void geraLoteRPS_refuses_wrong_parameters(string txt, string nroLote, string certificado, string municipio, string codigo)
    {
        int r;
        string msg, erros;
        // A null txt falls back to the valid two-RPS text, so only the changed parameter can cause
        // the refusal.
        Assert.Null(Gera(txt ?? Dois, out r, out msg, out erros, nroLote, certificado, municipio));
        Assert.Equal(2, r);
        Assert.StartsWith(codigo, msg);
    }

    // A licence that is given must belong to the Prestador of the batch; none passes here.
    [Theory]
    [InlineData("11222333000181", "Prezado Usuário")]
    [InlineData("11444777000161", "7005")]
    [InlineData("", "7004")]
    public void geraLoteRPS_refuses_a_wrong_licence(string cnpj, string inicio)
    {
        int r;
        string msg, erros;
        // A CNPJ plus 114 'A's makes a 128-character licence. With no CNPJ, 20 'A's are used. The
        // Prestador's own CNPJ gives a message starting "Prezado Usuário", another CNPJ 7005, and
        // the short one 7004.
        Assert.Null(Gera(Dois, out r, out msg, out erros, licenca: cnpj + new string('A', cnpj.Length == 0 ? 20 : 114)));
        Assert.Equal(2, r);
        Assert.StartsWith(inicio, msg);
    }
}
