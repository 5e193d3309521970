using System;
using System.Runtime.InteropServices;
using System.EnterpriseServices;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;

namespace NFSe_Util
{
  /// <summary>
  /// The Guid is the identity COM clients bind to. Changing it breaks every registered caller. No
  /// InterfaceType attribute is set, so .NET exposes this as a dual interface. Its vtable slots
  /// follow the order members are declared in, so reordering, inserting or removing a member breaks
  /// early-bound callers even when every DispId stays the same.
  /// </summary>
  [Guid("3615ffaa-b1b1-493a-a091-a4ec153f6b6d")]
  public interface NFSe_Util_Interface
  {
    /// <summary>
    /// Late-bound callers use these DispIds as the method identity, so each must stay unique and
    /// must never be renumbered or reused. The numbers are grouped in ranges: 1-2 for version, 100s
    /// for utilities, 300s for web service calls, 401 for GerarNFSe, 450 for signing and 500s for
    /// the 2.0 layout. The gaps leave room for new members in each group.
    /// </summary>
    [DispId(1)]
    string Versao();
        /// <summary>
        /// All six values come back as out parameters, which COM exposes to callers as by-reference
        /// arguments. Adding or removing one changes the signature for every existing client, so a
        /// new variant should get its own member and DispId.
        /// </summary>
        [DispId(2)]
        string Versao2G(out string DLL_nome, out string DLL_versao, out string DLL_data, out string DLL_dataValidade, out string URL_versao, out string URL_data);

        /// <summary>
        /// Nome is ref, so the caller's value goes in and may be overwritten on return. The status
        /// comes back as the Int32 return value and the text in MsgResultado, the same split most
        /// members here use.
        /// </summary>
        [DispId(100)]
    Int32 PegaNomeCertificado(ref string Nome, out string MsgResultado);           
    /// <summary>
    /// Nome is ref here as well. Every certificate field, including the validity start and end,
    /// comes back as a string, so callers get text rather than dates.
    /// </summary>
    [DispId(101)]
    Int32 PegaDadosCertificado(ref string Nome, out string MsgResultado, out string Titular, out string CNPJ, out string NroSerie, out string Emissor, out string InicioValidade, out string FimValidade);

    /// <summary>
    /// The outcome is spread over the return value, qtdeErros and erroXML. Callers have to read all
    /// of them together, because the return value alone does not carry the error count.
    /// </summary>
    [DispId(110)]
    Int32 ValidaXML(String XML, String cMunicipio, out String msgResultado, out Int32 qtdeErros, out String erroXML);

    /// <summary>
    /// The generated batch comes back as the return value, and the status comes back separately in
    /// resultado and msgResultado. licenca is always the last argument in this family (and in the
    /// DSF and SP variants). Argument positions are part of the COM contract, so new parameters
    /// cannot be slotted in between.
    /// </summary>
    [DispId(120)]
    String geraLoteRPS(String LoteRPSTXT, String nroLote, String nomeCertificado, String cMunicipio, out Int32 resultado, out String msgResultado, out String erros, string licenca);

        //SAO PAULO - DSF
  [DispId(121)]
    String geraLoteRPSDSF(String LoteRPSTXT, String nroLote, String CNPJRemetente, String RazaoSocialRemetente, String nomeCertificado, String cMunicipio, out Int32 resultado, out String msgResultado, out String erros, string licenca);

        //SAO PAULO - PAULISTANA
    [DispId(122)]
    String geraLoteRPSSP(String LoteRPSTXT, String nroLote, String CNPJRemetente, String nomeCertificado, String cMunicipio, out Int32 resultado, out String msgResultado, out String erros, string licenca);

    /// <summary>
    /// The signed XML is the return value, and the status is in cResultado and msgResultado.
    /// AssinarURI at DispId 450 is the variant that takes the URI directly instead of tag and
    /// atributo.
    /// </summary>
    [DispId(130)]
    String Assinar(String XMLString, String tag, String atributo, String NomeCertificado, out Int32 cResultado, out String msgResultado);

    /// Cálculo do SHA1 e retorno da versão em Base64
    [DispId(131)]
    String CalcSHA1(String Txt);

    /// Cálculo do RSA e retorno da versão em Base64 usando o algoritmo utilizado em São Paulo
    [DispId(132)]
    String CalcRSASP(String Txt, string nomeCertificado);

    /// Envio de e-mail
    [DispId(133)]
    Int32 EnvEmail(String emailRemetente, String nomeRemetente, String emailDestinatario, String emailBcc, String assunto, String mensagem, String arquivos, String smtpCliente, String smtpPorta, String smtpSSL, String smtpUsuario, String smtpSenha, out String msgResultado);

    /// Identa o XML e retorna o XML identado
    [DispId(134)]
    String IdentaXML(String txtXML, out Int32 cResultado, out String msgResultado);

    /// Elimina a identação do XML e retorna o XML numa única linha
    [DispId(135)]
    String EliminaIdentacaoXML(String txtXML, out Int32 cResultado, out String msgResultado);

