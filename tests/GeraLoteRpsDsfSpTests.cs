/*
 * Checks geraLoteRPSDSF and geraLoteRPSSP, which turn INI-style RPS text into signed batches for
 * the DSF and SP layouts. Dsf and Sp build one RPS from a number, the payment or value fields and
 * the trailing lines. Lote checks the batch's XML signature, and Tag reads element text. The
 * happy-path tests compare totals and dates and rebuild each RPS's fixed-width Assinatura text: as
 * a SHA-1 hash for DSF, as an RSA-SHA1 signature checked with the certificate's public key for SP.
 * The refusal tests pin the code that starts msg.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using NFSe_Util;
using Xunit;

public class GeraLoteRpsDsfSpTests
{
    const string Cnpj = "11222333000181";

    static string Dsf(string n, string recolhimento, string itens)
    {
        // The day of the emission date ends in n, so RPS 1 and 2 fall on consecutive days, which
        // dtInicio and dtFim then report.
        return "[RPS]\nInscricaoMunicipalPrestador=123456\nRazaoSocialPrestador=E\nTipoRPS=RPS\nSerieRPS=NF\nNumeroRPS=" + n +
            "\nDataEmissaoRPS=2024-05-1" + n + "T10:00:00\nSituacaoRPS=N\nSeriePrestacao=99\nInscricaoMunicipalTomador=0\nCPFCNPJTomador=11444777000161\n" +
            "RazaoSocialTomador=C\nTipoLogradouroTomador=Rua\nLogradouroTomador=A\nNumeroEnderecoTomador=1\nTipoBairroTomador=B\nBairroTomador=C\n" +
            "CidadeTomador=6291\nCidadeTomadorDescricao=C\nCEPTomador=13010000\nEmailTomador=a@b.com\nCodigoAtividade=412040000\nAliquotaAtividade=5\n" +
            "TipoRecolhimento=" + recolhimento + "\nMunicipioPrestacao=6291\nMunicipioPrestacaoDescricao=C\nOperacao=A\nTributacao=T\nValorPIS=0\n" +
            "ValorCOFINS=0\nValorINSS=0\nValorIR=0\nValorCSLL=0\nAliquotaPIS=0\nAliquotaCOFINS=0\nAliquotaINSS=0\nAliquotaIR=0\nAliquotaCSLL=0\n" +
            "DescricaoRPS=S\nDDDPrestador=1\nTelefonePrestador=1\nDDDTomador=1\nTelefoneTomador=1\nDiscriminacaoServico=S\n" +
            "Quantidade=1\n" + itens;
    }

    static string Sp(string n, string valor, string tomador)
    {
        return "[RPS]\nInscricaoPrestador=12345678\nSerieRPS=A\nNumeroRPS=" + n + "\nTipoRPS=RPS\nDataEmissao=2024-05-1" + n + "\nStatusRPS=N\n" +
            "TributacaoRPS=T\nValorServicos=" + valor + "\nValorDeducoes=0\nCodigoServico=2919\nAliquotaServicos=0.05\nISSRetido=false\n" + tomador +
            "Discriminacao=D\n";
    }

    static XmlDocument Lote(string xml)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        SignedXml signedXml = new SignedXml(doc);
        // Only the first Signature is checked. CheckSignature without an argument takes its key
        // from the signature's own KeyInfo.
        signedXml.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
        Assert.True(signedXml.CheckSignature());
        return doc;
    }

    static string Tag(XmlDocument doc, string nome, int i = 0)
    {
        return doc.GetElementsByTagName(nome)[i].InnerText;
    }

    [Fact]
    public void geraLoteRPSDSF_gives_a_Campinas_batch_with_SHA1_Assinaturas()
    {
        int r;
        string msg, erros;
        // The first RPS uses a dot decimal and a deduction of 100. The second uses a comma
        // decimal, "250,50", which is read as 250.50. The total of services is therefore 1500 +
        // 250.50 = 1750.50.
        string txt = Dsf("1", "A", "ValorUnitario=1500\nValorTotal=1500.00\nDeducaoPor=Valor\nTipoDeducao=Servicos\nPercentualDeduzir=0\nValorDeduzir=100\n") +
            Dsf("2", "R", "ValorUnitario=250.5\nValorTotal=250,50\n");
        XmlDocument doc = Lote(new Util().geraLoteRPSDSF(txt, "7", Cnpj, "EMPRESA TESTE", "EMPRESA TESTE", "3509502", out r, out msg, out erros, ""));
        Assert.Equal(0, r);
        Assert.StartsWith("5800", msg);
        Assert.Equal(new[] { "6291", "2", "1750.50", "100.00", "2024-05-11", "2024-05-12" },
            new[] { Tag(doc, "CodCidade"), Tag(doc, "QtdRPS"), Tag(doc, "ValorTotalServicos"), Tag(doc, "ValorTotalDeducoes"), Tag(doc, "dtInicio"), Tag(doc, "dtFim") });
        // The expected text is made of the padded fields of the RPS: registration to 11 digits,
        // series to 5, number to 12, date and tributação, then the amounts in cents to 15 digits.
        // For RPS 1 this is 1500 minus the 100 deduction, so 140000 followed by 10000, then
        // activity and Tomador. With recolhimento A the flag is N, with R it is S.
        Assert.Equal(new Util().CalcSHA1("00000123456NF   00000000000120240511T NN000000000140000000000000010000" + "041204000011444777000161"), Tag(doc, "Assinatura"));
        Assert.Equal(new Util().CalcSHA1("00000123456NF   00000000000220240512T NS000000000025050000000000000000" + "041204000011444777000161"), Tag(doc, "Assinatura", 1));
    }

    [Fact]
    public void geraLoteRPSSP_gives_a_signed_batch_with_RSA_Assinaturas()
    {
        int r;
        string msg, erros;
        string txt = Sp("1", "1000", "CPF=12345678909\n") + Sp("2", "99.99", "CNPJ=11444777000161\n");
        // The SP batch has no razão social parameter, unlike the DSF call.
        XmlDocument doc = Lote(new Util().geraLoteRPSSP(txt, "8", Cnpj, "EMPRESA TESTE", "3550308", out r, out msg, out erros, ""));
        Assert.Equal(0, r);
        // Services total 1000 + 99.99 = 1099.99, and no deductions give 0.00.
        Assert.Equal(new[] { "2", "1099.99", "0.00", "2024-05-11" }, new[] { Tag(doc, "QtdRPS"), Tag(doc, "ValorTotalServicos"), Tag(doc, "ValorTotalDeducoes"), Tag(doc, "DataEmissao") });
        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadOnly);
        // The signing certificate is found in the current user's store by subject name, and its
        // public key checks each Assinatura.
        RSA chave = store.Certificates.Find(X509FindType.FindBySubjectName, "EMPRESA TESTE", false)[0].GetRSAPublicKey();
        // Values are in cents to 15 digits: 1000 becomes 100000 and 99.99 becomes 9999. The taker
        // field is 1 plus the CPF padded to 14 for the CPF RPS, and 2 plus the CNPJ for the CNPJ
        // RPS.
        string[] textos = { "12345678A    00000000000120240511TNN00000000010000000000000000000002919" + "100012345678909",
            "12345678A    00000000000220240512TNN00000000000999900000000000000002919" + "211444777000161" };
        for (int i = 0; i < 2; i++)
            Assert.True(chave.VerifyData(Encoding.ASCII.GetBytes(textos[i]), Convert.FromBase64String(Tag(doc, "Assinatura", i)), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
    }

    [Theory]
    [InlineData(false, Cnpj, "", "3509502", "", "5814")]
    [InlineData(false, Cnpj, "EMPRESA", "3548500", "", "5815")]
    [InlineData(false, Cnpj, "EMPRESA", "3550308", "", "5817")]
    [InlineData(true, Cnpj, null, "3509502", "", "5816")]
    [InlineData(true, "", null, "3550308", "", "5812")]
    [InlineData(true, "11222333000182", null, "3550308", "", "5813")]
    [InlineData(true, Cnpj, null, "3550308", "11444777000161", "7005")]
    public void the_batch_refuses_wrong_parameters(bool sp, string cnpj, string razaoSocial, string municipio, string licenca, string codigo)
    {
        int r;
        string msg, erros;
        // A given licence is the CNPJ followed by 114 'A's, 128 characters in all. An empty value
        // passes no licence.
        licenca = licenca.Length == 0 ? "" : licenca + new string('A', 114);
        // razaoSocial is used only by the DSF branch, so the SP cases pass null.
        Assert.Null(sp ? new Util().geraLoteRPSSP(Sp("1", "1", ""), "1", cnpj, "EMPRESA TESTE", municipio, out r, out msg, out erros, licenca)
            : new Util().geraLoteRPSDSF(Dsf("1", "A", "ValorUnitario=1\nValorTotal=1\n"), "1", cnpj, razaoSocial, "EMPRESA TESTE", municipio, out r, out msg, out erros, licenca));
        // Every parameter refusal returns null with result 2. Only the code at the start of msg
        // tells the cases apart.
        Assert.Equal(2, r);
        Assert.StartsWith(codigo, msg);
    }

    [Fact]
    public void geraLoteRPSDSF_names_the_wrong_fields_of_its_layout()
    {
        int r;
        string msg, erros;
        Assert.Null(new Util().geraLoteRPSDSF(Dsf("1", "A", "ValorUnitario=1\n"), "1", Cnpj, "EMPRESA", "EMPRESA TESTE", "3509502", out r, out msg, out erros, ""));
        Assert.Equal(3, r);
        Assert.StartsWith("5806", msg);
        // Dropping ValorTotal returns result 3 and code 5806. erros lists the RPS with the empty
        // field, ending in CRLF.
        Assert.Equal("[RPS 1] ValorTotal=\r\n", erros);
    }
}
