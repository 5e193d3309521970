/*
 * Checks Util helper members that return a value and report their outcome through an int code and
 * a message in out parameters. Every test shares one Util instance and the c and m fields, so each
 * assertion on c reads the code left by the call just before it. A member's success code ends in
 * zero, and its failure code is one higher: 7310 and 7311 for IdentaXML, 7330 and 7331 for
 * LeArquivoANSI. Failing calls return null.
 */
using System.IO;
using System.Text;
using NFSe_Util;
using Xunit;

public class UtilidadesTests
{
    const string Texto = "Ação São Paulo";
    /// <summary>
    /// The file test and the Base64 test both compare against this single value, so reading from
    /// disk and converting in memory must agree on the byte encoding.
    /// </summary>
    const string TextoBase64 = "QefjbyBT428gUGF1bG8="; // bytes Windows-1252 do texto
    readonly Util util = new Util();
    /// <summary>
    /// These fields are overwritten by every call. They are fields only so that every out argument
    /// can reuse them.
    /// </summary>
    int c;
    string m;

    [Fact]
    public void Versao_fills_the_banner()
    {
        // The comparison is exact, so any change to the banner text has to be made here too.
        Assert.Equal("NFSe_Util v2.1 beta 01-06-2012 - © 2012 - www.tellerio.example - Todos os direitos reservados", util.Versao());
    }

    [Fact]
    public void IdentaXML_indents_and_EliminaIdentacaoXML_joins_keeping_text()
    {
        string xml = util.IdentaXML("<a><b> Ação  São </b><c/></a>", out c, out m);
        Assert.Equal(7310, c);
        // Carriage returns are removed before comparing, so only the two-space indent and the line
        // layout are checked. Whitespace inside the b text node is kept unchanged.
        Assert.Equal("<a>\n  <b> Ação  São </b>\n  <c />\n</a>", xml.Replace("\r", ""));
        // Joining removes only the indentation between elements. The empty c element comes back as
        // "<c />", so the round trip does not reproduce the original input byte for byte.
        Assert.Equal("<a><b> Ação  São </b><c /></a>", util.EliminaIdentacaoXML(xml, out c, out m));
        Assert.Equal(7320, c);
    }

    [Fact]
    public void Xml_members_refuse_input_that_is_not_xml()
    {
        // The b element is never closed, so the input is not well-formed. The message starts with
        // the code followed by " - ".
        Assert.Null(util.IdentaXML("<a><b></a>", out c, out m));
        Assert.Equal(7311, c);
        Assert.StartsWith("7311 - ", m);
        Assert.Null(util.EliminaIdentacaoXML("texto", out c, out m));
        Assert.Equal(7321, c);
    }

    [Fact]
    public void File_members_read_the_file_as_ansi_and_as_base64()
    {
        string arquivo = Path.GetTempFileName();
        // The file holds the code page 1252 bytes of Texto, which is the ANSI reading that
        // LeArquivoANSI must undo.
        File.WriteAllBytes(arquivo, Encoding.GetEncoding(1252).GetBytes(Texto));
        Assert.Equal(Texto, util.LeArquivoANSI(arquivo, out c, out m));
        Assert.Equal(7330, c);
        Assert.Equal(TextoBase64, util.ConverteArquivoBase64(arquivo, out c, out m));
        Assert.Equal(7300, c);
        File.Delete(arquivo);
    }

    [Fact]
    public void File_members_report_a_missing_file()
    {
        // The test expects that this fixed name does not exist in the temp folder. The failure
        // message must name the file.
        string arquivo = Path.Combine(Path.GetTempPath(), "nao_existe_7331.txt");
        Assert.Null(util.LeArquivoANSI(arquivo, out c, out m));
        Assert.Equal(7331, c);
        Assert.Contains("nao_existe_7331.txt", m);
        Assert.Null(util.ConverteArquivoBase64(arquivo, out c, out m));
        Assert.Equal(7301, c);
    }

    [Fact]
    public void Base64_members_convert_ansi_text_both_ways()
    {
        Assert.Equal(TextoBase64, util.encodeBase64(Texto, out c, out m));
        Assert.Equal(7340, c);
        Assert.Equal(Texto, util.decodeBase64(TextoBase64, out c, out m));
        Assert.Equal(7350, c);
        // txt2Base64 and Base642txt take no out parameters but must give the same results as
        // encodeBase64 and decodeBase64.
        Assert.Equal(TextoBase64, util.txt2Base64(Texto));
        Assert.Equal(Texto, util.Base642txt(TextoBase64));
    }

    [Fact]
    public void Base64_members_report_their_failures()
    {
        Assert.Null(util.encodeBase64(null, out c, out m));
        Assert.Equal(7341, c);
        // Spaces, accented letters and "!" make this input invalid Base64, which gives 7351
        // instead of an exception.
        Assert.Null(util.decodeBase64("não é base64!", out c, out m));
        Assert.Equal(7351, c);
    }

    [Fact]
    public void CalcSHA1_hashes_the_ansi_bytes()
    {
        // The hash is taken over the ANSI bytes of Texto. The 20-byte SHA-1 digest comes back as
        // 28 Base64 characters ending in one "=".
        Assert.Equal("+7ZzEPnd2V8/0glvAIEgEXAicTM=", util.CalcSHA1(Texto));
    }

    /// <summary>
    /// The {0} placeholder is filled with the Numero value by string.Format.
    /// </summary>
    const string Nfse = "<CompNfse><Nfse><InfNfse><Numero>{0}</Numero></InfNfse></Nfse></CompNfse>";

    [Fact]
    public void ExtraiNFSe_returns_each_CompNfse_and_their_count()
    {
        int qtde;
        string resposta = "<ConsultarLoteRpsResposta xmlns=\"http://www.abrasf.org.br/nfse.xsd\"><ListaNfse>"
            + string.Format(Nfse, 1) + string.Format(Nfse, 2) + "</ListaNfse></ConsultarLoteRpsResposta>";
        string nfse = util.ExtraiNFSe(resposta, out c, out qtde, out m);
        Assert.Equal(7400, c);
        Assert.Equal(2, qtde);
        // Extraction puts the reply's default namespace on each CompNfse it returns, so both
        // expected tags get the xmlns attribute. The two documents are concatenated with no
        // wrapper, and qtde counts them.
        Assert.Equal((string.Format(Nfse, 1) + string.Format(Nfse, 2)).Replace("<CompNfse>", "<CompNfse xmlns=\"http://www.abrasf.org.br/nfse.xsd\">"), nfse);
    }

    /// <summary>
    /// Well-formed XML with no CompNfse gives 7402, and plain text gives 7401. In both cases the
    /// result is null and qtde is 0.
    /// </summary>
    [Theory]
    [InlineData("<ConsultarNfseResposta><ListaMensagemRetorno /></ConsultarNfseResposta>", 7402)]
    [InlineData("RPS não encontrado", 7401)]
    public void ExtraiNFSe_reports_a_reply_without_nfse(string resposta, int codigo)
    {
        int qtde;
        Assert.Null(util.ExtraiNFSe(resposta, out c, out qtde, out m));
        Assert.Equal(codigo, c);
        Assert.Equal(0, qtde);
        Assert.StartsWith(codigo + " - ", m);
    }
}