    /// Le um arquivo texto em padrão Ansi
    [DispId(136)]
    String LeArquivoANSI(String nomeArquivo, out Int32 cResultado, out String msgResultado);

    /// <summary>
    /// Unlike txt2Base64 at DispId 142, this variant reports failure through cResultado and
    /// msgResultado. The two are separate members with separate DispIds and must stay that way.
    /// </summary>
    [DispId(137)]
    String encodeBase64(String txtANSI, out Int32 cResultado, out String msgResultado);

    /// <summary>
    /// This is the counterpart of encodeBase64 and has the same status outputs. Base642txt at
    /// DispId 143 does the same direction without any status outputs.
    /// </summary>
    [DispId(138)]
    String decodeBase64(String txtBase64, out Int32 cResultado, out String msgResultado);

    /// <summary>
    /// This takes a file name rather than the content itself. Base64 of the file comes back as the
    /// return value, with the status in cResultado and msgResultado.
    /// </summary>
    [DispId(139)]
    String ConverteArquivoBase64(String nomeArquivo, out Int32 cResultado, out String msgResultado);

    /// Extrai os RPS's de um RetornoXML
    [DispId(140)]
    String ExtraiNFSe(String XML, out Int32 cResultado, out Int32 qtdeNFSe, out String msgResultado);

        /// <summary>Envio de e-mail</summary>
        /// <param name="emailRemetente">E-mail do remetente</param>
        /// <param name="nomeRemetente">Nome do remetente</param>
        /// <param name="emailDestinatario">E-mail(s) do(s) destinatário(s), sepatados por ';'</param>
        /// <param name="assunto">Assunto do e-mail</param>
        /// <param name="mensagem">Mensagem do corpo do e-mail</param>
        /// <param name="arquivos">Arquivos, sepatados por ';', que serão enviados no anexo</param>
        /// <param name="smtpCliente">Servidor SMTP</param>
        /// <param name="smtpPorta">Número da porta do servidor SMTP</param>
        /// <param name="smtpSSL">Cliente usa SSL (1=SIM ou 0=NAO)</param>
        /// <param name="smtpUsuario">E-mail do usuário do servidor SMTP</param>
        /// <param name="smtpSenha">Senha do usuário do servidor SMTP</param>
        /// <param name="msgResultado">Mensagem de resultado do método</param>
        /// <returns>Resultado do processamento</returns>
        [DispId(141)]
        Int32 EnvEmail2(String emailRemetente, String nomeRemetente, String emailDestinatario, String emailBcc, String assunto, String mensagem, String arquivos, String smtpCliente, String smtpPorta, String smtpSSL, String smtpUsuario, String smtpSenha, String HTML, String confirmacao, out String msgResultado);

        /// <summary>Converte o txt para Base64</summary>      
        [DispId(142)]
        String txt2Base64(String txt);

        /// <summary>Converte o Base64 para txt</summary>      
        [DispId(143)]
        String Base642txt(String Base64);


        ///NFSe - Metodos que consomem WebServices
        ///  
        /// <summary>Envio do lote de RPS do prestador</summary>      
        [DispId(301)]
        String EnviaLoteRPS(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, out String numeroLote, out String dataRecebimento, out String protocolo, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);
        /// <summary>Solicita situacao de um Lote enviado, através do protocolo</summary>      
        [DispId(302)]
        String ConsultaSituacaoLoteRPS(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String protocolo, out String numeroLote, out String situacao, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);
        /// <summary>Solicita uma ou mais NFSe, passando o número de RPS</summary>      
        [DispId(303)]
        String ConsultaNFSeRPS(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String numeroRPS, String serieRPS, String tipoRPS, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);
        /// <summary>Solicita um ou mais Lotes de RPS</summary>      
        [DispId(304)]
        String ConsultaLoteRPS(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String protocolo, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);
        /// <summary>Solicita uma ou mais NFSe</summary>      
        [DispId(305)]
        String ConsultaNFSe(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String NumeroNfse, String DataInicial, String DataFinal, String CNPJTomador, String CPFTomador, String IMTomador, String RSIntermediario, String CNPJIntermediario, String CPFIntermediario, String IMIntermediario, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);
        /// <summary>Cancela uma NFSe</summary>      
        [DispId(306)]
        String CancelaNFSe(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String numeroNFSe, String codigoMunicipio, String codigoCancelamento, String motivoCancelamento, out String sucesso, out String dataHoraCancelamento, out String listaMensagemRetorno, String proxy, String usuario, String senha, String licenca);

        /// <summary>Gera uma NFSe</summary>      
        [DispId(401)]
        Int32 GerarNFSe(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, out String msgCabec, ref String msgDados, out String msgRetWS, out String msgResultado, String proxy, String usuario, String senha, String licenca);


    //Método de Assinatura
  /// Assinar Informando a URI diretamente
  [DispId(450)]
    String AssinarURI(String XMLString, String URI, String NomeCertificado, out Int32 cResultado, out String msgResultado);  
  	
