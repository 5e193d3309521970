/*
 * Exposes to COM clients a toolkit for Brazilian municipal service invoices (NFS-e). It checks
 * parameters and licences, and turns a Nome=valor TXT into signed RPS batches for the ABRASF 1.0,
 * ABRASF 2.0, DSF and São Paulo layouts. It signs XML with a certificate from the current user's
 * store and calls each municipality's web service, using the url, namespace and time-out read from
 * wsNFSe.xml or wsNFSe_v2.xml beside the DLL. Public members run CheckWsCall or
 * CheckLoteRpsParams, build or take the request, sign it through SignXmlWithCertificate, send it
 * through CallWebService and read the reply with ParseNfseRetorno or ParseNfseListResult. Most
 * outcomes are a code paired with the message constant that starts with the same four digits. The
 * only instance state is the schema error count and text shared by ValidateWithSchema and
 * OnValidationEvent.
 */
using System;
using System.IO;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Net.Security;
using System.Net.NetworkInformation;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Net.Mail;
using System.Web.Services;
using System.Web;
using System.Net;
using System.Threading.Tasks;
using System.Web.Services.Protocols;
using System.Net.Sockets;


namespace NFSe_Util
{
    /// <summary>
    /// ClassInterfaceType.None gives COM clients no generated class interface, so they reach the
    /// members through NFSe_Util_Interface, and events are sourced from NFSe_Util_Events; the Guid
    /// fixes the CLSID under which registered clients create this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(NFSe_Util_Events))]
    [Guid("eaabbbfa-6d3a-4aa5-a0cf-2eb093ddd3c9")]
    public class Util : NFSe_Util_Interface
    {
        #region Constantes

        /// <summary>
        /// Compared ordinally against the very start of the XML by ValidaXML, each paired by array
        /// position with one of the 5507-5511 messages; the order of ValidaXML's array, not of
        /// these constants, decides which one matches when one marker begins another.
        /// </summary>
        internal const string EncodingMarkerOne = "ȹƇƑ";
        internal const string EncodingMarkerTwo = "ɔɕ";
        internal const string EncodingMarkerThree = "ɕɔ";
        internal const string EncodingMarkerFour = "\0\0ɔɕ";
        /// <summary>
        /// Reported by Versao and Versao2G; ExpiryDate is only handed back in DLL_dataValidade and
        /// is compared with nothing in this class.
        /// </summary>
        internal const string VersionLabel = "v2.1 beta";
        internal const string BuildDate = "01-06-2012";
        internal const string ProductName = "NFSe_Util";
        internal const string ExpiryDate = "31-12-9999";

        /// <summary>
        /// Placeholders 0 to 2 take the product name, version label and build date, in that order,
        /// when Versao formats it.
        /// </summary>
        internal const string CopyrightBanner = "{0} {1} {2} - © 2012 - www.tellerio.example - Todos os direitos reservados";
        /// <summary>
        /// CheckLicense fills it with the key part of the licence, the key's length, the CNPJ and
        /// the CNPJ's length; the \x0D pieces are bare carriage returns with no line feed, so lines
        /// break only where the showing side treats CR as a line end.
        /// </summary>
        internal const string InvalidKeyErrorText = "Prezado Usuário:" + "\x0D" + "\x0D" +
                       "A chave informada:" + "\x0D" + "\x0D" +
                       " [{0:0}]" + "\x0D" + "\x0D" +
                       "Tamanho da chave informada: [{1:0}]" + "\x0D" + "\x0D" +
                       " é inválida para o CNPJ informado:[{2:0}]" + "\x0D" + "\x0D" +
                       "Tamanho do CNPJ informado: [{3:0}]" + "\x0D" + "\x0D" +
                       "As principais causas de ocorrência deste erro estão disponíveis em: www.tellerio.example/licenca, contate o seu provedor de solução se não conseguir identificar o problema, o envio desta tela de erro facilita a resolução do problema." + "\x0D" + "\x0D" + "\x0D";
        internal const string HomologationNoticeText = "Prezado Usuário:" + "\x0D" + "\x0D" +
                       "A DLL pode ser utilizada para testes no ambiente de homologação sem qualquer restrição." + "\x0D" + "\x0D" +
                       "Em caso de problemas, reporte o caso com os detalhes da ocorrência, com o código e a mensagem do erro, conteúdo dos parâmetros e printscreen da tela para www.tellerio.example/suporte." + "\x0D" + "\x0D" +
                       "O uso da DLL em ambiente de produção requer o prévio licenciamento da DLL, veja as condições de uso em http://www.tellerio.example/portal/nfse_util.htm." + "\x0D" + "\x0D" + "\x0D" +
                       "{0} {1} {2} - © 2012 - www.tellerio.example - Todos os direitos reservados";
        /// <summary>
        /// Read only by LoteRpsLayout, which joins every list and searches for "[" plus the
        /// seven-digit code, so only the opening bracket and the digits right after it are
        /// compared; the name and closing bracket are never read, and which list holds a code makes
        /// no difference.
        /// </summary>
        internal const string AbrasfMunicipalities1 = "[2507507-João Pessoa/PB]" +
                                                        "[2704302-Maceió/AL]" +
                                                        "[3115300-Cataguases/MG]" +
                                                        "[3503208-Araraquara/SP]" +
                                                        "[3516200-Franca/SP]" +
                                                        "[2304400-Fortaleza/CE]" +
                                                        "[3518800-Guarulhos/SP]" +
                                                        "[3519071-Hortolândia/SP]" +
                                                        "[3533908-Olímpia/SP]" +
                                                        "[3543402-Ribeirão Preto]" +
                                                        "[3547809-Santo André/SP]" +
                                                        "[3549805-São José do Rio Preto/SP]" +
                                                        "[3554003-Tatuí/SP]" +
                                                        "[3300456-Belford Roxo/RJ]" +
                                                        "[4125506-São José dos Pinhais/PR]" +
                                                        "[4128104-Umuarama/PR]" +
                                                        "[3513009-Cotia/SP]" +
                                                        "[3548708-São Bernardo do Campo/SP]" +
                                                        "[3523909-Itu/SP]" +
                                                        "[3147105-Pará de Minas]" +
                                                        "[3557105-Votuporanga/SP]" +
                                                        "[3548906-São Carlos/SP]" +
                                                        "[3525904-Jundiaí/SP]" +
                                                        "[3137601-Lagoa Santa/MG]" +
                                                        "[1500800-Ananindeua/PA]" +
                                                        "[3548500-Santos/SP]" +
                                                        "[3506359-Bertioga/SP]" +
                                                        "[2604106-Caruaru/PE]" +
                                                        "[3301009-Campos dos Goytacazes/RJ]" +
                                                        "[3511300-Cedral/SP]" +
                                                        "[3513801-Diadema/SP]" +
                                                        "[4309308-Guaíba/RS]" +
                                                        "[3524709-Jaguariúna/SP]" +
                                                        "[2704708-Marechal Deodoro/AL]" +
                                                        "[3302700-Maricá/RJ]" +
                                                        "[4118204-Paranaguá/PR]" +
                                                        "[[1505536-Parauapebas/PA]" +
                                                        "[3542602-Registro/SP]" +
                                                        "[3154606-Ribeirão das Neves/MG]" +
                                                        "[3548500-Santos/SP]" +
                                                        "[3170701-Varginha/MG]" +
                                                        "[4314407-Pelotas/RS]" +
                                                        "[3169901-Ubá/MG]" +
                                                        "[3548807-São Caetano do Sul/SP]" +
                                                        "[3530508-Mococa/SP]" +
                                                        "[3549904-São José dos Campos/SP]" +
                                                        "[3518701-Guarujá/SP]" +
                                                        "[1302603-Manaus/AM]" +
                                                        "[3143906-Muriaé/MG]" +
                                                        "[3525300-Jaú/SP]" +
                                                        "[3529401-Mauá/SP]" +
                                                        "[3549409-São Joaquim da Barra/SP]" +
                                                        "[3536505-Paulínia/SP]" +
                                                        "[3543907-Rio Claro/SP]" +
                                                        "[3301900-Itaboraí/RJ]";
        internal const string AbrasfMunicipalities2 = "[4219507-Xanxerê/SC]" +
                                                        "[5103403-Cuiabá/MT]" +
                                                        "[5201405-Aparecida de Goiânia/GO]" +
                                                        "[5201108-Anápolis/GO]" +
                                                        "[5100250-Alta Floresta/MT]" +
                                                        "[3502101-Andradina/SP]" +
                                                        "[5002209-Bonito/MS]" +
                                                        "[4306106-Cruz Alta/RS]" +
                                                        "[5003702-Dourados/MS]" +
                                                        "[3524402-Jacareí/SP]" +
                                                        "[3530607-Mogi das Cruzes/SP]" +
                                                        "[5005707-Naviraí/MS]" +
                                                        "[5006002-Nova Alvorada do Sul/MS]" +
                                                        "[5106232Nova Olímpia/MT]" +
                                                        "[3541000-Praia Grande/SP]" +
                                                        "[5007208-Rio Brilhante/MS]" +
                                                        "[3551504-Serrana/SP]" +
                                                        "[5007901Sidrolândia/MS]" +
                                                        "[5107925-Sorriso/MT]" +
                                                        "[3169307-Três Corações/MG]" +
                                                        "[5108402-Varzea Grande/MT]" +
                                                        "[4316907-Santa Maria/RS]" +
                                                        "[4104808-Cascavel/PR]" +
                                                        "[3551009-São Vicente/SP]" +
                                                        "[1702109-Araguaína/TO]";
        internal const string AbrasfMunicipalities3 = "[3136207-João Monlevade/MG]" +
                                                        "[3156700-Sabará/MG]" +
                                                        "[3303401-Nova Friburgo/RJ]" +
                                                        "[3305802-Teresópolis/RJ]" +
                                                        "[3170107-Uberaba/MG]" +
                                                        "[3105608-Barbacena/MG]" +
                                                        "[2800308-Aracaju/SE]" +
                                                        "[5214507-Nerópolis/GO]" +
                                                        "[3127107-Frutal/MG]" +
                                                        "[3300209-Araruama/RJ]" +
                                                        "[3303302-Niterói/RJ]" +
                                                        "[3305802-Teresópolis/RJ]" +
                                                        "[2907509-Catu/BA]" +
                                                        "[3304144-Queimados/RJ]" +
                                                        "[4301602-Bagé/RS]" +
                                                        "[3133808-Itaúna/MG]" +
                                                        "[3126109-Formiga/MG]" +
                                                        "[2910800-Feira de Santana/BA]" +
                                                        "[5107909-Sinop/MT]" +
                                                        "[3104205-Arcos/MG]" +
                                                        "[5204508-Caldas Novas/GO]" +
                                                        "[5105259-Lucas do Rio Verde/MT]";
        /// <summary>
        /// Codes here choose the DSF batch job (5816) in LoteRpsLayout; SignLoteRemetente also
        /// needs each of them in CodigosTomDsf, since it cuts the CodCidade out of that string at
        /// the code's position.
        /// </summary>
        internal const string DsfMunicipalities = "[2211001-Teresina/PI]" +
                                                        "[2111300-São Luís/MA]" +
                                                        "[5002704-Campo Grande/MS]" +
                                                        "[3509502-Campinas/SP]" +
                                                        "[3170206-Uberlândia/MG]" +
                                                        "[3303500-Nova Iguaçú/RJ]" +
                                                        "[1501402-Belém/PA]" +
                                                        "[3552205-Sorocaba/SP]";
        internal const string AbrasfMunicipalities4 = "[5003207-Corumbá/MS]";
        internal const string AbrasfMunicipalities5 = "[5107040-Primavera do Leste/MT]" +
                                                        "[4304606-Canoas/RS]";
        internal const string AbrasfMunicipalities6 = "[3300100-Angra dos Reis/RJ]" +
                                                        "[3300407-Barra Mansa/RJ]" +
                                                        "[3301702-Duque de Caxias/RJ]" +
                                                        "[3302007-Itaguai/RJ]" +
                                                        "[3302403-Macaé/RJ]" +
                                                        "[3304524-Rio das Ostras/RJ]" +
                                                        "[3304201-Resende/RJ]" +
                                                        "[3501608-Americana/SP]" +
                                                        "[3302601-Mangaratiba/RJ]";
        internal const string AbrasfMunicipalities7 = "[4214805-Rio do Sul/SC]" +
                                                        "[4128203-União da Vitória/PR]" +
                                                        "[4106407-Cornélio Procópio/PR]" +
                                                        "[4107652-Fazenda Rio Grande/PR]" +
                                                        "[4202909-Brusque/SC]" +
                                                        "[4207502-Indaial/SC]" +
                                                        "[4215000-Rio Negrinho/SC]" +
                                                        "[4217204-São Miguel do Oeste/SC]" +
                                                        "[4216909-São Lourenço do Oeste/SC]" +
                                                        "[4318002-São Borja/RS]" +
                                                        "[4209300-Lages/SC]" +
                                                        "[4204608-Criciúma/SC]" +
                                                        "[4209003-Joaçaba/SC]" +
                                                        "[4302105-Bento Gonçalves/RS]" +
                                                        "[4208302-Itapema/SC]" +
                                                        "[4118402-Paranavaí/PR]" +
                                                        "[4211900-Palhoça/SC]" +
                                                        "[4208500-Ituporanga/SC]" +
                                                        "[4204202-Chapecó/SC]" +
                                                        "[4212908-Pinhalzinho/SC]" +
                                                        "[4216602-São José/SC]" +
                                                        "[4215802-São Bento do Sul/SC]" +
                                                        "[5006200-Nova Andradina/MS]";
        internal const string AbrasfMunicipalities8 = "[2925303-Porto Seguro/BA]" +
                                                        "[2208007-Picos/PI]" +
                                                        "[2304202-Crato/CE]" +
                                                        "[2312403-São Gonçalo do Amarante/CE]" +
                                                        "[4110052-Iguatu/PR]" +
                                                        "[2402501-Carnaubais/RN]" +
                                                        "[2313302-Tauá/CE]" +
                                                        "[2300309-Acopiara/CE]" +
                                                        "[2301901-Barbalha/CE]" +
                                                        "[3147907-Passos/MG]" +
                                                        "[2914703-Itaberaba/BA]" +
                                                        "[2207009-Oeiras/PI]" +
                                                        "[3200102-Afonso Cláudio/ES]" +
                                                        "[3144003-Mutum/MG]" +
                                                        "[2302701-Campos Sales/CE]" +
                                                        "[3148004-Patos de Minas/MG]" +
                                                        "[3112307-Capelinha/MG]" +
                                                        "[3204708-Sao Gabriel da Palha/ES]" +
                                                        "[4109609-Guaratuba/PR]" +
                                                        "[2304103-Crateús/CE]" +
                                                        "[2307304-Juazeiro do Norte/CE]" +
                                                        "[5107602-Rondonópolis/MT]" +
                                                        "[4300406-Alegrete/RS]" +
                                                        "[3131307-Ipatinga/MG]" +
                                                        "[2112209-Timon/MA]" +
                                                        "[3157807-Santa Luzia/MG]";
        internal const string AbrasfMunicipalities9 = "[4107207-Dois Vizinhos/PR]" +
                                                        "[4109807-Ibiporã/PR]" +
                                                        "[4127700-Toledo/PR]" +
                                                        "[4108403-Francisco Beltrão/PR]" +
                                                        "[4102307-Balsa Nova/PR]" +
                                                        "[4104659-Carambeí/PR]" +
                                                        "[4127700-Toledo/PR]" +
                                                        "[4120606-Prudentópolis/PR]";
        internal const string AbrasfMunicipalities10 = "[3202405-Guarapari/ES]" +
                                                        "[3118601-Contagem/MG]" +
                                                        "[3143302-Montes Claros/MG]" +
                                                        "[3113404-Caratinga/MG]" +
                                                        "[3511102-Catanduva/SP]" +
                                                        "[3525201-Jarinu/SP]";
        internal const string AbrasfMunicipalities11 = "[5102504-Cáceres/MT]" +
                                                        "[5107248-Santa Carmem/MT]" +
                                                        "[1100304-Vilhena/RO]" +
                                                        "[5107958-Tangará da Serra/MT]";
        internal const string AbrasfMunicipalities12 = "[3127701-Governador Valadares/MG]";
        internal const string AbrasfMunicipalities13 = "[3513504-Cubatão/SP]" +
                                                        "[3205002-Serra/ES]";
        internal const string AbrasfMunicipalities14 = "[3538709-Piracicaba/SP]" +
                                                        "[3503307-Araras/SP]";
        internal const string AbrasfMunicipalities15 = "[4108304-Foz do Iguaçu/PR]";
        internal const string AbrasfMunicipalities16 = "[5102678-Campo Verde/MT]";
        internal const string AbrasfMunicipalities17 = "[4119905-Ponta Grossa/PR]";
        internal const string AbrasfMunicipalities18 = "[2911709-Guanambi/BA]";
        internal const string AbrasfMunicipalities19 = "[4208203-Itajaí/SC]";
        internal const string AbrasfMunicipalities20 = "[4318705-São Leopoldo/RS]" +
                                                        "[4312401-Montenegro/RS]";
        internal const string AbrasfMunicipalities21 = "[3106705-Betim/MG]";
        internal const string AbrasfMunicipalities22 = "[5208707-Goiânia/GO]";
        internal const string AbrasfMunicipalities23 = "[4308508-Frederico Westphalen/RS]";

