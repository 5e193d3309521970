/*
 * Calls Util.ValidaXML on hand-built documents and checks the code it returns, along with the
 * message, error count and error listing it reports. Lote builds a batch in the N1 namespace and
 * lets a test vary Tipo, the tomador Cnpj and the signature. Gerar is a fixed signed document in a
 * second namespace. Each call also passes a seven-digit municipio code. The expected codes cover a
 * valid document, schema errors, an unsigned RPS, refused inputs and a schema file that is not
 * found.
 */
using System;
using System.IO;
using System.Reflection;
using NFSe_Util;
using Xunit;

public class ValidaXMLTests
{
    const string N1 = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";
    /// <summary>
    /// The Reference URI "#r1" matches the Id on InfRps and on InfDeclaracaoPrestacaoServico. A
    /// valid result is expected even with these digest and signature values, so ValidaXML does not
    /// check them cryptographically.
    /// </summary>
    const string Sig = "<Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignedInfo>"
        + "<CanonicalizationMethod Algorithm=\"http://www.w3.org/TR/2001/REC-xml-c14n-20010315\"/>"
        + "<SignatureMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#rsa-sha1\"/><Reference URI=\"#r1\">"
        + "<DigestMethod Algorithm=\"http://www.w3.org/2000/09/xmldsig#sha1\"/><DigestValue>AAAA</DigestValue>"
        + "</Reference></SignedInfo><SignatureValue>AAAA</SignatureValue></Signature>";
    const string Servico = "<Discriminacao>Teste</Discriminacao><CodigoMunicipio>3304557</CodigoMunicipio>";

    static string Lote(string tipo, string cnpjTomador, string sig)
    {
        return "<EnviarLoteRpsEnvio xmlns=\"" + N1 + "\"><LoteRps><NumeroLote>1</NumeroLote><Cnpj>11222333000181</Cnpj>"
            + "<InscricaoMunicipal>1</InscricaoMunicipal><QuantidadeRps>1</QuantidadeRps><ListaRps><Rps><InfRps Id=\"r1\">\n"
            + "<IdentificacaoRps><Numero>1</Numero><Serie>A</Serie><Tipo>" + tipo + "</Tipo></IdentificacaoRps>\n"
            + "<DataEmissao>2024-05-10T10:00:00</DataEmissao><NaturezaOperacao>1</NaturezaOperacao>"
            + "<OptanteSimplesNacional>2</OptanteSimplesNacional><IncentivadorCultural>2</IncentivadorCultural><Status>1</Status>"
            + "<Servico><Valores><ValorServicos>100.00</ValorServicos><IssRetido>2</IssRetido></Valores>"
            + "<ItemListaServico>1.01</ItemListaServico>" + Servico + "</Servico>"
            + "<Prestador><Cnpj>11222333000181</Cnpj></Prestador>\n<Tomador><IdentificacaoTomador><CpfCnpj><Cnpj>"
            + cnpjTomador + "</Cnpj></CpfCnpj></IdentificacaoTomador></Tomador></InfRps>" + sig
            + "</Rps></ListaRps></LoteRps></EnviarLoteRpsEnvio>";
    }

    /// <summary>
    /// In this layout the Signature is a sibling of InfDeclaracaoPrestacaoServico inside Rps, and
    /// IssRetido sits outside Valores.
    /// </summary>
    const string Gerar = "<GerarNfseEnvio xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><Rps><InfDeclaracaoPrestacaoServico Id=\"r1\">"
        + "<Rps><IdentificacaoRps><Numero>1</Numero><Serie>A</Serie><Tipo>1</Tipo></IdentificacaoRps>"
        + "<DataEmissao>2024-05-10</DataEmissao><Status>1</Status></Rps><Competencia>2024-05-10</Competencia>"
        + "<Servico><Valores><ValorServicos>100.00</ValorServicos></Valores><IssRetido>2</IssRetido>"
        + "<ItemListaServico>1.01</ItemListaServico>" + Servico + "<ExigibilidadeISS>1</ExigibilidadeISS></Servico>"
        + "<Prestador><CpfCnpj><Cnpj>11222333000181</Cnpj></CpfCnpj></Prestador>"
        + "<OptanteSimplesNacional>2</OptanteSimplesNacional><IncentivoFiscal>2</IncentivoFiscal>"
        + "</InfDeclaracaoPrestacaoServico>" + Sig + "</Rps></GerarNfseEnvio>";

