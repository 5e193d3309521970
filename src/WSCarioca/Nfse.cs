namespace NFSe_Util.WSCarioca {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NfseSoap", Namespace="http://notacarioca.rio.gov.br/")]
    public partial class Nfse : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback consultarNfseOperationCompleted;

        private System.Threading.SendOrPostCallback consultarNfsePorRpsOperationCompleted;

        private System.Threading.SendOrPostCallback consultarLoteRpsOperationCompleted;

        private System.Threading.SendOrPostCallback consultarSituacaoLoteRpsOperationCompleted;

        private System.Threading.SendOrPostCallback recepcionarLoteRpsOperationCompleted;

        private System.Threading.SendOrPostCallback cancelarNfseOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        private ConsultarNfseCompletedEventHandler consultarNfseCompletedHandler;

        private ConsultarNfsePorRpsCompletedEventHandler consultarNfsePorRpsCompletedHandler;

        private ConsultarLoteRpsCompletedEventHandler consultarLoteRpsCompletedHandler;

        private ConsultarSituacaoLoteRpsCompletedEventHandler consultarSituacaoLoteRpsCompletedHandler;

        private RecepcionarLoteRpsCompletedEventHandler recepcionarLoteRpsCompletedHandler;

        private CancelarNfseCompletedEventHandler cancelarNfseCompletedHandler;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Nfse() {
            this.Url = "http://notacarioca.rio.gov.br/Nfse.asmx";
            if (this.IsLocalFileSystemWebService(this.Url))
                base.UseDefaultCredentials = true;
            else
                this.useDefaultCredentialsSetExplicitly = true;
        }
        
        public new string Url {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.Url;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                if (this.IsLocalFileSystemWebService(base.Url) && !this.useDefaultCredentialsSetExplicitly && !this.IsLocalFileSystemWebService(value))
                    base.UseDefaultCredentials = false;
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return base.UseDefaultCredentials;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event ConsultarNfseCompletedEventHandler ConsultarNfseCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.consultarNfseCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.consultarNfseCompletedHandler -= value;
            }
        }
        
        public event ConsultarNfsePorRpsCompletedEventHandler ConsultarNfsePorRpsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.consultarNfsePorRpsCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.consultarNfsePorRpsCompletedHandler -= value;
            }
        }

        public event ConsultarLoteRpsCompletedEventHandler ConsultarLoteRpsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.consultarLoteRpsCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.consultarLoteRpsCompletedHandler -= value;
            }
        }
        
        public event ConsultarSituacaoLoteRpsCompletedEventHandler ConsultarSituacaoLoteRpsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.consultarSituacaoLoteRpsCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.consultarSituacaoLoteRpsCompletedHandler -= value;
            }
        }
        
        public event RecepcionarLoteRpsCompletedEventHandler RecepcionarLoteRpsCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.recepcionarLoteRpsCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.recepcionarLoteRpsCompletedHandler -= value;
            }
        }
        
        public event CancelarNfseCompletedEventHandler CancelarNfseCompleted {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.cancelarNfseCompletedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.cancelarNfseCompletedHandler -= value;
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/ConsultarNfse", RequestElementName="ConsultarNfseRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string ConsultarNfse(string inputXML) {
            return (string)this.Invoke("ConsultarNfse", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarNfseAsync(string inputXML) {
            this.ConsultarNfseAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarNfseAsync(string inputXML, object userState) {
            this.InvokeAsync("ConsultarNfse", new object[] { inputXML }, this.consultarNfseOperationCompleted = this.consultarNfseOperationCompleted ?? this.OnConsultarNfseOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnConsultarNfseOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.consultarNfseCompletedHandler?.Invoke(this, new ConsultarNfseCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/ConsultarNfsePorRps", RequestElementName="ConsultarNfsePorRpsRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string ConsultarNfsePorRps(string inputXML) {
            return (string)this.Invoke("ConsultarNfsePorRps", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarNfsePorRpsAsync(string inputXML) {
            this.ConsultarNfsePorRpsAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarNfsePorRpsAsync(string inputXML, object userState) {
            this.InvokeAsync("ConsultarNfsePorRps", new object[] { inputXML }, this.consultarNfsePorRpsOperationCompleted = this.consultarNfsePorRpsOperationCompleted ?? this.OnConsultarNfsePorRpsOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnConsultarNfsePorRpsOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.consultarNfsePorRpsCompletedHandler?.Invoke(this, new ConsultarNfsePorRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/ConsultarLoteRps", RequestElementName="ConsultarLoteRpsRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string ConsultarLoteRps(string inputXML) {
            return (string)this.Invoke("ConsultarLoteRps", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarLoteRpsAsync(string inputXML) {
            this.ConsultarLoteRpsAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarLoteRpsAsync(string inputXML, object userState) {
            this.InvokeAsync("ConsultarLoteRps", new object[] { inputXML }, this.consultarLoteRpsOperationCompleted = this.consultarLoteRpsOperationCompleted ?? this.OnConsultarLoteRpsOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnConsultarLoteRpsOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.consultarLoteRpsCompletedHandler?.Invoke(this, new ConsultarLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/ConsultarSituacaoLoteRps", RequestElementName="ConsultarSituacaoLoteRpsRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string ConsultarSituacaoLoteRps(string inputXML) {
            return (string)this.Invoke("ConsultarSituacaoLoteRps", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarSituacaoLoteRpsAsync(string inputXML) {
            this.ConsultarSituacaoLoteRpsAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ConsultarSituacaoLoteRpsAsync(string inputXML, object userState) {
            this.InvokeAsync("ConsultarSituacaoLoteRps", new object[] { inputXML }, this.consultarSituacaoLoteRpsOperationCompleted = this.consultarSituacaoLoteRpsOperationCompleted ?? this.OnConsultarSituacaoLoteRpsOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnConsultarSituacaoLoteRpsOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.consultarSituacaoLoteRpsCompletedHandler?.Invoke(this, new ConsultarSituacaoLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/RecepcionarLoteRps", RequestElementName="RecepcionarLoteRpsRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string RecepcionarLoteRps(string inputXML) {
            return (string)this.Invoke("RecepcionarLoteRps", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RecepcionarLoteRpsAsync(string inputXML) {
            this.RecepcionarLoteRpsAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RecepcionarLoteRpsAsync(string inputXML, object userState) {
            this.InvokeAsync("RecepcionarLoteRps", new object[] { inputXML }, this.recepcionarLoteRpsOperationCompleted = this.recepcionarLoteRpsOperationCompleted ?? this.OnRecepcionarLoteRpsOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRecepcionarLoteRpsOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.recepcionarLoteRpsCompletedHandler?.Invoke(this, new RecepcionarLoteRpsCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://notacarioca.rio.gov.br/CancelarNfse", RequestElementName="CancelarNfseRequest", RequestNamespace="http://notacarioca.rio.gov.br/", ResponseNamespace="http://notacarioca.rio.gov.br/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("outputXML")]
        public string CancelarNfse(string inputXML) {
            return (string)this.Invoke("CancelarNfse", new object[] { inputXML })[0];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelarNfseAsync(string inputXML) {
            this.CancelarNfseAsync(inputXML, null);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void CancelarNfseAsync(string inputXML, object userState) {
            this.InvokeAsync("CancelarNfse", new object[] { inputXML }, this.cancelarNfseOperationCompleted = this.cancelarNfseOperationCompleted ?? this.OnCancelarNfseOperationCompleted, userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnCancelarNfseOperationCompleted(object arg) {
            InvokeCompletedEventArgs a = (InvokeCompletedEventArgs)arg;
            this.cancelarNfseCompletedHandler?.Invoke(this, new CancelarNfseCompletedEventArgs(a.Results, a.Error, a.Cancelled, a.UserState));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsLocalFileSystemWebService(string url) {
            if (string.IsNullOrEmpty(url))
                return false;
            System.Uri wsUri = new System.Uri(url);
            return wsUri.Port >= 1024 && string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarNfseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarNfseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarNfsePorRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarNfsePorRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConsultarSituacaoLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConsultarSituacaoLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RecepcionarLoteRpsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RecepcionarLoteRpsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CancelarNfseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CancelarNfseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                this.RaiseExceptionIfNecessary();
                return (string)this.results[0];
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarNfseCompletedEventHandler(object sender, ConsultarNfseCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarNfsePorRpsCompletedEventHandler(object sender, ConsultarNfsePorRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarLoteRpsCompletedEventHandler(object sender, ConsultarLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void ConsultarSituacaoLoteRpsCompletedEventHandler(object sender, ConsultarSituacaoLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void RecepcionarLoteRpsCompletedEventHandler(object sender, RecepcionarLoteRpsCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.5420")]
    public delegate void CancelarNfseCompletedEventHandler(object sender, CancelarNfseCompletedEventArgs e);
}