        /// <summary>
        /// Every constant from here on starts with a four-digit code and " - "; SendEmail and
        /// ValidaXML derive their return value by parsing those first four characters, so a
        /// reworded message must keep its code in front. "{0:0}" prints a string argument unchanged
        /// and a number without decimals.
        /// </summary>
        internal const string WsCallSucceededMessage = "5000 - Web Service consumido com sucesso, analise a mensagem de resposta do Web Service.";
        internal const string WsConnectionCertificateErrorMessage = "5001 - Erro: Falha na conexão: [{0:0}] (Causa provável: o certificado cliente: 1.não é ICP-Brasil (o certificado da associação não serve para consumir os WS); 2.fora do prazo de validade; 3.revogado; 4.certificado cliente não confiável para o Web Service acessado, contatar a SEFAZ)";
        internal const string WsCertificateChainErrorMessage = "5002 - Erro: Falha na conexão: [{0:0}] (Causa provável: a cadeia de certificação do Web Service acessado ou do certificado cliente inexistente no repositório de certificados do usuário corrente do Windows)";
        internal const string WsServiceNotFoundErrorMessage = "5003 - Erro: Falha na conexão: [{0:0}] (Causa provável: serviço inexistente, verifique se o nome do serviço da url acessada está correto no arquivo wsNFSe.xml)";
        internal const string WsMethodNotAllowedErrorMessage = "5004 - Erro: Falha na conexão: [{0:0}] (Causa provável: método não permitido)";
        internal const string WsUrlNotFoundErrorMessage = "5005 - Erro: Falha na conexão: [{0:0}] (Causa provável: a url não encontrada, verifique se o nome do domínio da url acessada está correto no arquivo wsNFSe.xml)";
        /// <summary>
        /// Its {1} is the time-out in milliseconds that MapWebError receives; among the texts in
        /// MapWebError's table only this one prints a second value, the others ignore it.
        /// </summary>
        internal const string WsTimeoutErrorMessage = "5006 - Erro: Falha na conexão: [{0:0}] (Causa provável: Time-Out, o WS não respondeu a solicitação no tempo estabelecido: [{1:0}])";
        internal const string WsMessageTooLargeErrorMessage = "5007 - Erro: Falha na conexão: [{0:0}] (Causa provável: mensagem maior que a permitida)";
        internal const string WsServerProblemErrorMessage = "5008 - Erro: Falha na conexão: [{0:0}] (Causa provável: Servidor com problemas)";
        internal const string WsServiceNotImplementedErrorMessage = "5009 - Erro: Falha na conexão: [{0:0}] (Causa provável: Serviço não implementado)";
        internal const string WsServiceUnavailableErrorMessage = "5010 - Erro: Falha na conexão: [{0:0}] (Causa provável: Serviço temporariamente indisponível, servidor sem recursos para atender a solicitação)";
        internal const string WsNetworkUnavailableErrorMessage = "5011 - Erro: Falha na conexão: [{0:0}] (Causa provável: Causa provável da falha na conexão: Rede indisponível)";
        internal const string WsSoapVersionErrorMessage = "5012 - Erro: Falha na conexão: [{0:0}] (Causa provável: Versão do SOAP não suportada)";
        internal const string WsNoResponseErrorMessage = "5013 - Erro: Falha na conexão: [{0:0}] (Causa provável: Web Service não consumido, não houve nenhum retorno ou resposta)";
        internal const string WsUnknownFailureErrorMessage = "5014 - Erro: Falha na conexão: [{0:0}] (Causa provável: Web Service não consumido, falha desconhecida, veja a mensagem de erro)";
        /// <summary>
        /// CallWebService fills {0} with the entry's time-out in milliseconds and {1} with the url
        /// when its wait on the call runs out.
        /// </summary>
        internal const string WsTimeoutLimitErrorMessage = "5015 - Erro: Falha na conexão: Tempo limite de time-out alcançado [{0:0} ms] - [{1:0}]";
        internal const string WsCryptoLibraryErrorMessage = "5016 - Erro: Falha na conexão: Falha da Biblioteca Criptografica: [{0:0}]";
        internal const string WsReturnXmlErrorMessage = "5017 - Erro: Falha ao tratar o XML de retorno do WS: [{0:0}]";
        internal const string WsNoStandardReplyErrorMessage = "5018 - Erro: Web Service não devolveu nehuma mensagem de resposta no padrão estabelecido pelo WS, retorno do WS [{0:0}].";
        internal const string WsMunicipalityNotOfferedErrorMessage = "5019 - Erro: O município: [{0:0}] não oferece o WS: [{1:0}].";
        internal const string WsInvalidXmlErrorMessage = "5020 - Erro: A mensagem XML é inválida - [{0:0}].";
        /// <summary>
        /// ReadWsEntry picks the 5202-5204 triple for wsNFSe.xml and the 5206-5208 triple for
        /// wsNFSe_v2.xml, adding 4 to the code for the latter, so both triples must keep the same
        /// order of meanings.
        /// </summary>
        internal const string EnvironmentTypeErrorMessage = "5201 - Erro: O código do tipo de ambiente [{0:0}]  informado diferente de 1 - produção e 2 - homologação";
        internal const string XmlValidationWsNFSeErrorMessage = "5202 - Erro: Ocorreu um erro de validação do XML do arquivo wsNFSE.xml: [{0:0}]";
        internal const string NoUrlForMunicipalityErrorMessage = "5203 - Erro: Inexiste url para o município [{0:0}] informada no ambiente [{1:0}]  desejado, verifique se existe atualização do arquivo wsNFSE.xml disponível.";
        internal const string WsNFSeFileNotFoundErrorMessage = "5204 - Erro: Arquivo wsNFSE.XML com a URL do WS não localizado em {0:0}";
        internal const string UrlProcessingErrorMessage = "5205 - Erro: Ocorreu um erro inesperado no processamento da URL do município [{0:0}] : [{1:0}]";
        internal const string XmlValidationWsNFSeV2ErrorMessage = "5206 - Erro: Ocorreu um erro de validação do XML do arquivo wsNFSe_v2.xml: [{0:0}]";
        internal const string NoUrlForMunicipalityV2ErrorMessage = "5207 - Erro: Inexiste url para o município [{0:0}] informada no ambiente [{1:0}]  desejado, verifique se existe atualização do arquivo wsNFSe_v2.xml disponível.";
        internal const string WsNFSeV2FileNotFoundErrorMessage = "5208 - Erro: Arquivo wsNFSe_v2.XML com a URL do WS não localizado em {0:0}";
        /// <summary>
        /// 5300 is the success code each signing caller tests; GetSigningCertificate turns the
        /// lookup's 5405 into 5301 and any other lookup failure into 5306.
        /// </summary>
        internal const string SignatureSuccessMessage = "5300 - Assinatura realizada com sucesso";
        internal const string CertificateNotFoundErrorMessage = "5301 - Erro: Certificado digital inexistente no Repositório [MY do CurrentUser] com Assunto [{0:0}], verifique se o Assunto (subject name) está correto, ou talvez o certificado digital esteja fora do prazo de validade ou não esteja instalado para o usuário.";
        internal const string SignatureTagMissingErrorMessage = "5302 - Erro: A tag de assinatura [{0:0}] inexiste, verifique o nome da tag informada, Ex. de tag válida: infRps";
        internal const string SignatureTagNotUniqueErrorMessage = "5303 - Erro: A tag de assinatura [{0:0}] não é unica, a assinatura deve ser realizada em um RPS, o RPS deve ser inserida no lote somente após o processo de assinatura.";
        internal const string AttributeMissingErrorMessage = "5304 - Erro: O atributo [{0:0}] inexistente na tag [{1:0}].";
        internal const string XmlAccessErrorMessage = "5305 - Erro: Falha no acesso ao XML (XML mal formado, XML vazio ou XML não informado): [{0:0}]";
        internal const string CertificateAccessErrorMessage = "5306 - Erro: Falha no acesso do certificado digital: [{0:0}]";
        internal const string AttributeParameterRequiredMessage = "5307 - Erro: O parâmetro atributo deve ser informado.";
        internal const string SigningFailedErrorMessage = "5308 - Erro: O processo de assinatura falhou, certificado digital com problemas: [{0:0}] - vide guia de uso da DLL - http://www.tellerio.example/guiaNFSe/funcao.assinar.html";
        internal const string UriParameterRequiredMessage = "5309 - Erro: O parâmetro URI deve ser informado.";
        /// <summary>
        /// 5401 and 5402 are success texts that FindCertificate leaves in the message while
        /// returning 0; 5403-5405 come back from the certificate lookup as codes.
        /// </summary>
        internal const string CertificateSelectedMessage = "5401 - " + "Foi selecionado um Certificado com o nome informado";
        internal const string CertificateDialogSelectedMessage = "5402 - " + "Foi Selecionado o certificado de [{0:0}] na caixa de diálogo de escolha do certificado digital";
        internal const string CertificateAccessFailedMessage = "5403 - Erro: Falha ao acessar certificado digital [{0:0}]";
        internal const string NoCertificateSelectedErrorMessage = "5404 - Erro: Nenhum certificado digital selecionado";
        internal const string NoValidCertificateErrorMessage = "5405 - Erro: Nenhum certificado válido foi encontrado com o nome [{0:0}] informado no repositório [MY do CurrentUser]";
        internal const string NameParameterErrorMessage = "5406 - Erro: Falha no tratamento do parâmetro nome: [{0:0}]";
        internal const string ParameterCountErrorMessage = "5407 - Erro: Quantidade de parâmetos inválido: [{0:0}]";
        internal const string CertificateObjectErrorMessage = "5408 - Erro: Falha na criação do objeto certificate: [{0:0}]";
        /// <summary>
        /// GetTransport picks among these three by code minus 5409, so they must stay in the order
        /// 5409, 5410, 5411.
        /// </summary>
        internal const string CpfUserPasswordFormatErrorMessage = "5409 - Erro: O WS exige usuário e senha no formato: [CPF|numeroCNPJ|senha], valor informado: [{0:0}]";
        internal const string CnpjUserPasswordFormatErrorMessage = "5410 - Erro: O WS exige usuário e senha no formato: [CNPJ|numeroCNPJ|senha], valor informado: [{0:0}]";
        internal const string CnpjUserPasswordCertificateErrorMessage = "5411 - Erro: O WS exige usuário, senha e certificado digital no formato: [CNPJ|numeroCNPJ|senha|certificado digital], valor informado: [{0:0}]";
        /// <summary>
        /// ValidaXML's outcomes: 5501 valid, 5502-5505 refusals before or by the schema, 5506 the
        /// lone missing signature of one unsigned RPS.
        /// </summary>
        internal const string XmlValidMessage = "5501 - " + "Mensagem XML é válida";
        internal const string MunicipioSchemaUnsupportedErrorMessage = "5502 - Erro: cMunicipio [{0:0}] inválido ou a DLL não tem suporte para validar o schema XML deste município";
        internal const string MalformedXmlErrorMessage = "5503 - Erro: XML mal formado [{0:0}]";
        internal const string SchemaFileNotFoundErrorMessage = "5504 - Erro: Arquivo Schemal XML [{0:0}] não localizado na pasta [{1:0}].";
        internal const string SchemaSpecErrorMessage = "5505 - Erro: XML não atende a especificação do Schema XML";
        internal const string RpsWithoutSignatureWarningMessage = "5506 - Erro: A validação de RPS sem assinatura causa um erro de falta de assinatura que pode ser desprezado [{0:0}]";
        /// <summary>
        /// ValidaXML pairs 5507-5511 with its marker array by position and returns the code parsed
        /// from the first four characters of the chosen message.
        /// </summary>
        internal const string Utf8DeclarationErrorMessage = "5507 - Erro: XML com caracteres de identificação de codificação UTF-8 (ȹƇƑ) no início do arquivo";
        internal const string Utf16BeDeclarationErrorMessage = "5508 - Erro: XML com caracteres de identificação de codificação UTF-16 (BE) (ɔɕ) no início do arquivo";
        internal const string Utf16LeDeclarationErrorMessage = "5509 - Erro: XML com caracteres de identificação de codificação UTF-16 (LE) (ɕɔ) no início do arquivo";
        internal const string Utf32BeDeclarationErrorMessage = "5510 - Erro: XML com caracteres de identificação de codificação UTF-32 (BE) (" + "\0\0" + "ɔɕ)  no início do arquivo";
        internal const string Utf32LeDeclarationErrorMessage = "5511 - Erro: XML com caracteres de identificação de codificação UTF-32 (LE) (ɕɔ" + "\0\0" + ")  no início do arquivo";
        internal const string Utf7DeclarationErrorMessage = "5512 - Erro: XML com caracteres de identificação de codificação UTF-7 ((CG)  no início do arquivo";
        /// <summary>
        /// CheckMunicipio produces 5601, 5603, 5604, 5607 and 5608; 5605/5606 and 5609/5610 come
        /// from CheckWsCall and its callers, 5611-5614 from the Prestador checks of generated RPS,
        /// 5615-5617 from the cancellation builders.
        /// </summary>
        internal const string MunicipioParameterMissingErrorMessage = "5601 - Erro: O parâmetro cMunicipio não foi informado";
        internal const string MunicipioNotCustomizedErrorMessage = "5602 - Erro: A DLL ainda não foi customizada para o município: [{0:0}], contate a TelleRio para verificar a possibilidade de customizar a DLL para o município desejado pelo canal www.tellerio.example/suporte";
        internal const string UfCodeInvalidErrorMessage = "5603 - Erro: O código da UF do parâmetro cMunicipio: [{0:0}] é inválido.";
        internal const string CheckDigitInvalidErrorMessage = "5604 - Erro: O DV do parâmetro cMunicipio: [{0:0}] é inválido.";
        internal const string PrestadorCnpjMissingErrorMessage = "5605 - Erro: O parâmetro CNPJPrestador não foi informado.";
        internal const string PrestadorCnpjInvalidErrorMessage = "5606 - Erro: O parâmetro CNPJPrestador: [{0:0}] não é um CNPJ válido.";
        internal const string MunicipioCodeLengthErrorMessage = "5607 - Erro: O parâmetro cMunicipio [{0}] com tamanho diferente de 7: [{1}]";
        internal const string MunicipioValidationExceptionErrorMessage = "5608 - Erro: Ocorreu uma exceção: [{0}] na validação do parâmetro cMunicipio [{1}]";
        internal const string ConsulenteCnpjMissingErrorMessage = "5609 - Erro: O parâmetro CNPJConsulente não foi informado.";
        internal const string ConsulenteCnpjInvalidErrorMessage = "5610 - Erro: O parâmetro CNPJConsulente: [{0:0}] não é um CNPJ válido.";
        internal const string GeraRpsXmlErrorMessage = "5611 - Erro: Falha ao tratar o XML do GeraRPS: [{0:0}].";
        internal const string PrestadorTagMissingErrorMessage = "5612 - Erro: A tag Prestador não foi informado no XML do GeraRPS.";
        internal const string PrestadorCnpjTagMissingErrorMessage = "5613 - Erro: A tag Cnpj do Prestador não foi informado no XML do GeraRPS.";
        internal const string PrestadorCnpjTagInvalidErrorMessage = "5614 - Erro: A tag Cnpj do Prestador não foi informado com um CNPJ válido: [{0:0}].";
        internal const string CancelNumberMissingErrorMessage = "5615 - Erro: O parâmetro Numero da NFS-e a ser cancelada não foi informado.";
        internal const string CodigoMunicipioMissingErrorMessage = "5616 - Erro: O parâmetro CodigoMunicipio não foi informado.";
        internal const string SubstituteRpsMissingErrorMessage = "5617 - Erro: O parâmetro Rps substituto não foi informado.";
        internal const string LoteNotValidXmlErrorMessage = "5701 - Erro: O lote não é um XML válido: [{0:0}]";
        internal const string LoteCnpjTagNotFoundErrorMessage = "5702 - Erro: A tag Cnpj do lote não localizado: [{0:0}]";
        internal const string CnpjTagAccessErrorMessage = "5703 - Erro: Falha ao acessar o conteúdo da tag Cnpj";
        /// <summary>
        /// Codes of the batch-building members; LoteResultado folds them into resultado 0, 2 or 3
        /// while msgResultado keeps the specific message.
        /// </summary>
        internal const string LoteGeneratedMessage = "5800 - Lote de RPS gerado com sucesso!";
        internal const string LoteRpsTxtEmptyErrorMessage = "5801 - Erro: O parâmetro LoteRPSTXT sem conteúdo";
        internal const string NroLoteNotNumericErrorMessage = "5802 - Erro: O parâmetro nroLote não contém um valor numérico: [{0:0}]";
        internal const string NroLoteOutOfRangeErrorMessage = "5803 - Erro: O parâmetro nroLote contém um valor fora do intervalo válido (1-999999999999999): [{0:0}]";
        internal const string NomeCertificadoEmptyErrorMessage = "5804 - Erro: O parâmetro nomeCertificado sem conteúdo";
        internal const string LoteRpsTxtInvalidErrorMessage = "5805 - Erro: O parâmetro LoteRPSTXT com conteúdo inválido, veja os erros: [{0:0}]";
        internal const string LoteRpsTxtFormatErrorMessage = "5806 - Erro: O parâmetro LoteRPSTXT informado com erro de preenchimento, analise o log de erros";
        internal const string LoteRpsTxtReadErrorMessage = "5807 - Erro: Erro inesperado no tratamento da leitura do LoteRPSTXT:  [{0:0}]";
        internal const string LoteRpsCountErrorMessage = "5808 - Erro: A quantidade de RPS existente no lote:  [{0:0}] fora do intervalo válido (1-100)";
        internal const string LoteRpsTxtFormatLogErrorMessage = "5809 - Erro: O parâmetro LoteRPSTXT informado com erro de preenchimento, analise o log de erros";
        internal const string LoteRpsNotCustomizedErrorMessage = "5810 - Erro: A DLL ainda não foi customizada para gerar o LoteRPS para o Município: [{0:0}], contate o suporte (www.tellerio.example/suporte) para outras informações";
        internal const string LoteSignatureFailedErrorMessage = "5811 - Erro: Falha na assinatura do lote";
        internal const string CnpjRemetenteEmptyErrorMessage = "5812 - Erro: O parâmetro CNPJRemetente sem conteúdo";
        internal const string CnpjRemetenteInvalidErrorMessage = "5813 - Erro: O parâmetro CNPJRemetente conteúdo inválido: [{0:0}]";
        internal const string RazaoSocialRemetenteEmptyErrorMessage = "5814 - Erro: O parâmetro RazaoSocialRemetente sem conteúdo";
        /// <summary>
        /// CheckLoteRpsParams indexes these three by code minus 5815, matching the job codes
        /// LoteRpsLayout returns.
        /// </summary>
        internal const string UseGeraRpsTxtErrorMessage = "5815 - Erro: Utilize a funcionalidade geraRPSTXT";
        internal const string UseGeraRpsTxtDsfErrorMessage = "5816 - Erro: Utilize a funcionalidade geraRPSTXTDSF";
        internal const string UseGeraRpsTxtSpErrorMessage = "5817 - Erro: Utilize a funcionalidade geraRPSTXTSP";
        internal const string TipoLoteInvalidErrorMessage = "5818 - Erro: O parâmetro tipoLote contém um valor: [{0:0}] diferente do esperado [G]erarNFSe ou [E]nviaRPS ou EnviaRPS[S]incrono";
        internal const string LoteRpsCountNotOneErrorMessage = "5819 - Erro: A quantidade de RPS existente no lote: [{0}] é inválida para [G]erarNFSe por ser diferente de 1";
        /// <summary>
        /// 6004 and 6005 are the refusals SelectCertificateByName adds after a certificate has
        /// already been found in the store.
        /// </summary>
        internal const string CertificatePjSelectedMessage = "6001 - " + "Foi selecinado um Certificado de PJ";
        internal const string CertificatePfSelectedMessage = "6002 - " + "Foi selecionado um Certificado de PF";
        internal const string CertificatePjNameExistsMessage = "6003 - " + "Existe um Certificado PJ com o nome informado";
        internal const string CertificateNoCnpjCpfErrorMessage = "6004 - Erro: Certificado selecionado não tem CNPJ/CPF";
        internal const string CertificateNoPrivateKeyErrorMessage = "6005 - Erro: Certificado digital não tem chave privada";
        internal const string CertificateUnexpectedErrorMessage = "6006 - Erro: Certificado Digital - Erro Inesperado:[{0:0}]";
        internal const string CertificateNoneSelectedErrorMessage = "6007 - Erro: Nenhum certificado digital selecionado";
        internal const string CertificateNameNotFoundErrorMessage = "6008 - Erro: Nenhum certificado válido foi encontrado com o nome [{0:0}] informado no repositório [MY do CurrentUser]";
        /// <summary>
        /// CheckLicense's codes; 7005 serves both a licence whose CNPJ part differs and a key that
        /// does not match its CNPJ.
        /// </summary>
        internal const string CnpjMissingErrorMessage = "7001 - Erro: O CNPJ não fo informado.";
        internal const string CnpjLengthErrorMessage = "7002 - Erro: O CNPJ informado: [{0:0}] tem tamanho diferente de 14 [{1:0}]";
        internal const string LicenseMissingErrorMessage = "7003 - Erro: A liceça não foi informada ou tem tamanho = 0.";
        internal const string LicenseLengthErrorMessage = "7004 - Erro: A licença informada: [{0:0}] tem tamanho diferentede 128:[{1:0}]";
        internal const string LicenseCnpjMismatchErrorMessage = "7005 - Erro: A licença informada: [{0:0}] não pertence ao CNPJ:[{1:0}]";
        internal const string EnvironmentTypeInvalidErrorMessage = "7006 - Erro: O tipo de ambiente informado: [{0:0}] é inválido.";
        /// <summary>
        /// SendEmail leaves one of these in msgResultado and returns the number at its front.
        /// </summary>
        internal const string EmailSentMessage = "7100 - Email enviado";
        internal const string EmailFailedErrorMessage = "7101 - Erro: Tentativa de enviar e-mail falhou: [{0:0}]";
        internal const string SenderEmailMissingErrorMessage = "7102 - Erro: O e-mail do remetente deve ser informado.";
        internal const string RecipientEmailMissingErrorMessage = "7103 - Erro: O e-mail do destinatário deve ser informado.";
        internal const string EmailSubjectMissingErrorMessage = "7104 - Erro: O assunto do e-mail deve ser informado.";
        internal const string EmailBodyMissingErrorMessage = "7105 - Erro: A mensagem do e-mail deve ser informado.";
        internal const string AttachmentErrorMessage = "7106 - Erro: falha no processo de anexar os arquivos:  [{0:0}]";
        internal const string SmtpClientMissingErrorMessage = "7107 - Erro: O smtp cliente remetente deve ser informado.";
        internal const string SmtpPortMissingErrorMessage = "7108 - Erro: A porta smtp deve ser informado.";
        internal const string SmtpUserMissingErrorMessage = "7109 - Erro: O usuario do smtp deve ser informado.";
        internal const string SmtpPasswordMissingErrorMessage = "7110 - Erro: A senha do smtp deve ser informado.";
        internal const string FilesNotFoundErrorMessage = "7111 - Erro: Arquivo(s) inexistente(s): [{0:0}]";
        internal const string SmtpSslParameterErrorMessage = "7112 - Erro: O parâmetro smtpSSL deve ser informado com 0 ou 1 - valor informado: [{0:0}]";
        internal const string HtmlParameterErrorMessage = "7113 - Erro: O parâmetro HTML deve ser informado com 0 ou 1 - valor informado: [{0:0}]";
        internal const string ConfirmationParameterErrorMessage = "7114 - Erro: O parâmetro confirmacao deve ser informado com 0 ou 1 - valor informado: [{0:0}]";
        /// <summary>
        /// Paired success and failure codes one apart: RunConversion sets the first on success and
        /// the first plus one when the conversion throws.
        /// </summary>
        internal const string Base64SuccessMessage = "7300 - Conversão do arquivo em base64 realizada com sucesso.";
        internal const string Base64ErrorMessage = "7301 - Erro: Falha na conversão do arquivo em base 64:[{0:0}]";
        internal const string IndentSuccessMessage = "7310 - Identação do XML realizada com sucesso.";
        internal const string IndentErrorMessage = "7311 - Erro: Falha na Identação do XML :[{0:0}]";
        internal const string UnindentSuccessMessage = "7320 - Eliminação da identação do XML realizada com sucesso.";
        internal const string UnindentErrorMessage = "7321 - Erro: Falha na Eliminação da Identação do XML :[{0:0}]";
        internal const string FileReadSuccessMessage = "7330 - Leitura do arquivo realizada com sucesso.";
        internal const string FileReadErrorMessage = "7331 - Erro: Falha na leitura do arquivo XML :[{0:0}]";
        internal const string AnsiToBase64SuccessMessage = "7340 - conversão de ANSI para base64 realizada com sucesso.";
        internal const string AnsiToBase64ErrorMessage = "7341 - Erro: Falha na conversão de ANSI para base64 :[{0:0}]";
        internal const string Base64ToAnsiSuccessMessage = "7350 - conversão de Base64 para ANSI realizada com sucesso.";
        internal const string Base64ToAnsiErrorMessage = "7351 - Erro: Falha na conversão de Base64 para ANSI :[{0:0}]";
        /// <summary>
        /// ParseNfseCount's three outcomes, returned by ExtraiNFSe.
        /// </summary>
        internal const string ExtractSuccessMessage = "7400 - NFSe extraídas com sucesso!";
        internal const string ExtractErrorMessage = "7401 - Erro: Falha na extração da NFSe, motivo do erro:[{0}]";
        internal const string ExtractNoInvoiceErrorMessage = "7402 - Erro: Falha na extração da NFSe, nenhuma nota fiscal encontrada na entrad: [{0}]";

