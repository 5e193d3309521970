// Example: a caller of NFSe_Util running the main path in homologation (tipoAmbiente 2) against the
// stand-in NFS-e server (stubs/), which must be running on localhost:8099.
using System;
using System.IO;

class Exemplo
{
    static void Main()
    {
        var util = new NFSe_Util.Util();
        // These three values name the municipality, the certificate looked up by name and the
        // provider's CNPJ; the same values are passed to every call below.
        string municipio = "3548500", certificado = "EMPRESA TESTE", cnpj = "11222333000181";
        int resultado, qtde;
        string msg, erros, lista, numeroLote, dataRecebimento, protocolo, situacao;
        Console.WriteLine(util.Versao());

        // lote.txt is read from the folder of the executable, not from the working directory; if
        // the file is missing, this throws and the example stops.
        string txt = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lote.txt"));
        // The batch number is the current time as ten digits, so runs started in different minutes
        // send different batch numbers.
        string lote = util.geraLoteRPS(txt, DateTime.Now.ToString("yyMMddHHmm"), certificado, municipio, out resultado, out msg, out erros, "");
        Console.WriteLine("geraLoteRPS: {0} {1}{2}", resultado, msg, erros);
        // A null batch means generation failed; its code and messages were already printed above,
        // so nothing is sent.
        if (lote == null)
            return;
        Console.WriteLine(util.IdentaXML(lote, out resultado, out msg));

        util.ValidaXML(lote, municipio, out msg, out qtde, out erros);
        Console.WriteLine("ValidaXML: {0} {1}", msg, erros);

        // The batch is passed by ref, so the call can hand back a changed batch. The protocol
        // returned here is what both queries below need, so they must run after it.
        string resposta = util.EnviaLoteRPS(municipio, certificado, 2, "1.00", ref lote, out resultado, out msg, cnpj,
            out numeroLote, out dataRecebimento, out protocolo, out lista, "", "", "", "");
        Console.WriteLine("EnviaLoteRPS: {0}\nlote {1}, recebido {2}, protocolo {3} {4}", msg, numeroLote, dataRecebimento, protocolo, lista);

        // dados starts empty and goes by ref, so each query can return the request it built
        // through it.
        string dados = "";
        util.ConsultaSituacaoLoteRPS(municipio, certificado, 2, "1.00", ref dados, out resultado, out msg, cnpj, "12345",
            protocolo, out numeroLote, out situacao, out lista, "", "", "", "");
        Console.WriteLine("ConsultaSituacaoLoteRPS: {0}\nlote {1}, situação {2} {3}", msg, numeroLote, situacao, lista);

        resposta = util.ConsultaLoteRPS(municipio, certificado, 2, "1.00", ref dados, out resultado, out msg, cnpj, "12345",
            protocolo, out lista, "", "", "", "");
        Console.WriteLine("ConsultaLoteRPS: {0} {1}", msg, lista);
        // A failed query can leave resposta null; the empty string keeps ExtraiNFSe and IdentaXML
        // from getting null.
        string nfse = util.ExtraiNFSe(resposta ?? "", out resultado, out qtde, out msg);
        Console.WriteLine("{0} NFS-e: {1}", qtde, msg);
        Console.WriteLine(util.IdentaXML(nfse ?? "", out resultado, out msg));
    }
}
