/*
 * Tests geraLoteRPS_v2, whose first argument picks the root message: G for GerarNfseEnvio, E for
 * EnviarLoteRpsEnvio and S for EnviarLoteRpsSincronoEnvio. Rps builds one RPS and Gera fixes the
 * batch number, certificate and municipality. The tests check the root, the signature count and
 * schema validation, and then the refusals for a wrong type, count or field.
 */
using System.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using NFSe_Util;
using Xunit;

public class GeraLoteRpsV2Tests
{
    // Every group of InfDeclaracaoPrestacaoServico, so that the schema checks their order.
    static string Rps(string numero)
    {
        // ValorServicos uses a comma decimal, which is accepted. The schema test thus also covers
        // that form.
        return "[RPS]\nNumero=" + numero + "\nSerie=A\nTipo=1\nDataEmissao=2024-05-10T10:30:00\nStatus=1\nCompetencia=2024-05-10\n" +
            "ValorServicos=1500,00\nValorIss=75.00\nAliquota=0.05\nIssRetido=2\nResponsavelRetencao=1\nItemListaServico=0107\n" +
            "Discriminacao=Suporte & redes\nCodigoMunicipio=3548500\nExigibilidadeISS=1\nMunicipioIncidencia=3548500\n" +
            "PrestadorCnpj=11222333000181\nPrestadorInscricaoMunicipal=12345\nTomadorCnpj=11444777000161\n" +
            "TomadorRazaoSocial=Cliente\nTomadorEndereco=Rua A\nTomadorNumero=10\nTomadorCodigoMunicipio=3548500\nUf=SP\n" +
            "Cep=11010000\nEmail=a@b.br\nIntermediarioCpf=12345678909\nIntermediarioRazaoSocial=Maria\nArt=77\n" +
            "RegimeEspecialTributacao=6\nOptanteSimplesNacional=2\nIncentivoFiscal=2\n";
    }

    static readonly string Dois = Rps("1") + Rps("2");

    static string Gera(string tipoLote, string txt, out int resultado, out string msg, out string erros)
    {
        return new Util().geraLoteRPS_v2(tipoLote, txt, "7", "EMPRESA TESTE", "3548500", out resultado, out msg, out erros, "");
    }

    [Theory]
    [InlineData("G", "GerarNfseEnvio", 1, "")]
    [InlineData("E", "EnviarLoteRpsEnvio", 2, "")]
    [InlineData("S", "EnviarLoteRpsSincronoEnvio", 2, "PrestadorInscricaoMunicipal=12345")]
    public void geraLoteRPS_v2_gives_a_signed_message_the_schema_accepts(string tipoLote, string raiz, int quantidade, string semLinha)
    {
        int r, qtde;
        string msg, erros, erroXml;
        // When semLinha is empty the Replace changes nothing. For S it removes the Prestador's
        // registration line, and the message must still be accepted.
        string lote = Gera(tipoLote, (quantidade == 1 ? Rps("1") : Dois).Replace(semLinha + "\n", "\n"), out r, out msg, out erros);
        Assert.Equal(0, r);
        Assert.StartsWith("5800", msg);
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(lote);
        Assert.Equal(raiz, doc.DocumentElement.LocalName);
        XmlNodeList assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        // G carries one RPS and so one signature. E and S carry two RPS signatures plus the batch
        // signature.
        Assert.Equal(quantidade == 1 ? 1 : 3, assinaturas.Count);
        Assert.All(assinaturas.Cast<XmlElement>(), a => { SignedXml s = new SignedXml(doc); s.LoadXml(a); Assert.True(s.CheckSignature()); });
        Assert.Equal(5501, new Util().ValidaXML(lote, "3548500", out msg, out qtde, out erroXml));
    }

    [Theory]
    [InlineData("X", "Numero=1", "Numero=1", 2, "5818", null)]
    [InlineData("G", "Numero=1", "Numero=1", 3, "5819", null)]
    [InlineData("E", "ExigibilidadeISS=1", "ExigibilidadeISS=8", 3, "5806", "[RPS 1] ExigibilidadeISS=8")]
    [InlineData("E", "Competencia=2024-05-10", "Competencia=2024-02-30", 3, "5806", "[RPS 1] Competencia=2024-02-30")]
    [InlineData("E", "IncentivoFiscal=2", "IncentivadorCultural=2", 3, "5805", "[RPS 1] IncentivadorCultural=2")]
    [InlineData("S", "PrestadorCnpj=11222333000181", "", 3, "5613", null)]
    public void geraLoteRPS_v2_refuses_a_wrong_type_count_or_field(string tipoLote, string de, string para, int resultado, string codigo, string erro)
    {
        int r;
        string msg, erros;
        // When de equals para the text is unchanged, so type X gives 5818 with result 2. G with
        // two RPS gives 5819 with result 3, because it takes only one RPS.
        Assert.Null(Gera(tipoLote, Dois.Replace(de, para), out r, out msg, out erros));
        Assert.Equal(resultado, r);
        Assert.StartsWith(codigo, msg);
        if (erro != null)
            Assert.Contains(erro, erros);
    }
}