        #endregion Constantes

        /// <summary>
        /// Shared by ValidateWithSchema and its handler OnValidationEvent: the first resets them,
        /// the handler adds one per schema error, so two validations running on the same instance
        /// at once would mix their counts and texts.
        /// </summary>
        private int validationErrorCount;
        private string validationErrorText;
        public RemoteCertificateValidationCallback ignoreCertCallback;
        private static RemoteCertificateValidationCallback certificateValidationCallback;

        /// <summary>
        /// Returns the banner line with product name, version label and build date filled in; it
        /// takes no input and reads no file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Versao()
        {
            return String.Format(CopyrightBanner, ProductName, VersionLabel, BuildDate);
        }

        /// <summary>
        /// Fills each output from the constants and returns the version label and build date joined
        /// by a hyphen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Versao2G(out string DLL_nome, out string DLL_versao, out string DLL_data, out string DLL_dataValidade, out string URL_versao, out string URL_data)
        {
            DLL_nome = ProductName;
            DLL_versao = VersionLabel;
            DLL_data = BuildDate;

            DLL_dataValidade = ExpiryDate;
            // These URL file values are literals returned as they are, not read from wsNFSe.xml or
            // wsNFSe_v2.xml.
            URL_versao = "1.4";
            URL_data = "31-12-9999";
            return VersionLabel + "-" + BuildDate;
        }

        /// <summary>
        /// Signs the one element whose local name is tagAssinatura, referencing it by the value of
        /// its Atributo attribute, with the certificate found by NomeCertificado. Success returns
        /// the whole document with the Signature as that element's next sibling and 5300; each
        /// failure returns null with the failing step's code (5307, 5301, 5306, 5302-5305, 5308).
        /// SignLoteRps, CallServiceV1 and CallWebServiceV2 all sign through this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Assinar(string XMLString, string tagAssinatura, string Atributo, string NomeCertificado, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            // The attribute is checked before the certificate lookup, so a missing attribute never
            // opens the certificate store or the selection dialog.
            if (String.IsNullOrEmpty(Atributo))
            {
                cResultado = 5307;
                msgResultado = AttributeParameterRequiredMessage;
                return null;
            }
            X509Certificate2 certificado = GetSigningCertificate(NomeCertificado, out cResultado, out msgResultado);
            if (certificado == null)
                return null;
            // uri null selects the by-tag mode of SignXmlWithCertificate, in which Atributo names
            // the attribute that holds the reference Id.
            return SignXmlWithCertificate(XMLString, tagAssinatura, Atributo, null, certificado, null, null, null, out cResultado, out msgResultado);
        }

        /// <summary>
        /// The certificate to sign with, or null with 5301 (none found by that name) or 5306 (the
        /// lookup's own message).
        /// </summary>
        private static X509Certificate2 GetSigningCertificate(string nome, out int codigo, out string mensagem)
        {
            X509Certificate2 certificado;
            // The name goes by ref: after a successful lookup nome holds the certificate's full
            // subject, while on 5405 it is still what the caller passed, which is what the 5301
            // text then shows.
            codigo = SelectCertificateByName(ref nome, out mensagem, out certificado);
            if (codigo == 0)
                return certificado;
            // Only the not-found case keeps a code of its own; a dialog closed without choice
            // (5404), a certificate without CNPJ/CPF (6004) or private key (6005) and a store
            // failure (5403) all surface as 5306 with the lookup's text inside. Example: nome
            // "LOJA" with no match gives 5405 here, reported as 5301 naming LOJA.
            mensagem = codigo == 5405 ? String.Format(CertificateNotFoundErrorMessage, nome) : String.Format(CertificateAccessErrorMessage, mensagem);
            codigo = codigo == 5405 ? 5301 : 5306;
            return null;
        }