  ///Métodos que constuma o Web Service ABRASF 2.0
  /// <summary>Geração do lote de RPS, já no padrão 2.00</summary>
/// <param name="tipoLote">1=Envio Lote_RPS 2=Envio RPS Individual 3=Substituição Envio RPS Individual 4=Cancelamento Envio Cancelamento </param>
/// <param name="nroLote">Numero sequencial do Lote</param>
/// <param name="nomeCertificado">Nome do certificado contido no repositorio do Windows. Nome deve ser idêntico.</param>
/// <param name="cMunicipio">Código do município do Emitente</param>
/// <param name="resultado">Resultado do método: (0) Sucesso/NFS-e Gerada. (1) - NFS-e Negada.(2) - Erro do Método(3) - Erro no Xml</param>
  [DispId(500)]
  String geraLoteRPS_v2(String tipoLote, String LoteRPSTXT, String nroLote, String nomeCertificado, String cMunicipio, out Int32 resultado, out String msgResultado, out String erros, string licenca);
 
  ///Métodos que envia um conjunto de requisições de serviços ao WebService
  /// <summary>WS 2.00 do envio do lote</summary>      
  [DispId(501)]
    String EnviaLoteRPS_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, out String numeroLote, out String dataRecebimento, out String protocolo, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
 /// <summary>Serviço síncrono de EnviarLoteRpsSincrono 2.00</summary>     
  [DispId(502)]
    String EnviaLoteRPSSincrono_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, out String numeroLote, out String dataRecebimento, out String protocolo, out String listaNFSe, out String listaMensagemAlertaRetorno, out String listaMensagemRetorno, out String listaMensagemRetornoLote, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);

/// <summary>Serviço síncrono GerarNFSe 2.00</summary>     
 [DispId(503)]
    String GerarNFSeEnvio_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, ref String msgDados, out Int32 cResultado, out String msgResultado, out String listaNFSe, out String listaMensagemRetorno, out String listaMensagemAlertaRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Cancela uma NFSe</summary>      
  [DispId(504)]
    String CancelaNFSe_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String numeroNFSe, String codigoMunicipio, String codigoCancelamento, out String nfseCancelamento, out String dataHoraCancelamento, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Substituição de NFSe, já no padrão 2.00</summary>      
  [DispId(505)]
    String SubstituirNFSe_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String numeroNfse, String codigoMunicipio, String codigoCancelamento, String novoRPS, out String NfseSubstituidora, out String numeroNfseSubstituidora, out String codigoVerificacao, out String nfseSubstituida, out String listaMensagemAlertaRetorno, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Solicita situacao de um Lote enviado, através do protocolo</summary>      
  [DispId(506)]
    String ConsultaLoteRPS_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String protocolo, out String situacao, out String listaNFSe, out String listaMensagemAlertaRetorno, out String listaMensagemRetorno, out String listaMensagemRetornoLote, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Solicita uma ou mais NFSe, passando o número de RPS</summary>      
  [DispId(507)]
    String ConsultaNFSeRPS_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String numeroRPS, String serieRPS, String tipoRPS, out String listaNFSe, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Solicita uma ou mais NFSe prestadas</summary>      
  [DispId(508)]
    String ConsultaNFSeServicoPrestado_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String NumeroNfse, String DataInicialEmissao, String DataFinalEmissao, String DataInicialCompetencia, String DataFinalCompetencia, String CNPJTomador, String CPFTomador, String IMTomador, String CNPJIntermediario, String CPFIntermediario, String IMIntermediario, String pagina, out String listaNFSe, out String proximaPagina, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Solicita uma ou mais NFSe tomadas</summary>      
  [DispId(509)]
    String ConsultaNFSeServicoTomado_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJConsulente, String CPFConsulente, String IMConsulente, String CNPJPrestador, String CPFPrestador, String IMPrestador, String NumeroNfse, String DataInicialEmissao, String DataFinalEmissao, String DataInicialCompetencia, String DataFinalCompetencia, String CNPJTomador, String CPFTomador, String IMTomador, String CNPJIntermediario, String CPFIntermediario, String IMIntermediario, String pagina, out String listaNFSe, out String proximaPagina, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);
/// <summary>Solicita uma ou mais NFSe prestadas dentro de uma faixa de numeros</summary>      
 [DispId(510)]
    String ConsultaNFSeFaixa_v2(String cMunicipio, String nomeCertificado, Int32 tipoAmbiente, String versao, out String msgDados, out Int32 cResultado, out String msgResultado, String CNPJPrestador, String IMPrestador, String NumeroNfseInicial, String NumeroNfseFinal, String pagina, out String listaNFSe, out String proximaPagina, out String listaMensagemRetorno, out String SoapMsgTx, out String SoapMsgRx, String proxy, String usuario, String senha, String licenca);

  }

  /// <summary>
  /// The COM source interface of Util. Util raises no event, so it declares no member.
  /// </summary>
  [Guid("5b0f7d2e-3c41-4a8e-9d6b-2f1e8c7a9b40")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface NFSe_Util_Events
  {
  }
}
