/*
 * Checks that Versao2G returns the version and the date joined by a hyphen and fills its six out
 * values. These strings must stay in step with the Versao banner tested in UtilidadesTests.
 */
using NFSe_Util;
using Xunit;

public class VersaoTests
{
    [Fact]
    public void Versao2G_returns_its_six_documented_values()
    {
        string nome, versao, data, validade, urlVersao, urlData;
        string r = new Util().Versao2G(out nome, out versao, out data, out validade, out urlVersao, out urlData);
        Assert.Equal("v2.1 beta-01-06-2012", r);
        Assert.Equal("NFSe_Util", nome);
        Assert.Equal("v2.1 beta", versao);
        Assert.Equal("01-06-2012", data);
        Assert.Equal("31-12-9999", validade);
        Assert.Equal("1.4", urlVersao);
        Assert.Equal("31-12-9999", urlData);
    }
}
