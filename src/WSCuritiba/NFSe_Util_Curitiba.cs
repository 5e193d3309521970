namespace NFSe_Util.WSCuritiba {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="nfseSoap", Namespace="http://www.e-governeapps2.com.br/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(tcRps))]
    public class nfse : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RecepcionarLoteRpsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarSituacaoLoteRpsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarNfsePorRpsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarNfseOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsultarLoteRpsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelarNfseOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidarXmlOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecepcionarXmlOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public new string Url {
            get {
                return null;
            }
            set {
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return true;
            }
            set {
            }
        }
        
        public event RecepcionarLoteRpsCompletedEventHandler RecepcionarLoteRpsCompleted;

        public event ConsultarSituacaoLoteRpsCompletedEventHandler ConsultarSituacaoLoteRpsCompleted;

        public event ConsultarNfsePorRpsCompletedEventHandler ConsultarNfsePorRpsCompleted;

        public event ConsultarNfseCompletedEventHandler ConsultarNfseCompleted;

        public event ConsultarLoteRpsCompletedEventHandler ConsultarLoteRpsCompleted;

        public event CancelarNfseCompletedEventHandler CancelarNfseCompleted;

        public event ValidarXmlCompletedEventHandler ValidarXmlCompleted;

        public event RecepcionarXmlCompletedEventHandler RecepcionarXmlCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/RecepcionarLoteRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EnviarLoteRpsResposta RecepcionarLoteRps(EnviarLoteRpsEnvio EnviarLoteRpsEnvio) {
            return null;
        }

        public void RecepcionarLoteRpsAsync(EnviarLoteRpsEnvio EnviarLoteRpsEnvio) {
        }
        
        public void RecepcionarLoteRpsAsync(EnviarLoteRpsEnvio EnviarLoteRpsEnvio, object userState) {
        }
        
        private void OnRecepcionarLoteRpsOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarSituacaoLoteRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarSituacaoLoteRpsResposta ConsultarSituacaoLoteRps(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio) {
            return null;
        }

        public void ConsultarSituacaoLoteRpsAsync(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio) {
        }
        
        public void ConsultarSituacaoLoteRpsAsync(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio, object userState) {
        }
        
        private void OnConsultarSituacaoLoteRpsOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarNfsePorRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarNfseRpsResposta ConsultarNfsePorRps(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio) {
            return null;
        }

        public void ConsultarNfsePorRpsAsync(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio) {
        }
        
        public void ConsultarNfsePorRpsAsync(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio, object userState) {
        }
        
        private void OnConsultarNfsePorRpsOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarNfse", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarNfseResposta ConsultarNfse(ConsultarNfseEnvio ConsultarNfseEnvio) {
            return null;
        }

        public void ConsultarNfseAsync(ConsultarNfseEnvio ConsultarNfseEnvio) {
        }
        
        public void ConsultarNfseAsync(ConsultarNfseEnvio ConsultarNfseEnvio, object userState) {
        }
        
        private void OnConsultarNfseOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarLoteRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarLoteRpsResposta ConsultarLoteRps(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio) {
            return null;
        }

        public void ConsultarLoteRpsAsync(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio) {
        }
        
        public void ConsultarLoteRpsAsync(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio, object userState) {
        }
        
        private void OnConsultarLoteRpsOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/CancelarNfse", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CancelarNfseResposta CancelarNfse(CancelarNfseEnvio CancelarNfseEnvio) {
            return null;
        }

        public void CancelarNfseAsync(CancelarNfseEnvio CancelarNfseEnvio) {
        }
        
        public void CancelarNfseAsync(CancelarNfseEnvio CancelarNfseEnvio, object userState) {
        }
        
        private void OnCancelarNfseOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ValidarXml", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ListaMensagemRetorno ValidarXml(string xml) {
            return null;
        }

        public void ValidarXmlAsync(string xml) {
        }
        
        public void ValidarXmlAsync(string xml, object userState) {
        }
        
        private void OnValidarXmlOperationCompleted(object e) {
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/RecepcionarXml", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RecepcionarXml(string metodo, string xml) {
            return null;
        }

        public void RecepcionarXmlAsync(string metodo, string xml) {
        }
        
        public void RecepcionarXmlAsync(string metodo, string xml, object userState) {
        }
        
        private void OnRecepcionarXmlOperationCompleted(object e) {
        }
        
        public new void CancelAsync(object userState) {
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            return true;
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnviarLoteRpsEnvio {
        
        private tcLoteRps loteRpsField;
        
        private SignatureType signatureField;
        
        public tcLoteRps LoteRps {
            get {
                return null;
            }
            set {
            }
        }
        
        public SignatureType Signature {
            get {
                return null;
            }
            set {
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcLoteRps {
        
        private ulong numeroLoteField;
        
        private string cnpjField;
        
        private string inscricaoMunicipalField;
        
        private int quantidadeRpsField;
        
        private Rps[] listaRpsField;
        
        public ulong NumeroLote {
            get {
                return 0ul;
            }
            set {
            }
        }
        
        public string Cnpj {
            get {
                return null;
            }
            set {
            }
        }
        
        public string InscricaoMunicipal {
            get {
                return null;
            }
            set {
            }
        }
        
        public int QuantidadeRps {
            get {
                return 0;
            }
            set {
            }
        }
        
        public Rps[] ListaRps {
            get {
                return null;
            }
            set {
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Rps))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcRps {
        
        private tcInfRps infRpsField;
        
        private SignatureType signatureField;
        
        public tcInfRps InfRps {
            get {
                return null;
            }
            set {
            }
        }
        
        public SignatureType Signature {
            get {
                return null;
            }
            set {
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Rps : tcRps {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcInfRps {
        
        private tcIdentificacaoRps identificacaoRpsField;
        
        private System.DateTime dataEmissaoField;
        
        private byte naturezaOperacaoField;
        
        private System.Nullable<byte> regimeEspecialTributacaoField;
        
        private byte optanteSimplesNacionalField;
        
        private byte incentivadorCulturalField;
        
        private byte statusField;
        
        private tcIdentificacaoRps rpsSubstituidoField;
        
        private tcDadosServico servicoField;
        
        private tcIdentificacaoPrestador prestadorField;
        
        private tcDadosTomador tomadorField;
        
        private tcIdentificacaoIntermediarioServico intermediarioServicoField;
        
        private tcDadosConstrucaoCivil construcaoCivilField;

        public tcIdentificacaoRps IdentificacaoRps {
            get {
                return null;
            }
            set {
            }
        }
        
        public System.DateTime DataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
            }
        }
        
        public byte NaturezaOperacao {
            get {
                return 0;
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> RegimeEspecialTributacao {
            get;
            set;
        }
        
        public byte OptanteSimplesNacional {
            get {
                return 0;
            }
            set {
            }
        }
        
        public byte IncentivadorCultural {
            get {
                return 0;
            }
            set {
            }
        }
        
        public byte Status {
            get {
                return 0;
            }
            set {
            }
        }
        
        public tcIdentificacaoRps RpsSubstituido {
            get {
                return null;
            }
            set {
            }
        }
        
        public tcDadosServico Servico {
            get {
                return null;
            }
            set {
            }
        }
        
        public tcIdentificacaoPrestador Prestador {
            get {
                return null;
            }
            set {
            }
        }

        public tcDadosTomador Tomador {
            get {
                return null;
            }
            set {
            }
        }
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico {
            get {
                return null;
            }
            set {
            }
        }
        
        public tcDadosConstrucaoCivil ContrucaoCivil {
            get {
                return null;
            }
            set {
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcIdentificacaoRps {
        
        private ulong numeroField;
        
        private string serieField;
        
        private byte tipoField;
        
        public ulong Numero {
            get {
                return 0ul;
            }
            set {
            }
        }
        
        public string Serie {
            get {
                return null;
            }
            set {
            }
        }
        
        public byte Tipo {
            get {
                return 0;
            }
            set {
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class EnviarLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarSituacaoLoteRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarSituacaoLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarNfseRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarNfseRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarNfseEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarNfseResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarLoteRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ConsultarLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelarNfseEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CancelarNfseResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ListaMensagemRetorno {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcDadosServico {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcIdentificacaoPrestador {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcDadosTomador {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcIdentificacaoIntermediarioServico {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class tcDadosConstrucaoCivil {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5420")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SignatureType {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RecepcionarLoteRpsCompletedEventHandler(object sender, RecepcionarLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecepcionarLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecepcionarLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public EnviarLoteRpsResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((EnviarLoteRpsResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarSituacaoLoteRpsCompletedEventHandler(object sender, ConsultarSituacaoLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarSituacaoLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarSituacaoLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ConsultarSituacaoLoteRpsResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConsultarSituacaoLoteRpsResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarNfsePorRpsCompletedEventHandler(object sender, ConsultarNfsePorRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarNfsePorRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarNfsePorRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ConsultarNfseRpsResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConsultarNfseRpsResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarNfseCompletedEventHandler(object sender, ConsultarNfseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarNfseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarNfseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ConsultarNfseResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConsultarNfseResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarLoteRpsCompletedEventHandler(object sender, ConsultarLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ConsultarLoteRpsResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ConsultarLoteRpsResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void CancelarNfseCompletedEventHandler(object sender, CancelarNfseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelarNfseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarNfseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public CancelarNfseResposta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CancelarNfseResposta)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ValidarXmlCompletedEventHandler(object sender, ValidarXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidarXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ValidarXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ListaMensagemRetorno Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ListaMensagemRetorno)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RecepcionarXmlCompletedEventHandler(object sender, RecepcionarXmlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecepcionarXmlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecepcionarXmlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
