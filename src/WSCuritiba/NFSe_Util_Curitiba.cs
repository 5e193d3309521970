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

        public nfse() {
            this.Url = "http://www.e-governeapps2.com.br/nfse.asmx";
            if (this.IsLocalFileSystemWebService(this.Url))
                base.UseDefaultCredentials = true;
            else
                this.useDefaultCredentialsSetExplicitly = true;
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if (this.IsLocalFileSystemWebService(base.Url) && !this.useDefaultCredentialsSetExplicitly && !this.IsLocalFileSystemWebService(value))
                    base.UseDefaultCredentials = false;
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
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
            return (EnviarLoteRpsResposta)this.Invoke("RecepcionarLoteRps", new object[] { EnviarLoteRpsEnvio })[0];
        }

        public void RecepcionarLoteRpsAsync(EnviarLoteRpsEnvio EnviarLoteRpsEnvio) {
            this.RecepcionarLoteRpsAsync(EnviarLoteRpsEnvio, null);
        }
        
        public void RecepcionarLoteRpsAsync(EnviarLoteRpsEnvio EnviarLoteRpsEnvio, object userState) {
            this.InvokeAsync("RecepcionarLoteRps", new object[] { EnviarLoteRpsEnvio }, this.RecepcionarLoteRpsOperationCompleted = this.RecepcionarLoteRpsOperationCompleted ?? this.OnRecepcionarLoteRpsOperationCompleted, userState);
        }
        
        private void OnRecepcionarLoteRpsOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.RecepcionarLoteRpsCompleted?.Invoke(this, new RecepcionarLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarSituacaoLoteRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarSituacaoLoteRpsResposta ConsultarSituacaoLoteRps(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio) {
            return (ConsultarSituacaoLoteRpsResposta)this.Invoke("ConsultarSituacaoLoteRps", new object[] { ConsultarSituacaoLoteRpsEnvio })[0];
        }

        public void ConsultarSituacaoLoteRpsAsync(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio) {
            this.ConsultarSituacaoLoteRpsAsync(ConsultarSituacaoLoteRpsEnvio, null);
        }
        
        public void ConsultarSituacaoLoteRpsAsync(ConsultarSituacaoLoteRpsEnvio ConsultarSituacaoLoteRpsEnvio, object userState) {
            this.InvokeAsync("ConsultarSituacaoLoteRps", new object[] { ConsultarSituacaoLoteRpsEnvio }, this.ConsultarSituacaoLoteRpsOperationCompleted = this.ConsultarSituacaoLoteRpsOperationCompleted ?? this.OnConsultarSituacaoLoteRpsOperationCompleted, userState);
        }
        
        private void OnConsultarSituacaoLoteRpsOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.ConsultarSituacaoLoteRpsCompleted?.Invoke(this, new ConsultarSituacaoLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarNfsePorRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarNfseRpsResposta ConsultarNfsePorRps(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio) {
            return (ConsultarNfseRpsResposta)this.Invoke("ConsultarNfsePorRps", new object[] { ConsultarNfseRpsEnvio })[0];
        }

        public void ConsultarNfsePorRpsAsync(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio) {
            this.ConsultarNfsePorRpsAsync(ConsultarNfseRpsEnvio, null);
        }
        
        public void ConsultarNfsePorRpsAsync(ConsultarNfseRpsEnvio ConsultarNfseRpsEnvio, object userState) {
            this.InvokeAsync("ConsultarNfsePorRps", new object[] { ConsultarNfseRpsEnvio }, this.ConsultarNfsePorRpsOperationCompleted = this.ConsultarNfsePorRpsOperationCompleted ?? this.OnConsultarNfsePorRpsOperationCompleted, userState);
        }
        
        private void OnConsultarNfsePorRpsOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.ConsultarNfsePorRpsCompleted?.Invoke(this, new ConsultarNfsePorRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarNfse", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarNfseResposta ConsultarNfse(ConsultarNfseEnvio ConsultarNfseEnvio) {
            return (ConsultarNfseResposta)this.Invoke("ConsultarNfse", new object[] { ConsultarNfseEnvio })[0];
        }

        public void ConsultarNfseAsync(ConsultarNfseEnvio ConsultarNfseEnvio) {
            this.ConsultarNfseAsync(ConsultarNfseEnvio, null);
        }
        
        public void ConsultarNfseAsync(ConsultarNfseEnvio ConsultarNfseEnvio, object userState) {
            this.InvokeAsync("ConsultarNfse", new object[] { ConsultarNfseEnvio }, this.ConsultarNfseOperationCompleted = this.ConsultarNfseOperationCompleted ?? this.OnConsultarNfseOperationCompleted, userState);
        }
        
        private void OnConsultarNfseOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.ConsultarNfseCompleted?.Invoke(this, new ConsultarNfseCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ConsultarLoteRps", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarLoteRpsResposta ConsultarLoteRps(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio) {
            return (ConsultarLoteRpsResposta)this.Invoke("ConsultarLoteRps", new object[] { ConsultarLoteRpsEnvio })[0];
        }

        public void ConsultarLoteRpsAsync(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio) {
            this.ConsultarLoteRpsAsync(ConsultarLoteRpsEnvio, null);
        }
        
        public void ConsultarLoteRpsAsync(ConsultarLoteRpsEnvio ConsultarLoteRpsEnvio, object userState) {
            this.InvokeAsync("ConsultarLoteRps", new object[] { ConsultarLoteRpsEnvio }, this.ConsultarLoteRpsOperationCompleted = this.ConsultarLoteRpsOperationCompleted ?? this.OnConsultarLoteRpsOperationCompleted, userState);
        }
        
        private void OnConsultarLoteRpsOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.ConsultarLoteRpsCompleted?.Invoke(this, new ConsultarLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/CancelarNfse", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CancelarNfseResposta CancelarNfse(CancelarNfseEnvio CancelarNfseEnvio) {
            return (CancelarNfseResposta)this.Invoke("CancelarNfse", new object[] { CancelarNfseEnvio })[0];
        }

        public void CancelarNfseAsync(CancelarNfseEnvio CancelarNfseEnvio) {
            this.CancelarNfseAsync(CancelarNfseEnvio, null);
        }
        
        public void CancelarNfseAsync(CancelarNfseEnvio CancelarNfseEnvio, object userState) {
            this.InvokeAsync("CancelarNfse", new object[] { CancelarNfseEnvio }, this.CancelarNfseOperationCompleted = this.CancelarNfseOperationCompleted ?? this.OnCancelarNfseOperationCompleted, userState);
        }
        
        private void OnCancelarNfseOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.CancelarNfseCompleted?.Invoke(this, new CancelarNfseCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/ValidarXml", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ListaMensagemRetorno ValidarXml(string xml) {
            return (ListaMensagemRetorno)this.Invoke("ValidarXml", new object[] { xml })[0];
        }

        public void ValidarXmlAsync(string xml) {
            this.ValidarXmlAsync(xml, null);
        }
        
        public void ValidarXmlAsync(string xml, object userState) {
            this.InvokeAsync("ValidarXml", new object[] { xml }, this.ValidarXmlOperationCompleted = this.ValidarXmlOperationCompleted ?? this.OnValidarXmlOperationCompleted, userState);
        }
        
        private void OnValidarXmlOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.ValidarXmlCompleted?.Invoke(this, new ValidarXmlCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.e-governeapps2.com.br/RecepcionarXml", RequestNamespace="http://www.e-governeapps2.com.br/", ResponseNamespace="http://www.e-governeapps2.com.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RecepcionarXml(string metodo, string xml) {
            return (string)this.Invoke("RecepcionarXml", new object[] { metodo, xml })[0];
        }

        public void RecepcionarXmlAsync(string metodo, string xml) {
            this.RecepcionarXmlAsync(metodo, xml, null);
        }
        
        public void RecepcionarXmlAsync(string metodo, string xml, object userState) {
            this.InvokeAsync("RecepcionarXml", new object[] { metodo, xml }, this.RecepcionarXmlOperationCompleted = this.RecepcionarXmlOperationCompleted ?? this.OnRecepcionarXmlOperationCompleted, userState);
        }
        
        private void OnRecepcionarXmlOperationCompleted(object e) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)e;
            this.RecepcionarXmlCompleted?.Invoke(this, new RecepcionarXmlCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (string.IsNullOrEmpty(url))
                return false;
            System.Uri wsUri = new System.Uri(url);
            return wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0;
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
                return this.loteRpsField;
            }
            set {
                this.loteRpsField = value;
            }
        }
        
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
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
                return this.numeroLoteField;
            }
            set {
                this.numeroLoteField = value;
            }
        }
        
        public string Cnpj {
            get {
                return this.cnpjField;
            }
            set {
                this.cnpjField = value;
            }
        }
        
        public string InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        
        public int QuantidadeRps {
            get {
                return this.quantidadeRpsField;
            }
            set {
                this.quantidadeRpsField = value;
            }
        }
        
        public Rps[] ListaRps {
            get {
                return this.listaRpsField;
            }
            set {
                this.listaRpsField = value;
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
                return this.infRpsField;
            }
            set {
                this.infRpsField = value;
            }
        }
        
        public SignatureType Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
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
                return this.identificacaoRpsField;
            }
            set {
                this.identificacaoRpsField = value;
            }
        }
        
        public System.DateTime DataEmissao {
            get {
                return this.dataEmissaoField;
            }
            set {
                this.dataEmissaoField = value;
            }
        }
        
        public byte NaturezaOperacao {
            get {
                return this.naturezaOperacaoField;
            }
            set {
                this.naturezaOperacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<byte> RegimeEspecialTributacao {
            get {
                return this.regimeEspecialTributacaoField;
            }
            set {
                this.regimeEspecialTributacaoField = value;
            }
        }
        
        public byte OptanteSimplesNacional {
            get {
                return this.optanteSimplesNacionalField;
            }
            set {
                this.optanteSimplesNacionalField = value;
            }
        }
        
        public byte IncentivadorCultural {
            get {
                return this.incentivadorCulturalField;
            }
            set {
                this.incentivadorCulturalField = value;
            }
        }
        
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public tcIdentificacaoRps RpsSubstituido {
            get {
                return this.rpsSubstituidoField;
            }
            set {
                this.rpsSubstituidoField = value;
            }
        }
        
        public tcDadosServico Servico {
            get {
                return this.servicoField;
            }
            set {
                this.servicoField = value;
            }
        }
        
        public tcIdentificacaoPrestador Prestador {
            get {
                return this.prestadorField;
            }
            set {
                this.prestadorField = value;
            }
        }

        public tcDadosTomador Tomador {
            get {
                return this.tomadorField;
            }
            set {
                this.tomadorField = value;
            }
        }
        
        public tcIdentificacaoIntermediarioServico IntermediarioServico {
            get {
                return this.intermediarioServicoField;
            }
            set {
                this.intermediarioServicoField = value;
            }
        }
        
        public tcDadosConstrucaoCivil ContrucaoCivil {
            get {
                return this.construcaoCivilField;
            }
            set {
                this.construcaoCivilField = value;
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
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        public byte Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class EnviarLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarSituacaoLoteRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarSituacaoLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarNfseRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarNfseRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarNfseEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarNfseResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarLoteRpsEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ConsultarLoteRpsResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class CancelarNfseEnvio {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class CancelarNfseResposta {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class ListaMensagemRetorno {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class tcDadosServico {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class tcIdentificacaoPrestador {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class tcDadosTomador {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class tcIdentificacaoIntermediarioServico {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.e-governeapps2.com.br/")]
    public class tcDadosConstrucaoCivil {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2000/09/xmldsig#")]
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