        /// <summary>
        /// Returns the Base64 of the SHA-1 digest of Txt's Windows-1252 bytes, or null when
        /// anything fails, a null Txt included. SignLoteRemetente uses it as the Assinatura of each
        /// DSF RPS, hashing the fixed-width text of TextoAssinaturaRps exactly as built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CalcSHA1(string Txt)
        {
            try
            {
                using (SHA1 sha1 = SHA1.Create())
                {
                    // Windows-1252 gives one byte per character, so accented Portuguese letters
                    // are hashed as single bytes rather than as UTF-8 pairs.
                    return Convert.ToBase64String(sha1.ComputeHash(System.Text.Encoding.GetEncoding(1252).GetBytes(Txt)));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Signs chave with the RSA private key of the certificate found by nomeCertificado, using
        /// SHA-1 and PKCS#1 v1.5 padding, and returns the signature in Base64; SignLoteRemetente
        /// uses it for each São Paulo RPS. The certificate is looked up on every call with the same
        /// rules as Assinar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CalcRSASP(string chave, string nomeCertificado)
        {
            // No status output: a failure comes back as its message instead of the Base64 text.
            int codigo;
            string mensagem;
            X509Certificate2 certificado = GetSigningCertificate(nomeCertificado, out codigo, out mensagem);
            if (certificado == null)
                return mensagem;
            try
            {
                // ASCII encoding turns any character above 127 into '?', so accents in chave are
                // signed as question marks; GetRSAPrivateKey gives null for a key that is not RSA,
                // and the resulting exception lands in the catch below as the 5308 text.
                return Convert.ToBase64String(certificado.GetRSAPrivateKey().SignData(System.Text.Encoding.ASCII.GetBytes(chave), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
            }
            catch (Exception ex)
            {
                return String.Format(SigningFailedErrorMessage, ex.Message);
            }
        }

        /// <summary>
        /// The older e-mail entry point: it passes "0" for both HTML and confirmacao, so the body
        /// is always plain text and no receipt is asked for; returns SendEmail's code (7100 sent,
        /// another 71xx otherwise).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EnvEmail(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem, string arquivos, string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, out string msgResultado)
        {
            msgResultado = null;
            return SendEmail(eMailRemetente, nomeRemetente, eMailDestinatario, eMailBcc, assunto, mensagem, arquivos, smtpCliente, smtpPorta, smtpSSL, smtpUsuario, smtpSenha, "0", "0", out msgResultado);
        }

        /// <summary>
        /// Validates every parameter before building anything, then sends one message through
        /// SmtpClient. Checks run in a fixed order and the first failure wins: required fields,
        /// then the three 0/1 switches, then attachment existence; only after all of them is a
        /// connection tried. The returned code is never set separately: it is read from the first
        /// four characters of msgResultado, so each branch only has to leave the right message.
        /// </summary>
        private static int SendEmail(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem, string arquivos, string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado)
        {
            int porta;
            // A port that int.TryParse refuses is put in as null, so it fails the same blank test
            // as a missing one and reports 7108; porta keeps the parsed number for SmtpClient.
            // Example: "587" passes with porta 587, "abc" gives 7108.
            string[] valores = { eMailRemetente, eMailDestinatario, assunto, mensagem, smtpCliente, int.TryParse(smtpPorta, out porta) ? smtpPorta : null, smtpUsuario, smtpSenha };
            // Parallel to valores: entry i is the message for a blank valores[i], so the two
            // arrays must keep the same order.
            string[] faltas = { SenderEmailMissingErrorMessage, RecipientEmailMissingErrorMessage, EmailSubjectMissingErrorMessage, EmailBodyMissingErrorMessage, SmtpClientMissingErrorMessage, SmtpPortMissingErrorMessage, SmtpUserMissingErrorMessage, SmtpPasswordMissingErrorMessage };
            string[] opcoes = { smtpSSL, HTML, confirmacao };
            string[] invalidas = { SmtpSslParameterErrorMessage, HtmlParameterErrorMessage, ConfirmationParameterErrorMessage };
            // Splits a semicolon-separated list, trims each part and drops the empty ones; null
            // counts as empty. Example: " a ; ;b" gives ["a", "b"].
            Func<string, string[]> separa = lista => Array.FindAll(Array.ConvertAll((lista ?? "").Split(';'), s => s.Trim()), s => s.Length > 0);
            string[] anexos = separa(arquivos);
            // Missing files are collected up front but reported only after every field and switch
            // has passed, as one 7111 listing them joined by semicolons.
            string[] inexistentes = Array.FindAll(anexos, a => !File.Exists(a));
            msgResultado = null;
            // The loop stops at the first blank value, so only one missing-field message is given
            // even when several are blank.
            for (int i = 0; i < valores.Length && msgResultado == null; i++)
            {
                if (String.IsNullOrWhiteSpace(valores[i]))
                    msgResultado = faltas[i];
            }
            // Each switch must be exactly "0" or "1"; " 1" or "true" are refused, and the message
            // shows the value as given.
            for (int i = 0; i < opcoes.Length && msgResultado == null; i++)
            {
                if (opcoes[i] != "0" && opcoes[i] != "1")
                    msgResultado = String.Format(invalidas[i], opcoes[i]);
            }
            if (msgResultado == null && inexistentes.Length > 0)
                msgResultado = String.Format(FilesNotFoundErrorMessage, String.Join(";", inexistentes));
            if (msgResultado == null)
            {
                try
                {
                    // Both disposables are released on every exit from this block, the early 7106
                    // return included.
                    using (MailMessage mail = new MailMessage())
                    using (SmtpClient smtp = new SmtpClient(smtpCliente, porta))
                    {
                        mail.From = new MailAddress(eMailRemetente, nomeRemetente);
                        // A recipient text that passes the blank check but holds only separators
                        // adds no address; SmtpClient refuses to send a message without
                        // recipients, and that lands in the outer catch as 7101.
                        foreach (string destinatario in separa(eMailDestinatario))
                            mail.To.Add(destinatario);
                        foreach (string bcc in separa(eMailBcc))
                            mail.Bcc.Add(bcc);
                        mail.Subject = assunto;
                        mail.Body = mensagem;
                        mail.IsBodyHtml = HTML == "1";
                        // "1" asks the server for delivery status notices on success and on
                        // failure and adds a Disposition-Notification-To header asking the
                        // reader's client for a read receipt to the sender.
                        if (confirmacao == "1")
                        {
                            mail.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure;
                            mail.Headers.Add("Disposition-Notification-To", eMailRemetente);
                        }
                        try
                        {
                            // An attachment whose file cannot be read when it is added is reported
                            // as 7106 and no mail is sent.
                            foreach (string anexo in anexos)
                                mail.Attachments.Add(new Attachment(anexo));
                        }
                        catch (Exception ex)
                        {
                            msgResultado = String.Format(AttachmentErrorMessage, ex.Message);
                            return 7106;
                        }
                        // SSL and the NetworkCredential are set just before sending; user and
                        // password are already known to be non-blank.
                        smtp.EnableSsl = smtpSSL == "1";
                        smtp.Credentials = new System.Net.NetworkCredential(smtpUsuario, smtpSenha);
                        smtp.Send(mail);
                        msgResultado = EmailSentMessage;
                    }
                }
                catch (Exception ex)
                {
                    // Every failure from address parsing, connection or sending becomes 7101, with
                    // the inner exception's text after the outer one when there is one; sender or
                    // recipient addresses that MailAddress or MailAddressCollection.Add reject
                    // land here too.
                    msgResultado = String.Format(EmailFailedErrorMessage, ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message);
                }
            }
            // Each message stored above begins with its four-digit code, so this parse is the one
            // place that yields 7100-7114. Example: "7108 - Erro: ..." returns 7108.
            return int.Parse(msgResultado.Substring(0, 4));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string StripFormatting(string text)
        {
            return null;
        }

        /// <summary>
        /// Reads the whole file into memory and returns it as one Base64 string: 7300 on success,
        /// 7301 with the exception text and a null result when the file is missing, locked or
        /// unreadable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConverteArquivoBase64(string NomeArquivo, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => Convert.ToBase64String(File.ReadAllBytes(NomeArquivo)), 7300, Base64SuccessMessage, Base64ErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// Runs a conversion: its result with code and successMessage, or null with code + 1 and
        /// errorMessage filled with the failure's text.
        /// </summary>
        private static string RunConversion(Func<string> job, int code, string successMessage, string errorMessage, out int cResultado, out string msgResultado)
        {
            try
            {
                // The job runs first and the outputs are set only after it returns, so a job that
                // throws leaves no success code behind.
                string result = job();
                cResultado = code;
                msgResultado = successMessage;
                return result;
            }
            catch (Exception ex)
            {
                // The constants pair each success code with the one above it (7300/7301 up to
                // 7350/7351), so code + 1 names the matching failure for each caller.
                cResultado = code + 1;
                msgResultado = String.Format(errorMessage, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Throws FormatException for text that is not valid Base64; decodeBase64 relies on
        /// RunConversion to turn that into 7351.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte[] GetBytesFromBase64(string base64)
        {
            return Convert.FromBase64String(base64);
        }

        /// <summary>
        /// Reparses the XML and writes it back indented through FormatXml: 7310 with the result, or
        /// 7311 with the parser's message when it is not well-formed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string IdentaXML(string txtXML, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => FormatXml(txtXML), 7310, IndentSuccessMessage, IndentErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// Reloads the XML so the white space between elements is dropped, returning 7320 with the
        /// compact text, or 7321 when it does not parse; CompressXmlWhitespace carries the rule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EliminaIdentacaoXML(string txtXML, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => CompressXmlWhitespace(txtXML), 7320, UnindentSuccessMessage, UnindentErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// Reads a text file as Windows-1252: 7330 with its content or 7331. File.ReadAllText still
        /// honours a Unicode byte-order mark at the start of the file and decodes by it instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string LeArquivoANSI(string nomeArquivo, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => File.ReadAllText(nomeArquivo, System.Text.Encoding.GetEncoding(1252)), 7330, FileReadSuccessMessage, FileReadErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// Windows-1252 bytes of txtANSI in Base64: 7340, or 7341 for a failure such as a null
        /// text; characters outside Windows-1252 do not come back unchanged through decodeBase64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string encodeBase64(string txtANSI, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => Convert.ToBase64String(System.Text.Encoding.GetEncoding(1252).GetBytes(txtANSI)), 7340, AnsiToBase64SuccessMessage, AnsiToBase64ErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// The reverse of encodeBase64: the Base64 bytes read as Windows-1252 text, 7350, or 7351
        /// for text that is not Base64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string decodeBase64(string txtBase64, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            return RunConversion(() => System.Text.Encoding.GetEncoding(1252).GetString(GetBytesFromBase64(txtBase64)), 7350, Base64ToAnsiSuccessMessage, Base64ToAnsiErrorMessage, out cResultado, out msgResultado);
        }

        /// <summary>
        /// Runs the certificate lookup and returns its code; on success Nome comes back as the
        /// chosen certificate's full subject, which matches that subject again when passed in
        /// later. An empty Nome opens the selection dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PegaNomeCertificado(ref string Nome, out string MsgResultado)
        {
            MsgResultado = "";
            X509Certificate2 X509Cert;
            return SelectCertificateByName(ref Nome, out MsgResultado, out X509Cert);
        }

        /// <summary>
        /// Looks in the current user's personal store among certificates whose validity period
        /// includes now, by dialog when name is empty or by the first subject containing name
        /// otherwise. Returns 0 with certificate set and name replaced by its subject, 5404 when
        /// the dialog closes without a choice, 5405 when no subject matches. certificate must come
        /// in null, because the not-found test reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int FindCertificate(ref string name, out string message, ref X509Certificate2 certificate)
        {
            message = null;
            X509Store store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                X509Certificate2Collection validos = store.Certificates.Find(X509FindType.FindByTimeValid, DateTime.Now, false);
                if (String.IsNullOrEmpty(name))
                {
                    // Windows' own dialog; under Mono it throws NotImplementedException.
                    X509Certificate2Collection escolhidos = X509Certificate2UI.SelectFromCollection(validos, null, null, X509SelectionFlag.SingleSelection);
                    if (escolhidos.Count == 0)
                    {
                        message = NoCertificateSelectedErrorMessage;
                        return 5404;
                    }
                    certificate = escolhidos[0];
                    message = String.Format(CertificateDialogSelectedMessage, certificate.GetNameInfo(X509NameType.SimpleName, false));
                }
                else
                {
                    // Any part of the subject, in any case, is enough.
                    foreach (X509Certificate2 candidato in validos)
                    {
                        if (candidato.Subject.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            certificate = candidato;
                            break;
                        }
                    }
                    if (certificate == null)
                    {
                        message = String.Format(NoValidCertificateErrorMessage, name);
                        return 5405;
                    }
                    message = CertificateSelectedMessage;
                }
                name = certificate.Subject;
                return 0;
            }
            finally
            {
                store.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PegaDadosCertificado(ref string Nome, out string MsgResultado, out string Titular, out string CNPJ, out string NroSerie, out string Emissor, out string InicioValidade, out string FimValidade)
        {
            MsgResultado = "";
            Titular = "";
            CNPJ = "";
            NroSerie = "";
            Emissor = "";
            InicioValidade = "";
            FimValidade = "";
            X509Certificate2 X509Cert;
            int retorno = SelectCertificateByName(ref Nome, out MsgResultado, out X509Cert);

            if (retorno == 0 && X509Cert != null)
            {
                Nome = X509Cert.Subject;
                Titular = X509Cert.GetNameInfo(X509NameType.SimpleName, false);
                ExtractCertificateCnpj(X509Cert.Subject, out CNPJ);
                NroSerie = X509Cert.SerialNumber;
                Emissor = X509Cert.GetNameInfo(X509NameType.SimpleName, true);
                InicioValidade = X509Cert.GetEffectiveDateString();
                FimValidade = X509Cert.GetExpirationDateString();
            }
            return retorno;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeCnpj(string cnpj)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ValidaXML(string XML, string cMunicipio, out string msgResultado, out int qtdeErros, out string erroXML)
        {
            msgResultado = null;
            qtdeErros = 0;
            erroXML = null;
            int codigo = CheckMunicipio(cMunicipio, out msgResultado);
            if (codigo != 0)
                return codigo;
            // UTF-32 before UTF-16: EncodingMarkerFour holds EncodingMarkerTwo, UTF-32 LE holds EncodingMarkerThree.
            string[] marcas = { EncodingMarkerFour, EncodingMarkerThree + "\0\0", EncodingMarkerOne, EncodingMarkerTwo, EncodingMarkerThree };
            string[] mensagens = { Utf32BeDeclarationErrorMessage, Utf32LeDeclarationErrorMessage, Utf8DeclarationErrorMessage, Utf16BeDeclarationErrorMessage, Utf16LeDeclarationErrorMessage };
            for (int i = 0; i < marcas.Length; i++)
            {
                if (XML != null && XML.StartsWith(marcas[i], StringComparison.Ordinal))
                {
                    msgResultado = mensagens[i];
                    return Int32.Parse(mensagens[i].Substring(0, 4));
                }
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(XML);
            }
            catch (Exception ex)
            {
                msgResultado = String.Format(MalformedXmlErrorMessage, ex.Message);
                return 5503;
            }
            // Any valid municipality may send ABRASF 1.0 or 2.0: the root namespace picks the schema.
            string ns = doc.DocumentElement.NamespaceURI;
            string schema = ns == NamespaceAbrasf1 ? "nfse_v1.xsd" : ns == NamespaceAbrasf2 ? "nfse_v2.xsd" : null;
            if (schema == null)
            {
                msgResultado = String.Format(MunicipioSchemaUnsupportedErrorMessage, cMunicipio);
                return 5502;
            }
            // CodeBase, not Location: a shadow-copied DLL (test runners, web hosts) is loaded away from its schemas.
            string pasta = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath), "schemas");
            foreach (string arquivo in new string[] { schema, "tipos.xsd", "xmldsig.xsd" })
            {
                if (!File.Exists(Path.Combine(pasta, arquivo)))
                {
                    msgResultado = String.Format(SchemaFileNotFoundErrorMessage, arquivo, pasta);
                    return 5504;
                }
            }
            qtdeErros = ValidateWithSchema(new StringReader(XML), Path.Combine(pasta, schema), out erroXML);
            if (qtdeErros == 0)
            {
                msgResultado = XmlValidMessage;
                return 5501;
            }
            // Each RPS without its Signature gives one error: a single error with a single unsigned RPS is that one.
            if (qtdeErros == 1 && doc.SelectNodes("//*[local-name()='Rps'][not(*[local-name()='Signature'])]/*[starts-with(local-name(),'Inf')]").Count == 1)
            {
                msgResultado = String.Format(RpsWithoutSignatureWarningMessage, erroXML.Trim());
                return 5506;
            }
            msgResultado = SchemaSpecErrorMessage;
            return 5505;
        }

        /// <summary>Returns the number of errors; errors lists them, one "line: text" a line.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ValidateWithSchema(StringReader reader, string schemaFile, out string errors)
        {
            errors = null;
            validationErrorCount = 0;
            validationErrorText = "";
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas.XmlResolver = new XmlUrlResolver();
                settings.Schemas.Add(null, schemaFile);
                settings.ValidationEventHandler += OnValidationEvent;
                using (XmlReader leitor = XmlReader.Create(reader, settings))
                {
                    while (leitor.Read())
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                validationErrorCount++;
                validationErrorText += ex.Message + Environment.NewLine;
            }
            errors = validationErrorText;
            return validationErrorCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValidationEvent(object sender, ValidationEventArgs args)
        {
            validationErrorCount++;
            validationErrorText += String.Format("{0}: {1}", args.Exception.LineNumber, args.Message) + Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EnviaLoteRPS(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                     string versao, ref string msgDados,
                     out int cResultado, out string msgResultado, string CNPJPrestador,
                     out string numeroLote, out string dataRecebimento,
                     out string protocolo, out string listaMensagemRetorno, string proxy,
                     string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            numeroLote = null;
            dataRecebimento = null;
            protocolo = null;
            listaMensagemRetorno = null;
            string resposta = null;
            cResultado = CheckWsCall(tipoAmbiente, licenca, CNPJPrestador, cMunicipio, "RecepcionarLoteRps", out msgResultado);
            if (cResultado == 0)
                cResultado = CallWebService(cMunicipio, tipoAmbiente, "RecepcionarLoteRps", nomeCertificado, BuildCabecalho("RecepcionarLoteRps", versao, out _), msgDados, proxy, usuario, senha, out resposta, out _, out _, out msgResultado);
            if (cResultado == 5000)
            {
                numeroLote = GetNodeValue(resposta, "NumeroLote");
                dataRecebimento = GetNodeValue(resposta, "DataRecebimento");
                protocolo = GetNodeValue(resposta, "Protocolo");
                ParseNfseRetorno(resposta, "CompNfse", out _, out _, out _, out listaMensagemRetorno, out _);
            }
            return resposta;
        }

        /// <summary>
        /// The checks of every web-service call, in order: tipoAmbiente 5201, the licence in production,
        /// CNPJPrestador 5605/5606 (509 passes CNPJConsulente, checked as its 5609/5610), the caller's own
        /// check (codigoParametro with msgParametro), cMunicipio, the entry of service (GetMunicipioWsUrl).
        /// Returns 0 or the code, with its message.
        /// </summary>
        private static int CheckWsCall(int tipoAmbiente, string licenca, string CNPJPrestador, string cMunicipio, string service, out string msgResultado, int codigoParametro = 0, string msgParametro = null)
        {
            msgResultado = String.Format(EnvironmentTypeErrorMessage, tipoAmbiente);
            if (tipoAmbiente != 1 && tipoAmbiente != 2)
                return 5201;
            int codigo = tipoAmbiente == 1 ? CheckLicense(CNPJPrestador, licenca, out msgResultado) : 0;
            if (codigo != 0)
                return codigo;
            msgResultado = String.IsNullOrEmpty(CNPJPrestador) ? PrestadorCnpjMissingErrorMessage : String.Format(PrestadorCnpjInvalidErrorMessage, CNPJPrestador);
            if (!IsValidCnpj(CNPJPrestador) && codigoParametro != 5609 && codigoParametro != 5610)
                return String.IsNullOrEmpty(CNPJPrestador) ? 5605 : 5606;
            msgResultado = msgParametro;
            if (codigoParametro != 0 || (codigoParametro = CheckMunicipio(cMunicipio, out msgResultado)) != 0)
                return codigoParametro;
            return GetMunicipioWsUrl(cMunicipio, tipoAmbiente, service, out _, out _, out _, out msgResultado, out _);
        }

        /// <summary>
        /// The ABRASF header of service's layout: 1.0 for the calls of wsNFSe.xml, 2.0 for a service
        /// ending in "_v2" (wsNFSe_v2.xml), with versao as versaoDados; ns is that layout's namespace.
        /// </summary>
        private static string BuildCabecalho(string service, string versao, out string ns)
        {
            bool v2 = service.EndsWith("_v2");
            ns = v2 ? NamespaceAbrasf2 : NamespaceAbrasf1;
            return String.Format("<cabecalho versao=\"{0}\" xmlns=\"{1}\"><versaoDados>{2}</versaoDados></cabecalho>", v2 ? "2.02" : "1", ns, EscapeXmlText(versao));
        }

        /// <summary>
        /// The one way every web-service member sends: the entry of service (from wsNFSe_v2.xml when it
        /// ends in "_v2") gives url, time-out and the namespace that picks WSCarioca.Nfse,
        /// WSCuritiba.nfse.RecepcionarXml, the e-nfs proxy or the plain SOAP 1.1/1.2 envelope. 5000 with
        /// the reply XML (and the plain envelopes sent and received); 5015 past the time-out, 5018 no
        /// reply, 5017 a reply that is no XML, or the code of the failure.
        /// </summary>
        private static int CallWebService(string cMunicipio, int tipoAmbiente, string service, string nomeCertificado, string cabecalho, string dados, string proxy, string usuario, string senha, out string reply, out string soapTx, out string soapRx, out string msgResultado)
        {
            string url, action, ns, msg, tx = null, rx = null, resposta = null;
            bool soap12;
            long timeout;
            reply = soapTx = soapRx = null;
            int codigo = GetMunicipioWsUrl(cMunicipio, tipoAmbiente, service, out url, out action, out ns, out msgResultado, out soap12);
            if (codigo != 0)
                return codigo;
            TryGetTimeoutValue(tipoAmbiente, cMunicipio, service, out msg, out timeout);
            string operacao = service.Replace("_v2", "");
            Task<int> chamada = Task.Run(() =>
            {
                try
                {
                    SoapHttpClientProtocol ws = null;
                    switch (ns)
                    {
                        case "http://notacarioca.rio.gov.br/": ws = new WSCarioca.Nfse(); break;
                        case "http://www.e-governeapps2.com.br/": ws = new WSCuritiba.nfse(); break;
                        case "http://www.e-nfs.com.br": ws = new WSAbacoConsultaSitucaoLote.ConsultarSituacaoLoteRps(); break;
                    }
                    if (ws == null)
                    {
                        tx = String.Format("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"{0}\"><soap:Body><{1} xmlns=\"{2}\"><nfseCabecMsg>{3}</nfseCabecMsg><nfseDadosMsg>{4}</nfseDadosMsg></{1}></soap:Body></soap:Envelope>",
                            soap12 ? "http://www.w3.org/2003/05/soap-envelope" : "http://schemas.xmlsoap.org/soap/envelope/", operacao, ns, EscapeXmlText(cabecalho), EscapeXmlText(dados));
                        int c;
                        rx = CallServiceWithCertificate(url, action, tx, nomeCertificado, proxy, usuario, senha, out c, out msg);
                        XmlNode saida = FindNode(ExtractSoapBody(rx), "/*/*");
                        resposta = saida == null ? null : saida.InnerText;
                        return c;
                    }
                    X509Certificate2 cert;
                    IWebProxy webProxy;
                    ICredentials cred;
                    int t = GetTransport(nomeCertificado, proxy, usuario, senha, out cert, out webProxy, out cred, out msg);
                    if (t != 0)
                        return t;
                    ws.Url = url;
                    ws.Credentials = cred;
                    if (webProxy != null)
                        ws.Proxy = webProxy;
                    if (cert != null)
                        ws.ClientCertificates.Add(cert);
                    resposta = ws is WSCarioca.Nfse ? (string)ws.GetType().GetMethod(operacao).Invoke(ws, new object[] { dados })
                        : ws is WSCuritiba.nfse ? ((WSCuritiba.nfse)ws).RecepcionarXml(operacao, dados)
                        : ((WSAbacoConsultaSitucaoLote.ConsultarSituacaoLoteRps)ws).Execute(cabecalho, dados);
                    return 5000;
                }
                catch (Exception ex)
                {
                    return MapWebError(ex, timeout, out msg);
                }
            });
            if (!chamada.Wait((int)timeout))
            {
                msgResultado = String.Format(WsTimeoutLimitErrorMessage, timeout, url);
                return 5015;
            }
            codigo = chamada.Result;
            soapTx = tx;
            soapRx = rx;
            reply = resposta;
            msgResultado = msg;
            if (codigo != 5000)
                return codigo;
            if (resposta == null)
            {
                msgResultado = String.Format(WsNoStandardReplyErrorMessage, rx);
                return 5018;
            }
            if (FindNode(resposta, "/*") == null)
            {
                msgResultado = String.Format(WsReturnXmlErrorMessage, resposta);
                return 5017;
            }
            msgResultado = WsCallSucceededMessage;
            return 5000;
        }

        /// <summary>
        /// The first node of xpath in xml; null when there is none or xml is no XML.
        /// </summary>
        private static XmlNode FindNode(string xml, string xpath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                return doc.SelectSingleNode(xpath);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The certificate named by nomeCertificado (when found), the proxy at the address proxy and the
        /// credentials of the service and proxy: usuario with senha, or usuario as CPF|number|password
        /// (5409), CNPJ|number|password (5410) or CNPJ|number|password|certificate (5411) when so given.
        /// </summary>
        private static int GetTransport(string nomeCertificado, string proxy, string usuario, string senha, out X509Certificate2 cert, out IWebProxy webProxy, out ICredentials cred, out string msg)
        {
            string[] campos = (usuario ?? "").Split('|');
            cert = null;
            webProxy = null;
            cred = null;
            msg = null;
            if (campos.Length > 1)
            {
                int codigo = campos[0] == "CPF" ? 5409 : campos.Length == 4 ? 5411 : 5410;
                if (campos.Length != (codigo == 5411 ? 4 : 3) || Array.IndexOf(campos, "") >= 0 || !(codigo == 5409 ? IsValidCpf(campos[1], "usuario") : campos[0] == "CNPJ" && IsValidCnpj(campos[1])))
                {
                    msg = String.Format(new string[] { CpfUserPasswordFormatErrorMessage, CnpjUserPasswordFormatErrorMessage, CnpjUserPasswordCertificateErrorMessage }[codigo - 5409], usuario);
                    return codigo;
                }
                usuario = campos[1];
                senha = campos[2];
                nomeCertificado = campos.Length == 4 ? campos[3] : nomeCertificado;
            }
            if (!String.IsNullOrEmpty(usuario))
                cred = new NetworkCredential(usuario, senha);
            if (!String.IsNullOrEmpty(proxy))
                webProxy = new WebProxy(proxy) { Credentials = cred };
            if (!String.IsNullOrEmpty(nomeCertificado))
                SelectCertificateByName(ref nomeCertificado, out msg, out cert);
            return 0;
        }

        /// <summary>
        /// The 50xx of a failed call: SOAP fault VersionMismatch 5012; HTTP 403 5001, 404 5003, 405 5004,
        /// 413 5007, 501 5009, 503 5010, other 5xx 5008; network down 5011; else the WebException status;
        /// an answer that is no SOAP 5018, a CryptographicException 5016, anything else 5014.
        /// </summary>
        private static int MapWebError(Exception ex, long timeout, out string msg)
        {
            ex = ex is System.Reflection.TargetInvocationException ? ex.InnerException : ex;
            WebException we = ex as WebException;
            HttpWebResponse http = we == null ? null : we.Response as HttpWebResponse;
            SocketException rede = we == null ? null : we.InnerException as SocketException;
            string texto = ex.Message, corpo = http == null ? null : new StreamReader(http.GetResponseStream()).ReadToEnd();
            int codigo, status = http == null ? 0 : (int)http.StatusCode;
            if (ex is SoapException)
                codigo = ((SoapException)ex).Code.Name == "VersionMismatch" ? 5012 : 5008;
            else if (GetSoapFaultCode(corpo, out codigo) == null || codigo != 5012)
            {
                int i = Array.IndexOf(new int[] { 403, 404, 405, 413, 501, 503 }, status), j = we == null ? -1 : Array.IndexOf(new WebExceptionStatus[] { WebExceptionStatus.SecureChannelFailure,
                    WebExceptionStatus.TrustFailure, WebExceptionStatus.NameResolutionFailure, WebExceptionStatus.Timeout, WebExceptionStatus.MessageLengthLimitExceeded,
                    WebExceptionStatus.ConnectFailure, WebExceptionStatus.ReceiveFailure, WebExceptionStatus.ConnectionClosed }, we.Status);
                codigo = status != 0 ? (i >= 0 ? new int[] { 5001, 5003, 5004, 5007, 5009, 5010 }[i] : status >= 500 ? 5008 : 5014)
                    : rede != null && Array.IndexOf(new SocketError[] { SocketError.NetworkDown, SocketError.NetworkUnreachable, SocketError.HostUnreachable }, rede.SocketErrorCode) >= 0 ? 5011
                    : j >= 0 ? new int[] { 5001, 5002, 5005, 5006, 5007, 5013, 5013, 5013 }[j]
                    : ex is CryptographicException ? 5016 : ex is InvalidOperationException ? 5018 : 5014;
            }
            texto = ExtractSoapFault(corpo) ?? texto;
            string[] textos = { WsConnectionCertificateErrorMessage, WsCertificateChainErrorMessage, WsServiceNotFoundErrorMessage, WsMethodNotAllowedErrorMessage, WsUrlNotFoundErrorMessage, WsTimeoutErrorMessage, WsMessageTooLargeErrorMessage, WsServerProblemErrorMessage, WsServiceNotImplementedErrorMessage, WsServiceUnavailableErrorMessage, WsNetworkUnavailableErrorMessage, WsSoapVersionErrorMessage, WsNoResponseErrorMessage, WsUnknownFailureErrorMessage };
            msg = String.Format(codigo == 5016 ? WsCryptoLibraryErrorMessage : codigo == 5018 ? WsNoStandardReplyErrorMessage : textos[codigo - 5001], texto, timeout);
            return codigo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaSituacaoLoteRPS(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string protocolo, out string numeroLote, out string situacao,
                        out string listaMensagemRetorno, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            numeroLote = null;
            situacao = null;
            listaMensagemRetorno = null;
            string corpo = String.Format("<Prestador>{0}</Prestador><Protocolo>{1}</Protocolo>", IdentificacaoPrestadorV1(CNPJPrestador, IMPrestador), EscapeXmlText(protocolo));
            string resposta = CallServiceV1("ConsultarSituacaoLoteRps", "ConsultarSituacaoLoteRpsEnvio", corpo, null, cMunicipio, nomeCertificado, tipoAmbiente, versao, ref msgDados, out cResultado, out msgResultado, CNPJPrestador, out listaMensagemRetorno, proxy, usuario, senha, licenca);
            if (cResultado == 5000)
            {
                numeroLote = GetNodeValue(resposta, "NumeroLote");
                situacao = GetNodeValue(resposta, "Situacao");
            }
            return resposta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSeRPS(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string numeroRPS, string serieRPS, string tipoRPS,
                        out string listaMensagemRetorno, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            listaMensagemRetorno = null;
            string corpo = String.Format("<IdentificacaoRps><Numero>{0}</Numero><Serie>{1}</Serie><Tipo>{2}</Tipo></IdentificacaoRps><Prestador>{3}</Prestador>",
                EscapeXmlText(numeroRPS), EscapeXmlText(serieRPS), EscapeXmlText(tipoRPS), IdentificacaoPrestadorV1(CNPJPrestador, IMPrestador));
            return CallServiceV1("ConsultarNfsePorRps", "ConsultarNfseRpsEnvio", corpo, null, cMunicipio, nomeCertificado, tipoAmbiente, versao, ref msgDados, out cResultado, out msgResultado, CNPJPrestador, out listaMensagemRetorno, proxy, usuario, senha, licenca);
        }

        /// <summary>
        /// The Prestador's Cnpj and InscricaoMunicipal (when given) as the ABRASF 1.0 requests carry them.
        /// </summary>
        private static string IdentificacaoPrestadorV1(string cnpj, string inscricaoMunicipal)
        {
            return "<Cnpj>" + EscapeXmlText(cnpj) + "</Cnpj>" + BuildInscricaoTag("InscricaoMunicipal", inscricaoMunicipal ?? "");
        }

        /// <summary>
        /// The v1 calls that build their request: CheckWsCall (with the member's own codigo and msg), then
        /// msgDados as the root envio in the ABRASF 1.0 namespace around corpo, its element assinar (when
        /// given) signed with nomeCertificado, the call of service and listaMensagemRetorno from the reply.
        /// Returns the reply XML.
        /// </summary>
        private string CallServiceV1(string service, string envio, string corpo, string assinar, string cMunicipio, string nomeCertificado, int tipoAmbiente, string versao, ref string msgDados,
            out int cResultado, out string msgResultado, string CNPJPrestador, out string listaMensagemRetorno, string proxy, string usuario, string senha, string licenca, int codigoParametro = 0, string msgParametro = null)
        {
            string ns, resposta = null, cabecalho = BuildCabecalho(service, versao, out ns);
            listaMensagemRetorno = null;
            cResultado = CheckWsCall(tipoAmbiente, licenca, CNPJPrestador, cMunicipio, service, out msgResultado, codigoParametro, msgParametro);
            if (cResultado != 0)
                return null;
            msgDados = String.Format("<{0} xmlns=\"{1}\">{2}</{0}>", envio, ns, corpo);
            string dados = assinar == null ? msgDados : Assinar(msgDados, assinar, "Id", nomeCertificado, out cResultado, out msgResultado);
            if (dados == null)
                return null;
            msgDados = dados;
            cResultado = CallWebService(cMunicipio, tipoAmbiente, service, nomeCertificado, cabecalho, msgDados, proxy, usuario, senha, out resposta, out _, out _, out msgResultado);
            if (cResultado == 5000)
                ParseNfseRetorno(resposta, "CompNfse", out _, out _, out _, out listaMensagemRetorno, out _);
            return resposta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaLoteRPS(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string protocolo,
                        out string listaMensagemRetorno, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            listaMensagemRetorno = null;
            string corpo = String.Format("<Prestador>{0}</Prestador><Protocolo>{1}</Protocolo>", IdentificacaoPrestadorV1(CNPJPrestador, IMPrestador), EscapeXmlText(protocolo));
            return CallServiceV1("ConsultarLoteRps", "ConsultarLoteRpsEnvio", corpo, null, cMunicipio, nomeCertificado, tipoAmbiente, versao, ref msgDados, out cResultado, out msgResultado, CNPJPrestador, out listaMensagemRetorno, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSe(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string NumeroNfse, string DataInicial, string DataFinal,
                        string CNPJTomador, string CPFTomador, string IMTomador,
                        string RSIntermediario, string CNPJIntermediario, string CPFIntermediario, string IMIntermediario,
                        out string listaMensagemRetorno, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            listaMensagemRetorno = null;
            // Only the filters that are given, each group only when something of it is.
            string periodo = BuildDescricaoTag(false, "DataInicial", DataInicial ?? "", null) + BuildDescricaoTag(false, "DataFinal", DataFinal ?? "", null),
                tomador = BuildIdentificacaoTag(CNPJTomador, CPFTomador, IMTomador),
                intermediario = BuildDescricaoTag(false, "RazaoSocial", RSIntermediario ?? "", null) + BuildIdentificacaoTag(CNPJIntermediario, CPFIntermediario, IMIntermediario);
            string corpo = "<Prestador>" + IdentificacaoPrestadorV1(CNPJPrestador, IMPrestador) + "</Prestador>" + BuildDescricaoTag(false, "NumeroNfse", NumeroNfse ?? "", null)
                + BuildValueTag(false, "PeriodoEmissao", periodo, periodo, null) + BuildValueTag(false, "Tomador", tomador, tomador, null) + BuildValueTag(false, "IntermediarioServico", intermediario, intermediario, null);
            return CallServiceV1("ConsultarNfse", "ConsultarNfseEnvio", corpo, null, cMunicipio, nomeCertificado, tipoAmbiente, versao, ref msgDados, out cResultado, out msgResultado, CNPJPrestador, out listaMensagemRetorno, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CancelaNFSe(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string numeroNFSe, string codigoMunicipio,
                        string codigoCancelamento, string motivoCancelamento, out string sucesso,
                        out string dataHoraCancelamento, out string listaMensagemRetorno, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            sucesso = null;
            dataHoraCancelamento = null;
            listaMensagemRetorno = null;
            int codigo = String.IsNullOrEmpty(numeroNFSe) ? 5615 : String.IsNullOrEmpty(codigoMunicipio) ? 5616 : 0;
            string numero = EscapeXmlText(numeroNFSe), corpo = String.Format("<Pedido><InfPedidoCancelamento Id=\"C{4}\"><IdentificacaoNfse><Numero>{0}</Numero>{1}<CodigoMunicipio>{2}</CodigoMunicipio></IdentificacaoNfse>" +
                "<CodigoCancelamento>{3}</CodigoCancelamento></InfPedidoCancelamento></Pedido>", numero, IdentificacaoPrestadorV1(CNPJPrestador, IMPrestador), EscapeXmlText(codigoMunicipio), EscapeXmlText(codigoCancelamento), EscapeXmlAttribute(numeroNFSe));
            string resposta = CallServiceV1("CancelarNfse", "CancelarNfseEnvio", corpo, "InfPedidoCancelamento", cMunicipio, nomeCertificado, tipoAmbiente, versao, ref msgDados, out cResultado, out msgResultado,
                CNPJPrestador, out listaMensagemRetorno, proxy, usuario, senha, licenca, codigo, codigo == 5615 ? CancelNumberMissingErrorMessage : CodigoMunicipioMissingErrorMessage);
            if (cResultado == 5000)
            {
                sucesso = GetNodeValue(resposta, "Sucesso");
                dataHoraCancelamento = GetNodeValue(resposta, "DataHora");
            }
            return resposta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ExtraiNFSe(string XML, out int cResultado, out int qtdeNFSe, out string msgResultado)
        {
            cResultado = 0;
            qtdeNFSe = 0;
            msgResultado = null;
            string nfse;
            cResultado = ParseNfseCount(XML, out qtdeNFSe, out nfse, out msgResultado);
            return nfse;
        }

        /// <summary>
        /// Each CompNfse element of the reply, in any namespace, as its own XML, concatenated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractNfseXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            System.Text.StringBuilder nfse = new System.Text.StringBuilder();
            foreach (XmlNode node in doc.SelectNodes("//*[local-name()='CompNfse']"))
            {
                nfse.Append(node.OuterXml);
            }
            return nfse.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Converte_Remove_Acentuacao(string strToCleanUp)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string txt2Base64(string txt)
        {
            return encodeBase64(txt, out _, out _);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Base642txt(string Base64)
        {
            return decodeBase64(Base64, out _, out _);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string geraLoteRPS(string LoteRPSTXT, string nroLote, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros,
            string licenca)
        {
            resultado = 0;
            msgResultado = null;
            erros = null;
            return GeraLoteRps(null, LoteRPSTXT, nroLote, nomeCertificado, cMunicipio, out resultado, out msgResultado, out erros, licenca);
        }

        /// <summary>
        /// The run of geraLoteRPS (envio null) and geraLoteRPS_v2 (envio its ABRASF 2.0 message): the
        /// TXT, the licence and the signed message of SignLoteRps; resultado from LoteResultado.
        /// </summary>
        private string GeraLoteRps(string envio, string LoteRPSTXT, string nroLote, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros, string licenca)
        {
            msgResultado = null;
            erros = null;
            string lote = null;
            int codigo;
            try
            {
                string cnpj, rps;
                codigo = envio == null ? PrepareLoteRps(LoteRPSTXT, nroLote, nomeCertificado, cMunicipio, out cnpj, out rps, out msgResultado, out erros)
                    : PrepareLoteRpsV2(LoteRPSTXT, nroLote, nomeCertificado, cMunicipio, out cnpj, out rps, out msgResultado, out erros);
                // No environment here: a licence that is given must belong to the batch's
                // Prestador; an empty one still gives the batch.
                if (codigo == 0 && !String.IsNullOrEmpty(licenca))
                    codigo = CheckLicense(cnpj, licenca, out msgResultado);
                if (codigo == 0)
                    lote = SignLoteRps(rps, nroLote, cnpj, nomeCertificado, envio, out codigo, out msgResultado);
            }
            catch (Exception ex)
            {
                codigo = 5807;
                msgResultado = String.Format(LoteRpsTxtReadErrorMessage, ex.Message);
            }
            resultado = LoteResultado(codigo);
            return lote;
        }

        /// <summary>
        /// Signs each RPS of listaRps on its own (the 5303 rule), puts them into the message of
        /// BuildLoteRpsXml (envio: see there) and signs its LoteRps (5811); GerarNfseEnvio holds
        /// exactly one RPS (5819) and no LoteRps. codigo is 5800 when the message is signed.
        /// </summary>
        private string SignLoteRps(string listaRps, string nroLote, string cnpj, string nomeCertificado, string envio, out int codigo, out string msgResultado)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ListaRps>" + listaRps + "</ListaRps>");
            codigo = 5819;
            msgResultado = String.Format(LoteRpsCountNotOneErrorMessage, doc.DocumentElement.ChildNodes.Count);
            if (envio == "GerarNfseEnvio" && doc.DocumentElement.ChildNodes.Count != 1)
                return null;
            string assinados = "";
            foreach (XmlNode rps in doc.DocumentElement.ChildNodes)
            {
                assinados += Assinar(rps.OuterXml, envio == null ? "InfRps" : "InfDeclaracaoPrestacaoServico", "Id", nomeCertificado, out codigo, out msgResultado);
                if (codigo != 5300)
                    return null;
            }
            XmlElement im = ((XmlElement)doc.GetElementsByTagName("Prestador")[0])["InscricaoMunicipal"];
            string lote = BuildLoteRpsXml(nroLote, cnpj, im == null ? "" : im.InnerText, assinados, envio);
            if (envio != "GerarNfseEnvio")
                lote = Assinar(lote, "LoteRps", "Id", nomeCertificado, out codigo, out msgResultado);
            codigo = codigo == 5300 ? 5800 : 5811;
            msgResultado = codigo == 5800 ? LoteGeneratedMessage : LoteSignatureFailedErrorMessage;
            return codigo == 5800 ? lote : null;
        }

        /// <summary>
        /// resultado of the geraLoteRPS family for a code: 0 for 5800, 3 for an error in the TXT
        /// (5612-5614, 5805-5809, 5819), 2 for the method's other errors.
        /// </summary>
        private static int LoteResultado(int codigo)
        {
            if (codigo == 5800)
                return 0;
            return (codigo >= 5612 && codigo <= 5614) || (codigo >= 5805 && codigo <= 5809) || codigo == 5819 ? 3 : 2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int PrepareLoteRps(string loteRpsTxt, string nroLote, string nomeCertificado, string cMunicipio, out string cnpj, out string rps, out string msgResultado, out string erros)
        {
            cnpj = null;
            rps = null;
            msgResultado = null;
            erros = null;
            return PrepareLoteRpsLayout(LayoutRpsAbrasf1, "<Rps xmlns=\"" + NamespaceAbrasf1 + "\"><InfRps Id=\"rps{0}\">{1}</InfRps></Rps>",
                loteRpsTxt, nroLote, nomeCertificado, cMunicipio, out cnpj, out rps, out msgResultado, out erros);
        }

        /// <summary>
        /// PrepareLoteRps and PrepareLoteRpsV2 with the field table of their layout (formato: see
        /// BuildRpsList): the parameters, the RPS of the TXT and their Prestador; cnpj is its Cnpj.
        /// </summary>
        private static int PrepareLoteRpsLayout(string[] layout, string formato, string loteRpsTxt, string nroLote, string nomeCertificado, string cMunicipio,
            out string cnpj, out string rps, out string msgResultado, out string erros)
        {
            cnpj = null;
            rps = null;
            erros = null;
            ArrayList lista = null;
            int codigo = CheckLoteRpsParams(loteRpsTxt, nroLote, nomeCertificado, cMunicipio, 5815, out msgResultado);
            if (codigo == 0)
                codigo = FillNamesList(loteRpsTxt, ref lista, out msgResultado, out erros);
            if (codigo == 0 || codigo == 5805)
                codigo = BuildRpsList(lista, layout, formato, out rps, ref erros, out msgResultado);
            if (codigo != 0)
                return codigo;
            // cnpj: the Cnpj of the batch, the first RPS's Prestador.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<ListaRps>" + rps + "</ListaRps>");
            foreach (XmlElement infRps in doc.DocumentElement.ChildNodes)
            {
                string cnpjRps;
                codigo = CheckPrestadorRps(infRps, out cnpjRps, out msgResultado);
                if (codigo != 0)
                    return codigo;
                cnpj = cnpj ?? cnpjRps;
            }
            return 0;
        }

        private const string NamespaceAbrasf1 = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd";

        /// <summary>
        /// The parameter rules of the geraLoteRPS family: 5801, 5802/5803, 5804, cMunicipio (56xx)
        /// and the job that serves it (layout: 5815 ABRASF, 5816 DSF, 5817 São Paulo; another
        /// job's municipality gets that job's code, one that none serves 5810).
        /// </summary>
        private static int CheckLoteRpsParams(string loteRpsTxt, string nroLote, string nomeCertificado, string cMunicipio, int layout, out string msgResultado)
        {
            msgResultado = null;
            if (String.IsNullOrWhiteSpace(loteRpsTxt))
            {
                msgResultado = LoteRpsTxtEmptyErrorMessage;
                return 5801;
            }
            if (ParseLongValue(nroLote, out _) == null)
            {
                msgResultado = String.Format(NroLoteNotNumericErrorMessage, nroLote);
                return 5802;
            }
            msgResultado = FormatNumericRange(nroLote, "nroLote", NroLoteOutOfRangeErrorMessage, 1, 999999999999999);
            if (msgResultado != null)
                return 5803;
            if (String.IsNullOrEmpty(nomeCertificado))
            {
                msgResultado = NomeCertificadoEmptyErrorMessage;
                return 5804;
            }
            int codigo = CheckMunicipio(cMunicipio, out msgResultado);
            if (codigo != 0)
                return codigo;
            codigo = LoteRpsLayout(cMunicipio);
            if (codigo == layout)
                return 0;
            msgResultado = codigo == 5810 ? String.Format(LoteRpsNotCustomizedErrorMessage, cMunicipio) : new string[] { UseGeraRpsTxtErrorMessage, UseGeraRpsTxtDsfErrorMessage, UseGeraRpsTxtSpErrorMessage }[codigo - 5815];
            return codigo;
        }

        /// <summary>
        /// The code of the job that makes batches for cMunicipio: 5817 São Paulo, 5816 the DSF
        /// municipalities (DsfMunicipalities), 5815 the ABRASF ones (the AbrasfMunicipalities
        /// lists, and Rio de Janeiro and Curitiba, whose own web services the DLL calls), 5810 any
        /// other.
        /// </summary>
        private static int LoteRpsLayout(string cMunicipio)
        {
            string codigo = "[" + cMunicipio;
            if (cMunicipio == "3550308")
                return 5817;
            if (DsfMunicipalities.Contains(codigo))
                return 5816;
            return String.Concat(new string[] { AbrasfMunicipalities1, AbrasfMunicipalities2, AbrasfMunicipalities3, AbrasfMunicipalities4,
                AbrasfMunicipalities5, AbrasfMunicipalities6, AbrasfMunicipalities7, AbrasfMunicipalities8, AbrasfMunicipalities9,
                AbrasfMunicipalities10, AbrasfMunicipalities11, AbrasfMunicipalities12, AbrasfMunicipalities13, AbrasfMunicipalities14,
                AbrasfMunicipalities15, AbrasfMunicipalities16, AbrasfMunicipalities17, AbrasfMunicipalities18, AbrasfMunicipalities19,
                AbrasfMunicipalities20, AbrasfMunicipalities21, AbrasfMunicipalities22, AbrasfMunicipalities23,
                "[3304557-Rio de Janeiro/RJ][4106902-Curitiba/PR]" }).Contains(codigo) ? 5815 : 5810;
        }

        /// <summary>
        /// The ABRASF 1.0 InfRps as a field table. "Nome[=Tag] K" is a field: Nome in the TXT, Tag in
        /// the XML (Nome when left out), K its kind (see BuildLayoutTag), "!" after K when the
        /// field is required in its group. "Tag(" opens a group, "Tag?(" one that is left out with
        /// no value given, ")" closes it.
        /// </summary>
        private static readonly string[] LayoutRpsAbrasf1 = {
            "IdentificacaoRps(", "Numero N!", "Serie X!", "Tipo T!", ")",
            "DataEmissao D!", "NaturezaOperacao N!", "RegimeEspecialTributacao N", "OptanteSimplesNacional S!",
            "IncentivadorCultural S!", "Status S!",
            "RpsSubstituido?(", "RpsSubstituidoNumero=Numero N!", "RpsSubstituidoSerie=Serie X!", "RpsSubstituidoTipo=Tipo T!", ")",
            "Servico(", "Valores(", "ValorServicos V!", "ValorDeducoes V", "ValorPis V", "ValorCofins V", "ValorInss V",
            "ValorIr V", "ValorCsll V", "IssRetido S!", "ValorIss V", "ValorIssRetido V", "OutrasRetencoes V", "BaseCalculo V",
            "Aliquota A", "ValorLiquidoNfse V", "DescontoIncondicionado V", "DescontoCondicionado V", ")",
            "ItemListaServico X!", "CodigoCnae N", "CodigoTributacaoMunicipio X", "Discriminacao X!", "CodigoMunicipio C!", ")",
            "Prestador?(", "PrestadorCnpj=Cnpj X", "PrestadorInscricaoMunicipal=InscricaoMunicipal I!", ")",
            "Tomador?(", "IdentificacaoTomador?(", "CpfCnpj?(", "TomadorCpf=Cpf F", "TomadorCnpj=Cnpj J", ")",
            "TomadorInscricaoMunicipal=InscricaoMunicipal I", ")", "TomadorRazaoSocial=RazaoSocial X",
            "Endereco?(", "TomadorEndereco=Endereco X!", "TomadorNumero=Numero X!", "Complemento X", "Bairro X!",
            "TomadorCodigoMunicipio=CodigoMunicipio C!", "Uf X!", "Cep N!", ")", "Contato?(", "Telefone X", "Email X", ")", ")",
            "IntermediarioServico?(", "IntermediarioRazaoSocial=RazaoSocial X!", "CpfCnpj(", "IntermediarioCpf=Cpf F",
            "IntermediarioCnpj=Cnpj J", ")", "IntermediarioInscricaoMunicipal=InscricaoMunicipal I", ")",
            "ConstrucaoCivil?(", "CodigoObra X!", "Art X!", ")"
        };

        /// <summary>
        /// Builds each RPS that FillNamesList read, from the field table of its layout, as formato
        /// ({0} its Numero, {1} its tags). erros comes with the lines FillNamesList refused; names
        /// the table lacks join them (5805 with the list), wrong values follow them (5806).
        /// </summary>
        private static int BuildRpsList(ArrayList lista, string[] layout, string formato, out string rps, ref string erros, out string msgResultado)
        {
            rps = "";
            string errosCampos = "";
            for (int n = 0; n < lista.Count; n++)
            {
                Hashtable campos = (Hashtable)lista[n];
                string rotulo = String.Format("[RPS {0}] ", n + 1);
                string numero = (string)campos["Numero"];
                int i = 0;
                rps += String.Format(formato, numero, BuildLayoutTags(layout, ref i, campos, rotulo, ref errosCampos, out _));
                foreach (DictionaryEntry campo in campos)
                    erros += String.Format("{0}{1}={2}\r\n", rotulo, campo.Key, campo.Value);
            }
            int codigo = erros.Length > 0 ? 5805 : errosCampos.Length > 0 ? 5806 : 0;
            msgResultado = codigo == 5805 ? String.Format(LoteRpsTxtInvalidErrorMessage, erros) : codigo == 5806 ? LoteRpsTxtFormatErrorMessage : null;
            erros += errosCampos;
            return codigo;
        }

        /// <summary>
        /// The tags of layout from item i to the ")" that closes its group, taking the values out of
        /// campos; each wrong value adds its line (rotulo Nome=valor) to erros. dado: a value was
        /// given in the group.
        /// </summary>
        private static string BuildLayoutTags(string[] layout, ref int i, Hashtable campos, string rotulo, ref string erros, out bool dado)
        {
            string xml = "";
            dado = false;
            for (; i < layout.Length && layout[i] != ")"; i++)
            {
                string item = layout[i];
                string tag;
                if (item.EndsWith("("))
                {
                    string errosGrupo = "";
                    bool dadoGrupo;
                    i++;
                    tag = BuildLayoutTags(layout, ref i, campos, rotulo, ref errosGrupo, out dadoGrupo);
                    if (dadoGrupo)
                        xml += String.Format("<{0}>{1}</{0}>", item.TrimEnd('(', '?'), tag);
                    if (dadoGrupo || !item.EndsWith("?("))
                        erros += errosGrupo;
                    dado |= dadoGrupo;
                    continue;
                }
                int espaco = item.IndexOf(' ');
                string[] nomes = item.Substring(0, espaco).Split('=');
                string valor = (string)campos[nomes[0]] ?? "";
                campos.Remove(nomes[0]);
                dado |= valor.Length > 0;
                tag = BuildLayoutTag(item[espaco + 1], item.EndsWith("!"), nomes[nomes.Length - 1], nomes[0], valor, rotulo + nomes[0] + "=" + valor);
                if (tag.Length == 0 || tag[0] == '<')
                    xml += tag;
                else
                    erros += tag + "\r\n";
            }
            return xml;
        }

        /// <summary>
        /// One field through the Build*Tag helper of its kind: T Tipo of RPS (1-3), S sim/não or
        /// Status (1-2), N whole number, V value, A aliquota, D date and time, d date, C IBGE
        /// municipality code, I inscrição, J CNPJ, F CPF, X text, a digit k a code from 1 to k.
        /// Returns the tag, "" for an empty optional field, or errors for a missing or wrong value.
        /// </summary>
        private static string BuildLayoutTag(char kind, bool required, string tagName, string nome, string value, string errors)
        {
            if (Char.IsDigit(kind))
                return BuildValueTag(required, tagName, value, value.Length == 1 && value[0] >= '1' && value[0] <= kind ? value : null, errors);
            switch (kind)
            {
                case 'T':
                    return BuildTipoRpsTag(required, tagName, value, errors);
                case 'S':
                    return BuildSituacaoTag(required, tagName, value, errors);
                case 'N':
                    return BuildNumeroTag(required, tagName, value, errors);
                case 'V':
                    return BuildValorTag(required, tagName, value, errors);
                case 'A':
                    // A value that is given must be right, as a required one.
                    return BuildAliquotaTag(required || value.Length > 0, tagName, ParseDecimalValue(value), errors);
                case 'D':
                    return BuildDataTag(required, tagName, value, errors);
                case 'd':
                    string data = ParseTimestamp(value, out _);
                    return BuildValueTag(required, tagName, value, data == null ? null : data.Substring(0, 10), errors);
                case 'C':
                    return BuildCodigoTag(required, tagName, value, errors);
                case 'I':
                    return required && value.Length == 0 ? errors : BuildInscricaoTag(tagName, value);
                case 'J':
                    return BuildCnpjTag(tagName, value, nome, errors);
                case 'F':
                    return BuildCpfTag(tagName, value, nome, errors);
                default:
                    return BuildDescricaoTag(required, tagName, value, errors);
            }
        }

        /// <summary>
        /// 5612-5614: the Prestador of a generated RPS and its Cnpj, at any depth of the RPS, so
        /// that it serves every layout of the family.
        /// </summary>
        private static int CheckPrestadorRps(XmlElement rps, out string cnpj, out string msgResultado)
        {
            cnpj = null;
            msgResultado = null;
            XmlNodeList prestador = rps.GetElementsByTagName("Prestador");
            if (prestador.Count == 0)
            {
                msgResultado = PrestadorTagMissingErrorMessage;
                return 5612;
            }
            XmlNodeList tag = ((XmlElement)prestador[0]).GetElementsByTagName("Cnpj");
            if (tag.Count == 0)
            {
                msgResultado = PrestadorCnpjTagMissingErrorMessage;
                return 5613;
            }
            cnpj = tag[0].InnerText;
            if (IsValidCnpj(cnpj))
                return 0;
            msgResultado = String.Format(PrestadorCnpjTagInvalidErrorMessage, cnpj);
            return 5614;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string geraLoteRPS_v2(string tipoLote, string LoteRPSTXT, string nroLote, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros,
            string licenca)
        {
            resultado = 0;
            msgResultado = null;
            erros = null;
            int tipo = Array.IndexOf(new string[] { "G", "E", "S" }, tipoLote);
            if (tipo >= 0)
                return GeraLoteRps(new string[] { "GerarNfseEnvio", "EnviarLoteRpsEnvio", "EnviarLoteRpsSincronoEnvio" }[tipo], LoteRPSTXT, nroLote, nomeCertificado,
                    cMunicipio, out resultado, out msgResultado, out erros, licenca);
            resultado = 2;
            msgResultado = String.Format(TipoLoteInvalidErrorMessage, tipoLote);
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int PrepareLoteRpsV2(string loteRpsTxt, string nroLote, string nomeCertificado, string cMunicipio, out string cnpj, out string rps, out string msgResultado, out string erros)
        {
            cnpj = null;
            rps = null;
            msgResultado = null;
            erros = null;
            return PrepareLoteRpsLayout(LayoutRpsAbrasf2, "<Rps xmlns=\"" + NamespaceAbrasf2 + "\"><InfDeclaracaoPrestacaoServico Id=\"rps{0}\">{1}</InfDeclaracaoPrestacaoServico></Rps>",
                loteRpsTxt, nroLote, nomeCertificado, cMunicipio, out cnpj, out rps, out msgResultado, out erros);
        }

        private const string NamespaceAbrasf2 = "http://www.abrasf.org.br/nfse.xsd";

        /// <summary>
        /// The ABRASF 2.0 InfDeclaracaoPrestacaoServico as a field table (see LayoutRpsAbrasf1),
        /// with the TXT names of the 1.0 table for the same fields.
        /// </summary>
        private static readonly string[] LayoutRpsAbrasf2 = {
            "Rps(", "IdentificacaoRps(", "Numero N!", "Serie X!", "Tipo T!", ")", "DataEmissao d!", "Status S!",
            "RpsSubstituido?(", "RpsSubstituidoNumero=Numero N!", "RpsSubstituidoSerie=Serie X!", "RpsSubstituidoTipo=Tipo T!", ")", ")",
            "Competencia d!", "Servico(", "Valores(", "ValorServicos V!", "ValorDeducoes V", "ValorPis V", "ValorCofins V", "ValorInss V",
            "ValorIr V", "ValorCsll V", "OutrasRetencoes V", "ValorIss V", "Aliquota A", "DescontoIncondicionado V", "DescontoCondicionado V", ")",
            "IssRetido S!", "ResponsavelRetencao S", "ItemListaServico X!", "CodigoCnae N", "CodigoTributacaoMunicipio X", "Discriminacao X!",
            "CodigoMunicipio C!", "CodigoPais X", "ExigibilidadeISS 7!", "MunicipioIncidencia C", "NumeroProcesso X", ")",
            "Prestador?(", "CpfCnpj?(", "PrestadorCnpj=Cnpj X", ")", "PrestadorInscricaoMunicipal=InscricaoMunicipal I", ")",
            "Tomador?(", "IdentificacaoTomador?(", "CpfCnpj?(", "TomadorCpf=Cpf F", "TomadorCnpj=Cnpj J", ")",
            "TomadorInscricaoMunicipal=InscricaoMunicipal I", ")", "TomadorRazaoSocial=RazaoSocial X",
            "Endereco?(", "TomadorEndereco=Endereco X", "TomadorNumero=Numero X", "Complemento X", "Bairro X",
            "TomadorCodigoMunicipio=CodigoMunicipio C", "Uf X", "Cep N", ")", "Contato?(", "Telefone X", "Email X", ")", ")",
            "Intermediario?(", "IdentificacaoIntermediario(", "CpfCnpj?(", "IntermediarioCpf=Cpf F", "IntermediarioCnpj=Cnpj J", ")",
            "IntermediarioInscricaoMunicipal=InscricaoMunicipal I", ")", "IntermediarioRazaoSocial=RazaoSocial X!", ")",
            "ConstrucaoCivil?(", "CodigoObra X", "Art X!", ")", "RegimeEspecialTributacao 6", "OptanteSimplesNacional S!", "IncentivoFiscal S!"
        };

        /// <summary>
        /// envio null: the ABRASF 1.0 EnviarLoteRpsEnvio; else the ABRASF 2.02 message of that name
        /// (CpfCnpj, versao, InscricaoMunicipal only when given), GerarNfseEnvio with the Rps alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildLoteRpsXml(string nroLote, string cnpj, string inscricaoMunicipal, string listaRps, string envio = null)
        {
            if (envio == "GerarNfseEnvio")
                return String.Format("<{0} xmlns=\"{1}\">{2}</{0}>", envio, NamespaceAbrasf2, listaRps);
            int quantidade = listaRps.Split(new string[] { envio == null ? "<InfRps " : "<InfDeclaracaoPrestacaoServico " }, StringSplitOptions.None).Length - 1;
            string im = envio != null && inscricaoMunicipal.Length == 0 ? "" : "<InscricaoMunicipal>" + EscapeXmlText(inscricaoMunicipal) + "</InscricaoMunicipal>";
            return String.Format("<{6} xmlns=\"{0}\"><LoteRps Id=\"lote{1}\"{7}><NumeroLote>{1}</NumeroLote>{2}" +
                "{3}<QuantidadeRps>{4}</QuantidadeRps><ListaRps>{5}</ListaRps></LoteRps></{6}>",
                envio == null ? NamespaceAbrasf1 : NamespaceAbrasf2, nroLote, envio == null ? "<Cnpj>" + cnpj + "</Cnpj>" : "<CpfCnpj><Cnpj>" + cnpj + "</Cnpj></CpfCnpj>",
                im, quantidade, listaRps, envio ?? "EnviarLoteRpsEnvio", envio == null ? "" : " versao=\"2.02\"");
        }

        /// <summary>
        /// Reads an ABRASF reply: quantidade elements tagName, the Numero and CodigoVerificacao of
        /// the first, and the ListaMensagemRetorno as mensagens. 5017 when xml is no XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseNfseRetorno(string xml, string tagName, out string numero, out string codigoVerificacao, out int quantidade, out string mensagens, out string erro)
        {
            numero = null;
            codigoVerificacao = null;
            quantidade = 0;
            mensagens = null;
            erro = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlNodeList nfse = doc.SelectNodes("//*[local-name()='" + tagName + "']");
                quantidade = nfse.Count;
                if (quantidade > 0)
                {
                    numero = GetNodeValue(nfse[0].OuterXml, "Numero");
                    codigoVerificacao = GetNodeValue(nfse[0].OuterXml, "CodigoVerificacao");
                }
                // One line per MensagemRetorno: "Codigo - Mensagem - Correcao", lines joined by CR LF.
                foreach (XmlNode mensagem in doc.SelectNodes("//*[local-name()='ListaMensagemRetorno']/*"))
                {
                    string linha = null;
                    foreach (string campo in new string[] { "Codigo", "Mensagem", "Correcao" })
                    {
                        XmlNode valor = mensagem.SelectSingleNode("*[local-name()='" + campo + "']");
                        linha = (linha == null ? "" : linha + " - ") + (valor == null ? "" : valor.InnerText);
                    }
                    mensagens = mensagens == null ? linha : mensagens + "\r\n" + linha;
                }
            }
            catch (Exception ex)
            {
                erro = String.Format(WsReturnXmlErrorMessage, ex.Message);
                return 5017;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GerarNFSe(string cMunicipio, string nomeCertificado, int tipoAmbiente, out string msgCabec, ref string msgDados, out string msgRetWS, out string msgResultado, string proxy, string usuario, string senha, string licenca)
        {
            msgCabec = null;
            msgRetWS = null;
            msgResultado = null;
            // msgDados first: its Prestador Cnpj is the CNPJ that the licence and CheckWsCall check.
            string cnpj = null;
            int codigo;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(msgDados);
                codigo = CheckPrestadorRps(doc.DocumentElement, out cnpj, out msgResultado);
            }
            catch (Exception ex)
            {
                msgResultado = String.Format(GeraRpsXmlErrorMessage, ex.Message);
                return 5611;
            }
            if (codigo == 0)
                codigo = CheckWsCall(tipoAmbiente, licenca, cnpj, cMunicipio, "GerarNfse", out msgResultado);
            if (codigo != 0)
                return codigo;
            msgCabec = BuildCabecalho("GerarNfse", "1", out _);
            return CallWebService(cMunicipio, tipoAmbiente, "GerarNfse", nomeCertificado, msgCabec, msgDados, proxy, usuario, senha, out msgRetWS, out _, out _, out msgResultado);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string geraLoteRPSSP(string LoteRPSTXT, string nroLote, string CNPJRemetente, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros,
            string licenca)
        {
            resultado = 0;
            msgResultado = null;
            erros = null;
            return GeraLoteRemetente(5817, LoteRPSTXT, nroLote, CNPJRemetente, null, nomeCertificado, cMunicipio, out resultado, out msgResultado, out erros, licenca);
        }

        /// <summary>
        /// The batch of geraLoteRPSSP (layout 5817) and geraLoteRPSDSF (5816): the checks of
        /// geraLoteRPS, CNPJRemetente (5812/5813) and, for DSF, razaoSocial (5814). Neither layout's RPS
        /// holds a Prestador Cnpj, so a licence that is given must belong to CNPJRemetente.
        /// </summary>
        private string GeraLoteRemetente(int layout, string txt, string nroLote, string cnpj, string razaoSocial, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros, string licenca)
        {
            erros = null;
            string lote = null;
            int codigo;
            try
            {
                ArrayList lista = null;
                string rps = null;
                codigo = CheckLoteRpsParams(txt, nroLote, nomeCertificado, cMunicipio, layout, out msgResultado);
                if (codigo == 0)
                    codigo = String.IsNullOrEmpty(cnpj) ? 5812 : !IsValidCnpj(cnpj) ? 5813 : layout == 5816 && String.IsNullOrWhiteSpace(razaoSocial) ? 5814 : 0;
                if (codigo >= 5812 && codigo <= 5814)
                    msgResultado = String.Format(new string[] { CnpjRemetenteEmptyErrorMessage, CnpjRemetenteInvalidErrorMessage, RazaoSocialRemetenteEmptyErrorMessage }[codigo - 5812], cnpj);
                if (codigo == 0 && !String.IsNullOrEmpty(licenca))
                    codigo = CheckLicense(cnpj, licenca, out msgResultado);
                if (codigo == 0)
                    codigo = FillNamesList(txt, ref lista, out msgResultado, out erros);
                if (codigo == 0 || codigo == 5805)
                    codigo = BuildRpsList(lista, layout == 5816 ? LayoutRpsDsf : LayoutRpsSp, "<RPS>{1}</RPS>", out rps, ref erros, out msgResultado);
                if (codigo == 0)
                    lote = SignLoteRemetente(layout == 5816, rps, nroLote, cnpj, razaoSocial, cMunicipio, nomeCertificado, out codigo, out msgResultado);
            }
            catch (Exception ex)
            {
                codigo = 5807;
                msgResultado = String.Format(LoteRpsTxtReadErrorMessage, ex.Message);
            }
            resultado = LoteResultado(codigo);
            return lote;
        }

        /// <summary>
        /// The RPS of São Paulo's PedidoEnvioLoteRPS as a field table (see LayoutRpsAbrasf1), Assinatura
        /// left out: SignLoteRemetente puts it in.
        /// </summary>
        private static readonly string[] LayoutRpsSp = {
            "ChaveRPS(", "InscricaoPrestador N!", "SerieRPS X", "NumeroRPS N!", ")", "TipoRPS X!", "DataEmissao D!", "StatusRPS X!",
            "TributacaoRPS X!", "ValorServicos V!", "ValorDeducoes V!", "ValorPIS V", "ValorCOFINS V", "ValorINSS V", "ValorIR V",
            "ValorCSLL V", "CodigoServico N!", "AliquotaServicos A!", "ISSRetido X!", "CPFCNPJTomador?(", "CPF F", "CNPJ J", ")",
            "InscricaoMunicipalTomador N", "InscricaoEstadualTomador N", "RazaoSocialTomador X", "EnderecoTomador?(", "TipoLogradouro X",
            "Logradouro X", "NumeroEndereco X", "ComplementoEndereco X", "Bairro X", "Cidade C", "UF X", "CEP N", ")", "EmailTomador X",
            "Discriminacao X!"
        };

        /// <summary>
        /// The RPS of DSF's ReqEnvioLoteRPS (one Deducao, one Item), Assinatura left out.
        /// </summary>
        private static readonly string[] LayoutRpsDsf = {
            "InscricaoMunicipalPrestador N!", "RazaoSocialPrestador X!", "TipoRPS X!", "SerieRPS X!", "NumeroRPS N!", "DataEmissaoRPS D!",
            "SituacaoRPS X!", "SerieRPSSubstituido X", "NumeroRPSSubstituido N", "NumeroNFSeSubstituida N", "DataEmissaoNFSeSubstituida X",
            "SeriePrestacao N!", "InscricaoMunicipalTomador N!", "CPFCNPJTomador N!", "RazaoSocialTomador X!", "TipoLogradouroTomador X!",
            "LogradouroTomador X!", "NumeroEnderecoTomador X!", "ComplementoEnderecoTomador X", "TipoBairroTomador X!", "BairroTomador X!",
            "CidadeTomador N!", "CidadeTomadorDescricao X!", "CEPTomador N!", "EmailTomador X!", "CodigoAtividade N!", "AliquotaAtividade A!",
            "TipoRecolhimento X!", "MunicipioPrestacao N!", "MunicipioPrestacaoDescricao X!", "Operacao X!", "Tributacao X!", "ValorPIS V!",
            "ValorCOFINS V!", "ValorINSS V!", "ValorIR V!", "ValorCSLL V!", "AliquotaPIS A!", "AliquotaCOFINS A!", "AliquotaINSS A!",
            "AliquotaIR A!", "AliquotaCSLL A!", "DescricaoRPS X!", "DDDPrestador N!", "TelefonePrestador N!", "DDDTomador N!",
            "TelefoneTomador N!", "MotCancelamento X", "Deducoes?(", "Deducao(", "DeducaoPor X!", "TipoDeducao X!", "CPFCNPJReferencia X",
            "NumeroNFReferencia N", "ValorTotalReferencia V", "PercentualDeduzir A!", "ValorDeduzir V!", ")", ")", "Itens(", "Item(",
            "DiscriminacaoServico X!", "Quantidade A!", "ValorUnitario A!", "ValorTotal V!", "Tributavel X", ")", ")"
        };

        /// <summary>
        /// CodCidade of the DSF municipalities: DSF's layout takes the SIAFI (TOM) code, not the IBGE one.
        /// </summary>
        private const string CodigosTomDsf = "2211001=1219 2111300=0921 5002704=9051 3509502=6291 3170206=5403 3303500=5869 1501402=0427 3552205=7145";

        /// <summary>
        /// Gives each RPS of listaRps its Assinatura (DSF: CalcSHA1, São Paulo: CalcRSASP of its
        /// fixed-width text), sums the batch into the Cabecalho and signs the request: DSF its Lote,
        /// São Paulo the whole request (URI ""). codigo is 5800 when it is signed.
        /// </summary>
        private string SignLoteRemetente(bool dsf, string listaRps, string nroLote, string cnpj, string razaoSocial, string cMunicipio, string nomeCertificado, out int codigo, out string msgResultado)
        {
            X509Certificate2 certificado = GetSigningCertificate(nomeCertificado, out codigo, out msgResultado);
            if (certificado == null)
                return null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Lote>" + listaRps + "</Lote>");
            decimal servicos = 0, deducoes = 0;
            string inicio = "9999", fim = "";
            foreach (XmlElement rps in doc.DocumentElement.ChildNodes)
            {
                decimal valor = SomaTags(rps, dsf ? "ValorTotal" : "ValorServicos"), deducao = SomaTags(rps, dsf ? "ValorDeduzir" : "ValorDeducoes");
                // São Paulo's DataEmissao is a date, DSF's DataEmissaoRPS a date and time.
                XmlElement data = rps[dsf ? "DataEmissaoRPS" : "DataEmissao"];
                string dia = data.InnerText.Substring(0, 10);
                data.InnerText = dsf ? data.InnerText : dia;
                inicio = String.CompareOrdinal(dia, inicio) < 0 ? dia : inicio;
                fim = String.CompareOrdinal(dia, fim) > 0 ? dia : fim;
                string texto = TextoAssinaturaRps(rps, dsf, (long)(valor * 100), (long)(deducao * 100));
                rps.PrependChild(doc.CreateElement("Assinatura")).InnerText = dsf ? CalcSHA1(texto) : CalcRSASP(texto, nomeCertificado);
                servicos += valor;
                deducoes += deducao;
            }
            string totais = String.Format(System.Globalization.CultureInfo.InvariantCulture, "<transacao>true</transacao><dtInicio>{0}</dtInicio><dtFim>{1}</dtFim>" +
                "<QtdRPS>{2}</QtdRPS><ValorTotalServicos>{3:0.00}</ValorTotalServicos><ValorTotalDeducoes>{4:0.00}</ValorTotalDeducoes>",
                inicio, fim, doc.DocumentElement.ChildNodes.Count, servicos, deducoes);
            string xml = dsf ? String.Format("<ns1:ReqEnvioLoteRPS xmlns:ns1=\"http://localhost:8080/WsNFe2/lote\"><Cabecalho><CodCidade>{0}</CodCidade>" +
                "<CPFCNPJRemetente>{1}</CPFCNPJRemetente><RazaoSocialRemetente>{2}</RazaoSocialRemetente>{3}<Versao>1</Versao><MetodoEnvio>WS</MetodoEnvio>" +
                "</Cabecalho><Lote Id=\"lote{4}\">{5}</Lote></ns1:ReqEnvioLoteRPS>", CodigosTomDsf.Substring(CodigosTomDsf.IndexOf(cMunicipio) + 8, 4),
                cnpj, EscapeXmlText(razaoSocial), totais, nroLote, doc.DocumentElement.InnerXml)
                : String.Format("<p1:PedidoEnvioLoteRPS xmlns:p1=\"http://www.prefeitura.sp.gov.br/nfe\"><Cabecalho Versao=\"1\"><CPFCNPJRemetente><CNPJ>{0}</CNPJ>" +
                "</CPFCNPJRemetente>{1}</Cabecalho>{2}</p1:PedidoEnvioLoteRPS>", cnpj, totais, doc.DocumentElement.InnerXml);
            string lote = SignXmlWithCertificate(xml, "Lote", "Id", dsf ? null : "", certificado, null, null, null, out codigo, out msgResultado);
            codigo = codigo == 5300 ? 5800 : 5811;
            msgResultado = codigo == 5800 ? LoteGeneratedMessage : LoteSignatureFailedErrorMessage;
            return lote;
        }

        private static decimal SomaTags(XmlElement rps, string nome)
        {
            decimal soma = 0;
            foreach (XmlNode tag in rps.GetElementsByTagName(nome))
                soma += decimal.Parse(tag.InnerText, System.Globalization.CultureInfo.InvariantCulture);
            return soma;
        }

        /// <summary>
        /// The fixed-width text an RPS's Assinatura signs: DSF 11+5+12+8+2+1+1+15+15+10+14 (services
        /// less deductions), São Paulo 8+5+12+8+1+1+1+15+15+5+1+14 (the tomador's indicator, 1 CPF,
        /// 2 CNPJ, 3 none). Values in cents.
        /// </summary>
        private static string TextoAssinaturaRps(XmlElement rps, bool dsf, long servicos, long deducoes)
        {
            Func<string, string> campo = nome => rps.GetElementsByTagName(nome).Count > 0 ? rps.GetElementsByTagName(nome)[0].InnerText : "";
            string indicador = campo("CPF").Length > 0 ? "1" : campo("CNPJ").Length > 0 ? "2" : "3";
            return campo(dsf ? "InscricaoMunicipalPrestador" : "InscricaoPrestador").PadLeft(dsf ? 11 : 8, '0') + campo("SerieRPS").PadRight(5) +
                campo("NumeroRPS").PadLeft(12, '0') + campo(dsf ? "DataEmissaoRPS" : "DataEmissao").Substring(0, 10).Replace("-", "") +
                (dsf ? campo("Tributacao").PadRight(2) + campo("SituacaoRPS") + (campo("TipoRecolhimento") == "R" ? "S" : "N")
                    : campo("TributacaoRPS") + campo("StatusRPS") + (campo("ISSRetido") == "true" ? "S" : "N")) +
                (servicos - (dsf ? deducoes : 0)).ToString("D15") + deducoes.ToString("D15") +
                (dsf ? campo("CodigoAtividade").PadLeft(10, '0') : campo("CodigoServico").PadLeft(5, '0') + indicador) +
                (dsf ? campo("CPFCNPJTomador") : campo("CPF") + campo("CNPJ")).PadLeft(14, '0');
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string geraLoteRPSDSF(string LoteRPSTXT, string nroLote, string CNPJRemetente, string RazaoSocialRemetente, string nomeCertificado,
            string cMunicipio, out int resultado, out string msgResultado, out string erros,
            string licenca)
        {
            resultado = 0;
            msgResultado = null;
            erros = null;
            return GeraLoteRemetente(5816, LoteRPSTXT, nroLote, CNPJRemetente, RazaoSocialRemetente, nomeCertificado, cMunicipio, out resultado, out msgResultado, out erros, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FillNamesList(string text, ref ArrayList names, out string msgResultado, out string erros)
        {
            msgResultado = null;
            erros = null;
            // Nome=valor lines; [RPS] opens each RPS. A line that is neither, or a name given
            // twice in one RPS, goes to erros (5805).
            names = new ArrayList();
            Hashtable campos = null;
            string linhas = "";
            foreach (string linha in text.Split('\n'))
            {
                string l = linha.Trim();
                int igual = l.IndexOf('=');
                if (l == "[RPS]")
                    names.Add(campos = new Hashtable(StringComparer.OrdinalIgnoreCase));
                else if (igual > 0 && campos != null && !campos.ContainsKey(l.Substring(0, igual).Trim()))
                    campos[l.Substring(0, igual).Trim()] = l.Substring(igual + 1).Trim();
                else if (l.Length > 0)
                    linhas += String.Format("[RPS {0}] {1}\r\n", names.Count, l);
            }
            if (names.Count < 1 || names.Count > 100)
            {
                msgResultado = String.Format(LoteRpsCountErrorMessage, names.Count);
                return 5808;
            }
            erros = linhas;
            if (linhas.Length == 0)
                return 0;
            msgResultado = String.Format(LoteRpsTxtInvalidErrorMessage, linhas);
            return 5805;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string FormatNumericRange(string value, string fieldName, string message, long minimum, long maximum)
        {
            // null when value is a whole number from minimum to maximum, else message with value.
            long numero;
            if (ParseLongValue(value, out numero) != null && numero >= minimum && numero <= maximum)
                return null;
            return String.Format(message, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EscapeXmlText(string text)
        {
            return (text ?? "").Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UnescapeXmlText(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SubstringByPosition(string text, long start, long end)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceFirstOccurrence(string text, string value)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveTag(string xml, string tagName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimLeadingZeros(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveAccents(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateField(string field, X509Certificate2 certificate)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ParseLongValue(string text, out long value)
        {
            value = 0;
            // The digits when text is a whole number (value past long.MaxValue: long.MaxValue),
            // else null.
            if (String.IsNullOrEmpty(text))
                return null;
            foreach (char c in text)
                if (c < '0' || c > '9')
                    return null;
            if (!long.TryParse(text, out value))
                value = long.MaxValue;
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ParseTimestamp(string text, out long value)
        {
            value = 0;
            // yyyy-MM-ddTHH:mm:ss or yyyy-MM-dd, as xs:dateTime; null when it is no such date.
            DateTime data;
            if (!DateTime.TryParseExact(text, new string[] { "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-dd" }, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out data))
                return null;
            value = data.Ticks;
            return data.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryGetErrorDescription(int code, string text, out string description)
        {
            description = null;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryGetWarningDescription(int code, string text, out string description)
        {
            description = null;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryGetStatusDescription(int code, string text, out string description)
        {
            description = null;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CombineValues(string first, string second)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string SignXmlWithCertificate(string xml, string tagName, string attributeName, string uri, X509Certificate2 certificate, string signatureTag, string prefix, string namespaceUri, out int resultCode, out string resultMessage)
        {
            resultCode = 0;
            resultMessage = null;
            // Whitespace between elements is dropped on loading (PreserveWhitespace false), so the
            // signature verifies whether the reader of the result keeps whitespace or not.
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                resultCode = 5305;
                resultMessage = String.Format(XmlAccessErrorMessage, ex.Message);
                return null;
            }
            // By tag: the element of that local name; by URI: the element whose Id it is; URI "":
            // the root, whole-document signature appended inside it.
            string nome = uri == null ? tagName : uri.TrimStart('#');
            XmlElement elemento = null;
            int quantidade = 0;
            foreach (XmlElement e in doc.GetElementsByTagName("*"))
            {
                if (uri == null ? e.LocalName == nome : uri.Length == 0 ? e == doc.DocumentElement : e.GetAttribute("Id") == nome)
                {
                    elemento = e;
                    quantidade++;
                }
            }
            if (quantidade != 1)
            {
                resultCode = quantidade == 0 ? 5302 : 5303;
                resultMessage = String.Format(quantidade == 0 ? SignatureTagMissingErrorMessage : SignatureTagNotUniqueErrorMessage, nome);
                return null;
            }
            string id = uri == null ? elemento.GetAttribute(attributeName) : nome;
            if (id.Length == 0 && uri != "")
            {
                resultCode = 5304;
                resultMessage = String.Format(AttributeMissingErrorMessage, attributeName, tagName);
                return null;
            }
            try
            {
                SignedXml assinatura = new SignedXml(doc);
                assinatura.SigningKey = certificate.GetRSAPrivateKey();
                assinatura.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
                assinatura.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl;
                Reference referencia = new Reference(id.Length == 0 ? "" : "#" + id);
                referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                referencia.AddTransform(new XmlDsigC14NTransform());
                assinatura.AddReference(referencia);
                assinatura.KeyInfo.AddClause(new KeyInfoX509Data(certificate));
                assinatura.ComputeSignature();
                // ABRASF: the Signature is the next sibling of the signed element.
                (id.Length == 0 ? elemento : elemento.ParentNode).InsertAfter(doc.ImportNode(assinatura.GetXml(), true), id.Length == 0 ? elemento.LastChild : elemento);
            }
            catch (Exception ex)
            {
                resultCode = 5308;
                resultMessage = String.Format(SigningFailedErrorMessage, ex.Message);
                return null;
            }
            resultCode = 5300;
            resultMessage = SignatureSuccessMessage;
            return doc.OuterXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateSigningServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetNodeValue(string xml, string nodeName)
        {
            XmlNode node = FindNode(xml, "//*[local-name()='" + nodeName + "']");
            return node == null ? null : node.InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAttributeValue(string xml, string attributeName)
        {
            return null;
        }

        /// <summary>
        /// POSTs the SOAP envelope message to url with the client certificate, proxy and credentials
        /// of GetTransport; returns the envelope received (resultCode 5000) or null with the 50xx code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CallServiceWithCertificate(string url, string action, string message, string certificateName, string proxy, string user, string password, out int resultCode, out string resultMessage)
        {
            resultCode = 0;
            resultMessage = null;
            X509Certificate2 cert;
            IWebProxy webProxy;
            ICredentials cred;
            if ((resultCode = GetTransport(certificateName, proxy, user, password, out cert, out webProxy, out cred, out resultMessage)) != 0)
                return null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            try
            {
                XmlNode envelope = FindNode(message, "/*");
                bool soap12 = envelope != null && envelope.NamespaceURI == "http://www.w3.org/2003/05/soap-envelope";
                request.Method = "POST";
                request.ContentType = soap12 ? "application/soap+xml; charset=utf-8; action=\"" + action + "\"" : "text/xml; charset=utf-8";
                if (!soap12)
                    request.Headers.Add("SOAPAction", "\"" + action + "\"");
                request.Credentials = cred;
                if (webProxy != null)
                    request.Proxy = webProxy;
                if (cert != null)
                    request.ClientCertificates.Add(cert);
                request.ServerCertificateValidationCallback = ValidateCertificateServiceServerCertificate;
                byte[] corpo = System.Text.Encoding.UTF8.GetBytes(message);
                using (Stream saida = request.GetRequestStream())
                    saida.Write(corpo, 0, corpo.Length);
                using (StreamReader leitor = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    resultCode = 5000;
                    resultMessage = WsCallSucceededMessage;
                    return leitor.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                resultCode = MapWebError(ex, request.Timeout, out resultMessage);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateCertificateServiceServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CallServiceWithCredentials(string url, string action, string message, string certificateName, string proxy, string user, string password, out int resultCode, out string resultMessage)
        {
            resultCode = 0;
            resultMessage = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateCredentialsServiceServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryGetTimeoutValue(int tipoAmbiente, string cMunicipio, string service, out string message, out long timeout)
        {
            message = null;
            timeout = 0;
            string[] valores;
            if (ReadWsEntry(cMunicipio, tipoAmbiente, service, out valores, out message) != 0)
                return false;
            timeout = long.Parse(valores[4]);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseRpsStatus(string xml, string tagName, out string numero, out string codigoVerificacao, out int quantidade, out string mensagens, out string erro)
        {
            numero = null;
            codigoVerificacao = null;
            quantidade = 0;
            mensagens = null;
            erro = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecodeHtmlEntities(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildTipoRpsTag(bool required, string tagName, string value, string errors)
        {
            return BuildValueTag(required, tagName, value, value == "1" || value == "2" || value == "3" ? value : null, errors);
        }

        /// <summary>
        /// The common end of the Build*Tag helpers: "" for an empty optional value, errors (the
        /// caller's line for erros) for an empty required one or a wrong one (texto null), else
        /// the tag holding texto.
        /// </summary>
        private static string BuildValueTag(bool required, string tagName, string value, string texto, string errors)
        {
            if (value.Length == 0)
                return required ? errors : "";
            return texto == null ? errors : String.Format("<{0}>{1}</{0}>", tagName, texto);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildNfseTag(bool required, string tagName, string value, string errors)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildNumeroTag(bool required, string tagName, string value, string errors)
        {
            return BuildValueTag(required, tagName, value, ParseLongValue(value, out _), errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildValorTag(bool required, string tagName, string value, string errors)
        {
            double valor = ParseDecimalValue(value);
            return BuildValueTag(required, tagName, value, Double.IsNaN(valor) ? null : valor.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildAliquotaTag(bool required, string tagName, double value, string errors)
        {
            if (Double.IsNaN(value))
                return required ? errors : "";
            return String.Format("<{0}>{1}</{0}>", tagName, value.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDecimalValue(string text)
        {
            // Digits with "." or "," before the decimals; NaN for anything else.
            double valor;
            if (Double.TryParse(text.Replace(',', '.'), System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out valor))
                return valor;
            return Double.NaN;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildDataTag(bool required, string tagName, string value, string errors)
        {
            return BuildValueTag(required, tagName, value, ParseTimestamp(value, out _), errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildCodigoTag(bool required, string tagName, string value, string errors)
        {
            bool valido = value.Length == 7 && ParseLongValue(value, out _) != null && IsValidIbgeCode(value, tagName);
            return BuildValueTag(required, tagName, value, valido ? value : null, errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildDescricaoTag(bool required, string tagName, string value, string errors)
        {
            return BuildValueTag(required, tagName, value, EscapeXmlText(value), errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildSituacaoTag(bool required, string tagName, string value, string errors)
        {
            return BuildValueTag(required, tagName, value, value == "1" || value == "2" ? value : null, errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildCnpjTag(string tagName, string value, string fieldName, string errors)
        {
            return BuildValueTag(false, tagName, value, IsValidCnpj(value) ? value : null, errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildCpfTag(string tagName, string value, string fieldName, string errors)
        {
            return BuildValueTag(false, tagName, value, IsValidCpf(value, fieldName) ? value : null, errors);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildEnderecoTag(string endereco, string numero, string complemento, string bairro, string cep)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildContactTag(string first, string second, string third, string fourth, string fifth)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildInscricaoTag(string tagName, string value)
        {
            return BuildValueTag(false, tagName, value, EscapeXmlText(value), null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string BuildIdentificacaoTag(string cnpj, string cpf, string inscricaoMunicipal)
        {
            // CpfCnpj (the Cnpj, else the Cpf) and InscricaoMunicipal, each only when given.
            string documento = String.IsNullOrEmpty(cnpj) ? BuildDescricaoTag(false, "Cpf", cpf ?? "", null) : BuildDescricaoTag(false, "Cnpj", cnpj, null);
            return BuildValueTag(false, "CpfCnpj", documento, documento, null) + BuildInscricaoTag("InscricaoMunicipal", inscricaoMunicipal ?? "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetCertificateSubject(X509Certificate2 certificate)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSoapFaultCode(string response, out int code)
        {
            code = 0;
            XmlNode falha = FindNode(response, "//*[local-name()='Fault']/*[local-name()='faultcode' or local-name()='Code']");
            code = falha == null ? 0 : falha.InnerText.EndsWith("VersionMismatch") ? 5012 : 5008;
            return falha == null ? null : falha.InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidCnpj(string cnpj)
        {
            return HasCheckDigits(cnpj, 14, new int[] { 6, 5, 4, 3, 2, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        /// <summary>
        /// Modulo 11 check digits of a CNPJ or CPF: the last two digits, each over the digits
        /// before it, with the last weights of the list.
        /// </summary>
        private static bool HasCheckDigits(string number, int length, int[] weights)
        {
            if (number == null || number.Length != length)
                return false;
            foreach (char c in number)
                if (c < '0' || c > '9')
                    return false;
            for (int n = length - 2; n < length; n++)
            {
                int sum = 0;
                for (int i = 0; i < n; i++)
                    sum += (number[i] - '0') * weights[i + weights.Length - n];
                int dv = sum % 11 < 2 ? 0 : 11 - sum % 11;
                if (number[n] - '0' != dv)
                    return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidCpf(string cpf, string fieldName)
        {
            return HasCheckDigits(cpf, 11, new int[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2 });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidIbgeCode(string code, string fieldName)
        {
            // The seventh digit over the first six: weights 1,2,1,2,1,2, the digits of each
            // product summed.
            int sum = 0;
            for (int i = 0; i < 6; i++)
            {
                int p = (code[i] - '0') * (i % 2 == 0 ? 1 : 2);
                sum += p / 10 + p % 10;
            }
            return code[6] - '0' == (10 - sum % 10) % 10;
        }

        /// <summary>
        /// The cMunicipio rules of 5601, 5607, 5603, 5604 and 5608. Returns 0 or the code, with
        /// its message.
        /// </summary>
        private static int CheckMunicipio(string cMunicipio, out string msgResultado)
        {
            msgResultado = null;
            try
            {
                if (String.IsNullOrEmpty(cMunicipio))
                {
                    msgResultado = MunicipioParameterMissingErrorMessage;
                    return 5601;
                }
                if (cMunicipio.Length != 7)
                {
                    msgResultado = String.Format(MunicipioCodeLengthErrorMessage, cMunicipio, cMunicipio.Length);
                    return 5607;
                }
                if (Array.IndexOf(new string[] { "11", "12", "13", "14", "15", "16", "17", "21", "22", "23", "24", "25", "26", "27", "28", "29", "31", "32", "33", "35", "41", "42", "43", "50", "51", "52", "53" }, cMunicipio.Substring(0, 2)) < 0)
                {
                    msgResultado = String.Format(UfCodeInvalidErrorMessage, cMunicipio);
                    return 5603;
                }
                if (!IsValidIbgeCode(cMunicipio, "cMunicipio"))
                {
                    msgResultado = String.Format(CheckDigitInvalidErrorMessage, cMunicipio);
                    return 5604;
                }
            }
            catch (Exception ex)
            {
                msgResultado = String.Format(MunicipioValidationExceptionErrorMessage, ex.Message, cMunicipio);
                return 5608;
            }
            return 0;
        }

        /// <summary>
        /// The licence rules of 7001-7005: returns 0 when licenca belongs to cnpj, else the code
        /// with its message (a refused key reports InvalidKeyErrorText under 7005).
        /// </summary>
        private static int CheckLicense(string cnpj, string licenca, out string msgResultado)
        {
            msgResultado = null;
            if (String.IsNullOrEmpty(cnpj))
            {
                msgResultado = CnpjMissingErrorMessage;
                return 7001;
            }
            if (cnpj.Length != 14)
            {
                msgResultado = String.Format(CnpjLengthErrorMessage, cnpj, cnpj.Length);
                return 7002;
            }
            if (String.IsNullOrEmpty(licenca))
            {
                msgResultado = LicenseMissingErrorMessage;
                return 7003;
            }
            string cnpjLicenca, chave;
            if (SplitLicenseParts(licenca, out cnpjLicenca, out chave) != 0)
            {
                msgResultado = String.Format(LicenseLengthErrorMessage, licenca, licenca.Length);
                return 7004;
            }
            if (cnpjLicenca != cnpj)
            {
                msgResultado = String.Format(LicenseCnpjMismatchErrorMessage, licenca, cnpj);
                return 7005;
            }
            if (!IsValidLicense(cnpj, licenca))
            {
                msgResultado = String.Format(InvalidKeyErrorText, chave, chave.Length, cnpj, cnpj.Length);
                return 7005;
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsValidLicense(string cnpj, string license)
        {
            string cnpjLicenca, chave;
            if (String.IsNullOrEmpty(cnpj) || SplitLicenseParts(license, out cnpjLicenca, out chave) != 0 || cnpjLicenca != cnpj)
                return false;
            // The key is the one-way digest of its CNPJ: SHA-512 in upper-case hexadecimal, cut to
            // the key's 114 characters.
            using (SHA512 sha = SHA512.Create())
            {
                string digest = BitConverter.ToString(sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(cnpj))).Replace("-", "");
                return String.Equals(digest.Substring(0, 114), chave, StringComparison.Ordinal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceTagValue(string xml, string tagName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string AppendTagValue(string xml, string tagName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractTagValue(string xml, string tagName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetMunicipioWsUrl(string cMunicipio, int tipoAmbiente, string service, out string url, out string action, out string soapNamespace, out string message, out bool soap12)
        {
            url = null;
            action = null;
            soapNamespace = null;
            message = null;
            soap12 = false;
            string[] valores;
            int codigo = ReadWsEntry(cMunicipio, tipoAmbiente, service, out valores, out message);
            if (codigo != 0)
                return codigo;
            url = valores[0];
            soapNamespace = valores[1];
            action = valores[2] ?? soapNamespace.TrimEnd('/') + "/" + service.Replace("_v2", "");
            soap12 = valores[3] == "1.2";
            return 0;
        }

        /// <summary>
        /// The entry of service for cMunicipio and tipoAmbiente in the URL file beside the DLL: a
        /// service ending in "_v2" is read from wsNFSe_v2.xml (5206-5208), any other from wsNFSe.xml
        /// (5202-5204); 5019 when the municipality has no such servico. valores: url, namespace,
        /// action, soap and timeout, each from the servico or else from its ambiente. CodeBase, not
        /// Location: a shadow-copied DLL is loaded away from its files.
        /// </summary>
        private static int ReadWsEntry(string cMunicipio, int tipoAmbiente, string service, out string[] valores, out string message)
        {
            bool v2 = service.EndsWith("_v2");
            string[] textos = v2 ? new string[] { XmlValidationWsNFSeV2ErrorMessage, NoUrlForMunicipalityV2ErrorMessage, WsNFSeV2FileNotFoundErrorMessage } : new string[] { XmlValidationWsNFSeErrorMessage, NoUrlForMunicipalityErrorMessage, WsNFSeFileNotFoundErrorMessage };
            string pasta = Path.GetDirectoryName(new Uri(typeof(Util).Assembly.CodeBase).LocalPath), arquivo = Path.Combine(pasta, v2 ? "wsNFSe_v2.xml" : "wsNFSe.xml");
            int d = v2 ? 4 : 0;
            long timeout;
            valores = null;
            service = service.Replace("_v2", "");
            try
            {
                if (!File.Exists(arquivo))
                {
                    message = String.Format(textos[2], pasta);
                    return 5204 + d;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(arquivo);
                if (doc.DocumentElement.Name != "wsNFSe")
                    throw new XmlException(doc.DocumentElement.Name);
                XmlNode ambiente = doc.SelectSingleNode(String.Format("/wsNFSe/municipio[@codigo='{0}']/ambiente[@tipo='{1}']", cMunicipio, tipoAmbiente));
                XmlNode servico = ambiente == null ? null : ambiente.SelectSingleNode("servico[@nome='" + service + "']");
                message = ambiente == null ? String.Format(textos[1], cMunicipio, tipoAmbiente) : String.Format(WsMunicipalityNotOfferedErrorMessage, cMunicipio, service);
                if (servico == null)
                    return ambiente == null ? 5203 + d : 5019;
                valores = Array.ConvertAll(new string[] { "url", "namespace", "action", "soap", "timeout" }, nome =>
                {
                    XmlNode valor = servico.SelectSingleNode("ancestor-or-self::*[@" + nome + "][1]/@" + nome);
                    return valor == null ? null : valor.Value;
                });
                if (SplitUrlParts(valores[0], out _, out _) != 0 || valores[1] == null || !long.TryParse(valores[4], out timeout) || timeout < 1 || timeout > Int32.MaxValue)
                    throw new XmlException(servico.OuterXml);
                message = null;
                return 0;
            }
            catch (XmlException ex)
            {
                message = String.Format(textos[0], ex.Message);
                return 5202 + d;
            }
            catch (Exception ex)
            {
                message = String.Format(UrlProcessingErrorMessage, cMunicipio, ex.Message);
                return 5205;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SendSoapRequest(int timeout, string url, string request, out string response, string certificateName, bool soap12)
        {
            response = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SendSoapRequestWithTimeout(int timeout, string url, string request, out string response, string certificateName, bool soap12)
        {
            response = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SplitUrlParts(string url, out string host, out string path)
        {
            host = null;
            path = null;
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return -1;
            host = uri.Authority;
            path = uri.PathAndQuery;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SplitCertificateName(string name, out string subject, out string type)
        {
            subject = null;
            type = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SplitLicenseParts(string license, out string cnpj, out string key)
        {
            cnpj = null;
            key = null;
            // 128 characters: the 14-digit CNPJ, then the 114-character key.
            if (license == null || license.Length != 128)
                return 7004;
            cnpj = license.Substring(0, 14);
            key = license.Substring(14);
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ValidateXmlDocument(XmlDocument document, string schemaFile, out string errors)
        {
            errors = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetXmlElementText(string xml, out string text)
        {
            text = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CountOccurrences(string text)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ParseNfseXmlFields(string xml, out string nfse, out string message)
        {
            nfse = null;
            message = null;
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseNfseCount(string xml, out int count, out string nfse, out string message)
        {
            count = 0;
            nfse = null;
            message = null;
            try
            {
                nfse = ExtractNfseXml(xml);
                XmlDocument lista = new XmlDocument();
                lista.LoadXml("<L>" + nfse + "</L>");
                count = lista.DocumentElement.ChildNodes.Count;
            }
            catch (Exception ex)
            {
                message = String.Format(ExtractErrorMessage, ex.Message);
                return 7401;
            }
            if (count == 0)
            {
                nfse = null;
                message = String.Format(ExtractNoInvoiceErrorMessage, xml);
                return 7402;
            }
            message = ExtractSuccessMessage;
            return 7400;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToUpperAsciiOnly(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToLowerAsciiOnly(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimXmlWhitespace(string xml)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateSubjectPart(string subject, out string value)
        {
            value = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateIssuer(string subject, out string issuer)
        {
            issuer = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateHolder(string subject, out string holder, out string document)
        {
            holder = null;
            document = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateValidity(string subject, out string start, out string end)
        {
            start = null;
            end = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractCertificateCnpj(string subject, out string cnpj)
        {
            cnpj = null;
            // e-CNPJ and e-CPF carry the number after the ':' of the CN.
            foreach (string parte in subject.Split(','))
            {
                string rdn = parte.Trim();
                if (rdn.StartsWith("CN="))
                    cnpj = rdn.Substring(rdn.LastIndexOf(':') + 1);
            }
            return IsValidCnpj(cnpj) || IsValidCpf(cnpj, "CPF") ? null : CertificateNoCnpjCpfErrorMessage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeCertificateName(string name)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ResolveCertificateFile(string name)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int SelectCertificateByName(ref string name, out string message, out X509Certificate2 certificate)
        {
            message = null;
            certificate = null;
            try
            {
                int codigo = FindCertificate(ref name, out message, ref certificate);
                if (codigo != 0)
                    return codigo;
                string erro = ExtractCertificateCnpj(certificate.Subject, out _);
                if (erro != null)
                {
                    message = erro;
                    return 6004;
                }
                if (!certificate.HasPrivateKey)
                {
                    message = CertificateNoPrivateKeyErrorMessage;
                    return 6005;
                }
                return 0;
            }
            catch (Exception ex)
            {
                message = String.Format(CertificateAccessFailedMessage, ex.Message);
                return 5403;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeSpaces(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EnvEmail2(string eMailRemetente, string nomeRemetente, string eMailDestinatario, string eMailBcc, string assunto, string mensagem, string arquivos, string smtpCliente, string smtpPorta, string smtpSSL, string smtpUsuario, string smtpSenha, string HTML, string confirmacao, out string msgResultado)
        {
            msgResultado = null;
            return SendEmail(eMailRemetente, nomeRemetente, eMailDestinatario, eMailBcc, assunto, mensagem, arquivos, smtpCliente, smtpPorta, smtpSSL, smtpUsuario, smtpSenha, HTML, confirmacao, out msgResultado);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EnviaLoteRPS_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        out string numeroLote, out string dataRecebimento,
                        out string protocolo, out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            numeroLote = null;
            dataRecebimento = null;
            protocolo = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            string resposta = CallWebServiceV2("RecepcionarLoteRps", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse",
                out cResultado, out msgResultado, out _, out _, out listaMensagemRetorno, out _, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
            numeroLote = GetNodeValue(resposta, "NumeroLote");
            dataRecebimento = GetNodeValue(resposta, "DataRecebimento");
            protocolo = GetNodeValue(resposta, "Protocolo");
            return resposta;
        }

        /// <summary>
        /// The path of the ABRASF 2.0 calls: CheckWsCall (cnpj as CNPJPrestador, with codigoParametro and
        /// msgParametro), dados signed at each tag of assinar by its Id (the signing code when that fails),
        /// CallWebService of servico + "_v2" with the 2.0 cabecalho, and the reply read by
        /// ParseNfseListResult (mode, tagName) into the outputs; proximaPagina is the ProximaPagina number.
        /// </summary>
        private string CallWebServiceV2(string servico, string cMunicipio, string nomeCertificado, int tipoAmbiente, string versao, string cnpj, int codigoParametro, string msgParametro,
            ref string dados, int mode, string tagName, out int cResultado, out string msgResultado, out string listaNFSe, out string listaMensagemAlertaRetorno, out string listaMensagemRetorno,
            out string listaMensagemRetornoLote, out string situacao, out string proximaPagina, out string SoapMsgTx, out string SoapMsgRx, string proxy, string usuario, string senha, string licenca, params string[] assinar)
        {
            string resposta = null;
            bool proxima;
            listaNFSe = listaMensagemAlertaRetorno = listaMensagemRetorno = listaMensagemRetornoLote = situacao = proximaPagina = SoapMsgTx = SoapMsgRx = null;
            servico += "_v2";
            cResultado = CheckWsCall(tipoAmbiente, licenca, cnpj, cMunicipio, servico, out msgResultado, codigoParametro, msgParametro);
            for (int i = 0; cResultado == 0 && i < assinar.Length; i++)
            {
                string assinado = Assinar(dados, assinar[i], "Id", nomeCertificado, out cResultado, out msgResultado);
                dados = cResultado == 5300 ? assinado : dados;
                cResultado = cResultado == 5300 ? 0 : cResultado;
            }
            if (cResultado == 0)
                cResultado = CallWebService(cMunicipio, tipoAmbiente, servico, nomeCertificado, BuildCabecalho(servico, versao, out _), dados, proxy, usuario, senha, out resposta, out SoapMsgTx, out SoapMsgRx, out msgResultado);
            if (cResultado == 5000)
            {
                ParseNfseListResult(resposta, mode, tagName, out listaNFSe, out listaMensagemAlertaRetorno, out listaMensagemRetorno, out listaMensagemRetornoLote, out situacao, out proxima);
                proximaPagina = proxima ? GetNodeValue(resposta, "ProximaPagina") : null;
            }
            return resposta;
        }

        /// <summary>
        /// The leaf (escaped text) or, with grupo, the group (XML) nome holding conteudo; "" when it is
        /// empty or null.
        /// </summary>
        private static string Tag(string nome, string conteudo, bool grupo = false)
        {
            return grupo ? BuildValueTag(false, nome, conteudo ?? "", conteudo, null) : BuildDescricaoTag(false, nome, conteudo ?? "", null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EnviaLoteRPSSincrono_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        out string numeroLote, out string dataRecebimento,
                        out string protocolo, out string listaNFSe,
                        out string listaMensagemAlertaRetorno, out string listaMensagemRetorno,
                        out string listaMensagemRetornoLote, out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            numeroLote = null;
            dataRecebimento = null;
            protocolo = null;
            listaNFSe = null;
            listaMensagemAlertaRetorno = null;
            listaMensagemRetorno = null;
            listaMensagemRetornoLote = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            string resposta = CallWebServiceV2("RecepcionarLoteRpsSincrono", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out listaMensagemAlertaRetorno, out listaMensagemRetorno, out listaMensagemRetornoLote, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
            numeroLote = GetNodeValue(resposta, "NumeroLote");
            dataRecebimento = GetNodeValue(resposta, "DataRecebimento");
            protocolo = GetNodeValue(resposta, "Protocolo");
            return resposta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GerarNFSeEnvio_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, ref string msgDados,
                        out int cResultado, out string msgResultado, out string listaNFSe,
                        out string listaMensagemRetorno, out string listaMensagemAlertaRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            cResultado = 0;
            msgResultado = null;
            listaNFSe = null;
            listaMensagemAlertaRetorno = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            // As GerarNFSe: the Prestador Cnpj of msgDados (5611-5614) is the CNPJ that the checks use.
            XmlNode envio = FindNode(msgDados, "/*");
            string cnpj = null, msg = String.Format(GeraRpsXmlErrorMessage, msgDados);
            int codigo = envio == null ? 5611 : CheckPrestadorRps((XmlElement)envio, out cnpj, out msg);
            if (codigo != 0)
            {
                cResultado = codigo;
                msgResultado = msg;
                return null;
            }
            return CallWebServiceV2("GerarNfse", cMunicipio, nomeCertificado, tipoAmbiente, versao, cnpj, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out listaMensagemAlertaRetorno, out listaMensagemRetorno, out _, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CancelaNFSe_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string numeroNFSe, string codigoMunicipio,
                        string codigoCancelamento, out string nfseCancelamento,
                        out string dataHoraCancelamento, out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            nfseCancelamento = null;
            dataHoraCancelamento = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            int codigo;
            string msg;
            msgDados = BuildPedidoCancelamentoV2(CNPJPrestador, IMPrestador, numeroNFSe, codigoMunicipio, codigoCancelamento, null, out codigo, out msg);
            string resposta = CallWebServiceV2("CancelarNfse", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, codigo, msg, ref msgDados, 0, "NfseCancelamento", out cResultado, out msgResultado,
                out nfseCancelamento, out _, out listaMensagemRetorno, out _, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca, "InfPedidoCancelamento");
            dataHoraCancelamento = GetNodeValue(nfseCancelamento, "DataHora");
            return resposta;
        }

        /// <summary>
        /// The unsigned 2.0 CancelarNfseEnvio (rps null) or SubstituirNfseEnvio (with the Rps element of
        /// rps: a signed Rps or the GerarNfseEnvio holding it) for NFS-e numero; codigo 5615-5617 (with
        /// msg) when numero, municipio or that Rps is missing.
        /// </summary>
        private static string BuildPedidoCancelamentoV2(string cnpj, string im, string numero, string municipio, string codigoCancelamento, string rps, out int codigo, out string msg)
        {
            XmlNode novo = rps == null ? null : FindNode(rps, "//*[local-name()='Rps']");
            codigo = String.IsNullOrEmpty(numero) ? 5615 : String.IsNullOrEmpty(municipio) ? 5616 : rps != null && novo == null ? 5617 : 0;
            msg = codigo == 0 ? null : new string[] { CancelNumberMissingErrorMessage, CodigoMunicipioMissingErrorMessage, SubstituteRpsMissingErrorMessage }[codigo - 5615];
            string pedido = String.Format("<Pedido><InfPedidoCancelamento Id=\"pedido{0}\"><IdentificacaoNfse>{1}{2}{3}</IdentificacaoNfse>{4}</InfPedidoCancelamento></Pedido>",
                EscapeXmlAttribute(numero), Tag("Numero", numero), BuildIdentificacaoTag(cnpj, null, im), Tag("CodigoMunicipio", municipio), Tag("CodigoCancelamento", codigoCancelamento));
            return rps == null ? String.Format("<CancelarNfseEnvio xmlns=\"{0}\">{1}</CancelarNfseEnvio>", NamespaceAbrasf2, pedido)
                : String.Format("<SubstituirNfseEnvio xmlns=\"{0}\"><SubstituicaoNfse Id=\"substituicao{1}\">{2}{3}</SubstituicaoNfse></SubstituirNfseEnvio>", NamespaceAbrasf2, EscapeXmlAttribute(numero), pedido, novo == null ? "" : novo.OuterXml);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SubstituirNFSe_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string numeroNFSe, string codigoMunicipio,
                        string codigoCancelamento, string novoRPS,
                        out string NfseSubstituidora, out string novoNumeroNfse, out string codigoVerificacao,
                        out string NfseSubstituida, out string listaMensagemAlertaRetorno,
                        out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            NfseSubstituidora = null;
            novoNumeroNfse = null;
            codigoVerificacao = null;
            NfseSubstituida = null;
            listaMensagemAlertaRetorno = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            int codigo;
            string msg;
            msgDados = BuildPedidoCancelamentoV2(CNPJPrestador, IMPrestador, numeroNFSe, codigoMunicipio, codigoCancelamento, novoRPS ?? "", out codigo, out msg);
            // ABRASF 2.0 signs the Pedido and then the SubstituicaoNfse (its Signature follows it).
            string resposta = CallWebServiceV2("SubstituirNfse", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, codigo, msg, ref msgDados, 1, "RetSubstituicao/NfseSubstituidora", out cResultado, out msgResultado,
                out NfseSubstituidora, out listaMensagemAlertaRetorno, out listaMensagemRetorno, out _, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca, "InfPedidoCancelamento", "SubstituicaoNfse");
            novoNumeroNfse = GetNodeValue(NfseSubstituidora, "Numero");
            codigoVerificacao = GetNodeValue(NfseSubstituidora, "CodigoVerificacao");
            XmlNode substituida = FindNode(resposta, "//*[local-name()='RetSubstituicao']/*[local-name()='NfseSubstituida']");
            NfseSubstituida = substituida == null ? null : substituida.InnerXml;
            return resposta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaLoteRPS_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string protocolo, out string situacao,
                        out string listaNFSe, out string listaMensagemAlertaRetorno,
                        out string listaMensagemRetorno, out string listaMensagemRetornoLote,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            situacao = null;
            listaNFSe = null;
            listaMensagemAlertaRetorno = null;
            listaMensagemRetorno = null;
            listaMensagemRetornoLote = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            msgDados = String.Format("<ConsultarLoteRpsEnvio xmlns=\"{0}\"><Prestador>{1}</Prestador>{2}</ConsultarLoteRpsEnvio>", NamespaceAbrasf2, BuildIdentificacaoTag(CNPJPrestador, null, IMPrestador), Tag("Protocolo", protocolo));
            return CallWebServiceV2("ConsultarLoteRps", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out listaMensagemAlertaRetorno, out listaMensagemRetorno, out listaMensagemRetornoLote, out situacao, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSeRPS_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string numeroRPS, string serieRPS, string tipoRPS,
                        out string listaNFSe, out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            listaNFSe = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            msgDados = String.Format("<ConsultarNfseRpsEnvio xmlns=\"{0}\"><IdentificacaoRps>{1}{2}{3}</IdentificacaoRps><Prestador>{4}</Prestador></ConsultarNfseRpsEnvio>",
                NamespaceAbrasf2, Tag("Numero", numeroRPS), Tag("Serie", serieRPS), Tag("Tipo", tipoRPS), BuildIdentificacaoTag(CNPJPrestador, null, IMPrestador));
            return CallWebServiceV2("ConsultarNfsePorRps", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out _, out listaMensagemRetorno, out _, out _, out _, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSeServicoPrestado_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado, string CNPJPrestador,
                        string IMPrestador, string NumeroNfse,
                        string DataInicialEmissao, string DataFinalEmissao,
                        string DataInicialCompetencia, string DataFinalCompetencia,
                        string CNPJTomador, string CPFTomador, string IMTomador,
                        string CNPJIntermediario, string CPFIntermediario, string IMIntermediario,
                        string pagina,
                        out string listaNFSe, out string proximaPagina,
                        out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            listaNFSe = null;
            proximaPagina = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            msgDados = BuildConsultaNfseV2("ConsultarNfseServicoPrestadoEnvio", Tag("Prestador", BuildIdentificacaoTag(CNPJPrestador, null, IMPrestador), true), "", NumeroNfse, DataInicialEmissao, DataFinalEmissao,
                DataInicialCompetencia, DataFinalCompetencia, CNPJTomador, CPFTomador, IMTomador, CNPJIntermediario, CPFIntermediario, IMIntermediario, pagina);
            return CallWebServiceV2("ConsultarNfseServicoPrestado", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out _, out listaMensagemRetorno, out _, out _, out proximaPagina, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        /// <summary>
        /// The 2.0 query raiz: inicio, NumeroNfse, PeriodoEmissao, PeriodoCompetencia, prestador, Tomador,
        /// Intermediario and Pagina, in the order of nfse_v2.xsd, each group only when given.
        /// </summary>
        private static string BuildConsultaNfseV2(string raiz, string inicio, string prestador, string numeroNfse, string dataInicialEmissao, string dataFinalEmissao, string dataInicialCompetencia,
            string dataFinalCompetencia, string cnpjTomador, string cpfTomador, string imTomador, string cnpjIntermediario, string cpfIntermediario, string imIntermediario, string pagina)
        {
            return String.Format("<{0} xmlns=\"{1}\">{2}{3}{4}{5}{6}{7}{8}{9}</{0}>", raiz, NamespaceAbrasf2, inicio, Tag("NumeroNfse", numeroNfse),
                Tag("PeriodoEmissao", Tag("DataInicial", dataInicialEmissao) + Tag("DataFinal", dataFinalEmissao), true),
                Tag("PeriodoCompetencia", Tag("DataInicial", dataInicialCompetencia) + Tag("DataFinal", dataFinalCompetencia), true), prestador,
                Tag("Tomador", BuildIdentificacaoTag(cnpjTomador, cpfTomador, imTomador), true), Tag("Intermediario", BuildIdentificacaoTag(cnpjIntermediario, cpfIntermediario, imIntermediario), true), Tag("Pagina", pagina));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSeServicoTomado_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado,
                        string CNPJConsulente, string CPFConsulente, string IMConsulente,
                        string CNPJPrestador, string CPFPrestador, string IMPrestador,
                        string NumeroNfse,
                        string DataInicialEmissao, string DataFinalEmissao,
                        string DataInicialCompetencia, string DataFinalCompetencia,
                        string CNPJTomador, string CPFTomador, string IMTomador,
                        string CNPJIntermediario, string CPFIntermediario, string IMIntermediario,
                        string pagina,
                        out string listaNFSe, out string proximaPagina,
                        out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            listaNFSe = null;
            proximaPagina = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            int codigo = String.IsNullOrEmpty(CNPJConsulente) ? 5609 : IsValidCnpj(CNPJConsulente) ? 0 : 5610;
            msgDados = BuildConsultaNfseV2("ConsultarNfseServicoTomadoEnvio", Tag("Consulente", BuildIdentificacaoTag(CNPJConsulente, CPFConsulente, IMConsulente), true),
                Tag("Prestador", BuildIdentificacaoTag(CNPJPrestador, CPFPrestador, IMPrestador), true), NumeroNfse, DataInicialEmissao, DataFinalEmissao,
                DataInicialCompetencia, DataFinalCompetencia, CNPJTomador, CPFTomador, IMTomador, CNPJIntermediario, CPFIntermediario, IMIntermediario, pagina);
            return CallWebServiceV2("ConsultarNfseServicoTomado", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJConsulente, codigo,
                String.Format(codigo == 5609 ? ConsulenteCnpjMissingErrorMessage : ConsulenteCnpjInvalidErrorMessage, CNPJConsulente), ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out _, out listaMensagemRetorno, out _, out _, out proximaPagina, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ConsultaNFSeFaixa_v2(string cMunicipio, string nomeCertificado, int tipoAmbiente,
                        string versao, out string msgDados,
                        out int cResultado, out string msgResultado,
                        string CNPJPrestador, string IMPrestador,
                        string NumeroNfseInicial, string NumeroNfseFinal,
                        string pagina,
                        out string listaNFSe, out string proximaPagina,
                        out string listaMensagemRetorno,
                        out string SoapMsgTx, out string SoapMsgRx, string proxy,
                        string usuario, string senha, string licenca)
        {
            msgDados = null;
            cResultado = 0;
            msgResultado = null;
            listaNFSe = null;
            proximaPagina = null;
            listaMensagemRetorno = null;
            SoapMsgTx = null;
            SoapMsgRx = null;
            msgDados = String.Format("<ConsultarNfseFaixaEnvio xmlns=\"{0}\"><Prestador>{1}</Prestador><Faixa>{2}{3}</Faixa>{4}</ConsultarNfseFaixaEnvio>", NamespaceAbrasf2,
                BuildIdentificacaoTag(CNPJPrestador, null, IMPrestador), Tag("NumeroNfseInicial", NumeroNfseInicial), Tag("NumeroNfseFinal", NumeroNfseFinal), Tag("Pagina", pagina));
            return CallWebServiceV2("ConsultarNfsePorFaixa", cMunicipio, nomeCertificado, tipoAmbiente, versao, CNPJPrestador, 0, null, ref msgDados, 0, "CompNfse", out cResultado, out msgResultado,
                out listaNFSe, out _, out listaMensagemRetorno, out _, out _, out proximaPagina, out SoapMsgTx, out SoapMsgRx, proxy, usuario, senha, licenca);
        }

        /// <summary>
        /// Reads an ABRASF 2.0 reply: listaNFSe the elements at tagName (local names joined by "/", below
        /// any element), whole (mode 0) or their contents (mode 1); the alert, message and batch message
        /// lists as "Codigo - Mensagem - Correcao" lines (a group such as IdentificacaoRps as
        /// "Numero-Serie-Tipo"); the reply's Situacao; whether there is a ProximaPagina. 5017 for no XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseNfseListResult(string xml, int mode, string tagName, out string listaNFSe, out string listaMensagemAlertaRetorno, out string listaMensagemRetorno, out string listaMensagemRetornoLote, out string situacao, out bool proximaPagina)
        {
            listaNFSe = null;
            listaMensagemAlertaRetorno = null;
            listaMensagemRetorno = null;
            listaMensagemRetornoLote = null;
            situacao = null;
            proximaPagina = false;
            string[] listas = { "ListaMensagemAlertaRetorno", "ListaMensagemRetorno", "ListaMensagemRetornoLote" }, linhas = new string[3];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                foreach (XmlNode nfse in doc.SelectNodes("//*[local-name()='" + tagName.Replace("/", "']/*[local-name()='") + "']"))
                    listaNFSe += mode == 0 ? nfse.OuterXml : nfse.InnerXml;
                for (int i = 0; i < listas.Length; i++)
                {
                    foreach (XmlNode mensagem in doc.SelectNodes("//*[local-name()='" + listas[i] + "']/*"))
                    {
                        string linha = "";
                        foreach (XmlNode campo in mensagem.ChildNodes)
                            foreach (XmlNode parte in campo.ChildNodes)
                                linha += (linha.Length == 0 ? "" : parte == campo.FirstChild ? " - " : "-") + parte.InnerText;
                        linhas[i] = linhas[i] == null ? linha : linhas[i] + "\r\n" + linha;
                    }
                }
                XmlNode valor = doc.SelectSingleNode("/*/*[local-name()='Situacao']");
                situacao = valor == null ? null : valor.InnerText;
                proximaPagina = doc.SelectSingleNode("//*[local-name()='ProximaPagina']") != null;
            }
            catch (Exception)
            {
                return 5017;
            }
            listaMensagemAlertaRetorno = linhas[0];
            listaMensagemRetorno = linhas[1];
            listaMensagemRetornoLote = linhas[2];
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractSoapBody(string soap)
        {
            XmlNode body = FindNode(soap, "/*[local-name()='Envelope']/*[local-name()='Body']");
            return body == null ? null : body.InnerXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractSoapFault(string soap)
        {
            XmlNode texto = FindNode(soap, "//*[local-name()='Fault']/*[local-name()='faultstring' or local-name()='Reason']");
            return texto == null ? null : texto.InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractSoapHeader(string soap)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractXmlDeclaration(string xml)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ExtractMessageParts(string xml, out string header, out string body)
        {
            header = null;
            body = null;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string FormatXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            StringWriter texto = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(texto);
            writer.Formatting = Formatting.Indented;
            doc.WriteTo(writer);
            writer.Flush();
            return texto.ToString();
        }

        /// <summary>
        /// Loading without PreserveWhitespace drops the white space between tags; text is kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string CompressXmlWhitespace(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.OuterXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string EscapeXmlAttribute(string text)
        {
            return EscapeXmlText(text).Replace("\"", "&quot;");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string UnescapeXmlAttribute(string text)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string AssinarURI(string XMLString, string URI, string NomeCertificado, out int cResultado, out string msgResultado)
        {
            cResultado = 0;
            msgResultado = null;
            if (String.IsNullOrEmpty(URI))
            {
                cResultado = 5309;
                msgResultado = UriParameterRequiredMessage;
                return null;
            }
            X509Certificate2 certificado = GetSigningCertificate(NomeCertificado, out cResultado, out msgResultado);
            if (certificado == null)
                return null;
            return SignXmlWithCertificate(XMLString, null, null, URI, certificado, null, null, null, out cResultado, out msgResultado);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Util()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateDefaultServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