    static int Valida(string xml, string municipio, out string msg, out int qtde, out string erros)
    {
        // Each call creates a new Util. The validation code is the return value, not an out
        // parameter.
        return new Util().ValidaXML(xml, municipio, out msg, out qtde, out erros);
    }

    [Fact]
    public void Valid_ABRASF_1_batch_and_2_GerarNfse_give_5501()
    {
        string msg, erros;
        int qtde;
        // Both namespace layouts pass, each with its own municipio code.
        Assert.Equal(5501, Valida(Lote("1", "11222333000181", Sig), "3304557", out msg, out qtde, out erros));
        Assert.Equal(5501, Valida(Gerar, "4106902", out msg, out qtde, out erros));
        Assert.StartsWith("5501", msg);
    }

    [Fact]
    public void Two_wrong_fields_give_5505_with_each_error_and_its_line()
    {
        string msg, erros;
        int qtde;
        // Tipo "9" and a three-digit Cnpj each break the schema. qtde counts both errors, and each
        // listing line starts with the source line number followed by ": ".
        Assert.Equal(5505, Valida(Lote("9", "123", Sig), "3304557", out msg, out qtde, out erros));
        Assert.Equal(2, qtde);
        string[] linhas = erros.Trim().Split('\n');
        Assert.StartsWith("2: ", linhas[0]);
        Assert.Contains("Tipo", linhas[0]);
        Assert.StartsWith("4: ", linhas[1]);
        Assert.Contains("Cnpj", linhas[1]);
    }

    [Fact]
    public void Unsigned_rps_alone_gives_5506_but_with_another_error_5505()
    {
        string msg, erros;
        int qtde;
        // A batch that is valid except for the missing signature gives 5506 with one error that
        // names Signature. When a schema error is also present, the result is 5505.
        Assert.Equal(5506, Valida(Lote("1", "11222333000181", ""), "3304557", out msg, out qtde, out erros));
        Assert.Equal(1, qtde);
        Assert.Contains("Signature", msg);
        Assert.Equal(5505, Valida(Lote("9", "11222333000181", ""), "3304557", out msg, out qtde, out erros));
    }

    /// <summary>
    /// The rows cover two leading character sequences, an unclosed element, an unknown namespace,
    /// and two municipio codes that are refused. Each refusal message starts with its code.
    /// </summary>
    [Theory]
    [InlineData("\0\0ɔɕ<a/>", "3304557", 5510)]
    [InlineData("ɕɔ\0\0<a/>", "3304557", 5511)]
    [InlineData("<a><b></a>", "3304557", 5503)]
    [InlineData("<a xmlns=\"urn:outro\"/>", "3304557", 5502)]
    [InlineData("<a/>", "9904557", 5603)]
    [InlineData("<a/>", "3304558", 5604)]
    public void Refusals_give_their_code(string xml, string municipio, int codigo)
    {
        string msg, erros;
        int qtde;
        Assert.Equal(codigo, Valida(xml, municipio, out msg, out qtde, out erros));
        Assert.StartsWith(codigo.ToString(), msg);
    }

    [Fact]
    public void Schema_missing_beside_the_dll_gives_5504()
    {
        string pasta = Path.Combine(Path.GetTempPath(), "validaxml5504");
        Directory.CreateDirectory(pasta);
        string dll = Path.Combine(pasta, "NFSe_Util.dll");
        // The assembly is copied into a temp folder that has no schema files. It is then loaded
        // from that path, so the copy looks for its schemas beside itself.
        File.Copy(typeof(Util).Assembly.Location, dll, true);
        object util = Activator.CreateInstance(Assembly.LoadFile(dll).GetType("NFSe_Util.Util"));
        object[] args = { Gerar, "3304557", null, null, null };
        // The instance comes from a separate load, so ValidaXML is called through reflection.
        // Afterwards args[2] holds the message that names the missing schema for Gerar's
        // namespace.
        Assert.Equal(5504, util.GetType().GetMethod("ValidaXML").Invoke(util, args));
        Assert.Contains("nfse_v2.xsd", (string)args[2]);
    }
}
