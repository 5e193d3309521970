/*
 * Tests certificate lookup and XML and RSA signing in NFSe_Util.Util against a certificate in the
 * current user's personal store whose subject contains EMPRESA TESTE, installed with its private
 * key. Each signature the library produces is checked independently, with SignedXml or RSA
 * verification against that same certificate. Each refusal is checked by its numeric return code,
 * and the returned message must begin with that code.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using NFSe_Util;
using Xunit;

public class AssinaturaTests
{
    const string Nome = "EMPRESA TESTE";

    static X509Certificate2 Certificado()
    {
        X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
        store.Open(OpenFlags.ReadOnly);
        // validOnly is false, so an expired or untrusted test certificate is still found; with
        // none installed, [0] throws ArgumentOutOfRangeException.
        return store.Certificates.Find(X509FindType.FindBySubjectName, Nome, false)[0];
    }

    static string Rps(string id)
    {
        // The id serves both as the Id attribute and as Numero, so AssinarURI can reference the
        // element by the same string.
        return "<Rps xmlns=\"http://www.abrasf.org.br/nfse.xsd\">\n  <InfRps Id=\"" + id + "\">\n    <Numero>" + id + "</Numero>\n  </InfRps>\n</Rps>";
    }

    // Each Signature is the next sibling of the signed InfRps and verifies against the certificate.
    static void Verifica(string xml)
    {
        XmlDocument doc = new XmlDocument();
        // Whitespace is kept because the signed text contains the newlines and indentation from
        // Rps; dropping them changes the canonical form and fails verification.
        doc.PreserveWhitespace = true;
        doc.LoadXml(xml);
        XmlNodeList assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        Assert.Equal(1, assinaturas.Count);
        Assert.Equal("InfRps", assinaturas[0].PreviousSibling.LocalName);
        SignedXml signedXml = new SignedXml(doc);
        signedXml.LoadXml((XmlElement)assinaturas[0]);
        // verifySignatureOnly is true, so only the signature is checked and not the certificate
        // chain, which lets a self-signed test certificate pass.
        Assert.True(signedXml.CheckSignature(Certificado(), true));
    }

    [Fact]
    public void PegaDadosCertificado_finds_the_certificate_by_part_of_its_subject()
    {
        // A lowercase fragment shows that the lookup ignores case and matches part of the subject;
        // nome is then rewritten to the full subject.
        string nome = "empresa teste", msg, titular, cnpj, serie, emissor, inicio, fim;
        int r = new Util().PegaDadosCertificado(ref nome, out msg, out titular, out cnpj, out serie, out emissor, out inicio, out fim);
        Assert.Equal(0, r);
        Assert.StartsWith("5401", msg);
        Assert.Equal("CN=EMPRESA TESTE LTDA:11222333000181", nome);
        Assert.Equal("EMPRESA TESTE LTDA:11222333000181", titular);
        Assert.Equal("11222333000181", cnpj);
        Assert.Equal(Certificado().SerialNumber, serie);
    }

    // An empty name opens the selection dialog, which Mono does not implement.
    [Theory]
    [InlineData("NAO EXISTE", 5405)]
    [InlineData("", 5403)]
    public void PegaNomeCertificado_reports_no_certificate(string nome, int codigo)
    {
        string msg;
        Assert.Equal(codigo, new Util().PegaNomeCertificado(ref nome, out msg));
        Assert.StartsWith(codigo.ToString(), msg);
    }

    [Fact]
    public void Assinar_signs_the_rps_so_that_it_verifies()
    {
        int c;
        string msg;
        string assinado = new Util().Assinar(Rps("rps1"), "InfRps", "Id", Nome, out c, out msg);
        Assert.Equal(5300, c);
        Verifica(assinado);
    }

    [Fact]
    public void AssinarURI_signs_the_element_with_that_Id()
    {
        int c;
        string msg;
        string assinado = new Util().AssinarURI(Rps("rps3"), "rps3", Nome, out c, out msg);
        Assert.Equal(5300, c);
        Verifica(assinado);
        // An empty URI is refused: null comes back, with code 5309.
        Assert.Null(new Util().AssinarURI(Rps("rps3"), "", Nome, out c, out msg));
        Assert.Equal(5309, c);
    }

    [Theory]
    [InlineData("<ListaRps><Rps><InfRps Id=\"a\"/></Rps><Rps><InfRps Id=\"b\"/></Rps></ListaRps>", "InfRps", "Id", Nome, 5303)]
    [InlineData("<Rps><InfRps Id=\"a\"/></Rps>", "infRps", "Id", Nome, 5302)]
    [InlineData("<Rps><InfRps/></Rps>", "InfRps", "Id", Nome, 5304)]
    [InlineData("<Rps><InfRps Id=\"a\">", "InfRps", "Id", Nome, 5305)]
    [InlineData("<Rps><InfRps Id=\"a\"/></Rps>", "InfRps", "", Nome, 5307)]
    [InlineData("<Rps><InfRps Id=\"a\"/></Rps>", "InfRps", "Id", "NAO EXISTE", 5301)]
    public void Assinar_refuses(string xml, string tag, string atributo, string certificado, int codigo)
    {
        int c;
        string msg;
        Assert.Null(new Util().Assinar(xml, tag, atributo, certificado, out c, out msg));
        Assert.Equal(codigo, c);
        Assert.StartsWith(codigo.ToString(), msg);
    }

    [Fact]
    public void CalcRSASP_signature_verifies_with_the_public_key()
    {
        string texto = "3102000000000001200712220N000000000500000000000000000";
        byte[] assinatura = Convert.FromBase64String(new Util().CalcRSASP(texto, Nome));
        // CalcRSASP returns base64; it must be a SHA-1 PKCS#1 v1.5 signature over the ASCII bytes
        // of the text.
        Assert.True(Certificado().GetRSAPublicKey().VerifyData(Encoding.ASCII.GetBytes(texto), assinatura, HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
    }
}
