namespace Behavior.SyleTecServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.example/", ConfigurationName="SyleTecServiceReference.SyleTecServiceSoap")]
    public interface SyleTecServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.example/VerifyLicense", ReplyAction="*")]
        Behavior.SyleTecServiceReference.VerifyLicenseResponse VerifyLicense(Behavior.SyleTecServiceReference.VerifyLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.example/GetDatabaseType", ReplyAction="*")]
        Behavior.SyleTecServiceReference.GetDatabaseTypeResponse GetDatabaseType(Behavior.SyleTecServiceReference.GetDatabaseTypeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.example/GetLicenseExpiration", ReplyAction="*")]
        Behavior.SyleTecServiceReference.GetLicenseExpirationResponse GetLicenseExpiration(Behavior.SyleTecServiceReference.GetLicenseExpirationRequest request);
    }
}

namespace Behavior.SyleTecServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://licensing.example/")]
    public partial class DatabaseTypeModel : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string fileNameField;
        
        private int repositoryTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int RepositoryType {
            get {
                return this.repositoryTypeField;
            }
            set {
                this.repositoryTypeField = value;
                this.RaisePropertyChanged("RepositoryType");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseType", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class GetDatabaseTypeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="licenseKey", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licenseKey;
        
        public GetDatabaseTypeRequest() {
        }
        
        public GetDatabaseTypeRequest(string licenseKey) {
            this.licenseKey = licenseKey;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetDatabaseTypeResponse", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class GetDatabaseTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDatabaseTypeResult", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Behavior.SyleTecServiceReference.DatabaseTypeModel GetDatabaseTypeResult;
        
        public GetDatabaseTypeResponse() {
        }
        
        public GetDatabaseTypeResponse(Behavior.SyleTecServiceReference.DatabaseTypeModel GetDatabaseTypeResult) {
            this.GetDatabaseTypeResult = GetDatabaseTypeResult;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicenseExpiration", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class GetLicenseExpirationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="licenseKey", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licenseKey;
        
        public GetLicenseExpirationRequest() {
        }
        
        public GetLicenseExpirationRequest(string licenseKey) {
            this.licenseKey = licenseKey;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicenseExpirationResponse", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class GetLicenseExpirationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLicenseExpirationResult", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime GetLicenseExpirationResult;
        
        public GetLicenseExpirationResponse() {
        }
        
        public GetLicenseExpirationResponse(System.DateTime GetLicenseExpirationResult) {
            this.GetLicenseExpirationResult = GetLicenseExpirationResult;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyLicense", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class VerifyLicenseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="licenseKey", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string licenseKey;
        
        public VerifyLicenseRequest() {
        }
        
        public VerifyLicenseRequest(string licenseKey) {
            this.licenseKey = licenseKey;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VerifyLicenseResponse", WrapperNamespace="http://licensing.example/", IsWrapped=true)]
    public partial class VerifyLicenseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VerifyLicenseResult", Namespace="http://licensing.example/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool VerifyLicenseResult;
        
        public VerifyLicenseResponse() {
        }
        
        public VerifyLicenseResponse(bool VerifyLicenseResult) {
            this.VerifyLicenseResult = VerifyLicenseResult;
        }
    }
}

namespace Behavior.SyleTecServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SyleTecServiceSoapClient : System.ServiceModel.ClientBase<Behavior.SyleTecServiceReference.SyleTecServiceSoap>, Behavior.SyleTecServiceReference.SyleTecServiceSoap {
        
        public SyleTecServiceSoapClient() {
        }
        
        public SyleTecServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SyleTecServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyleTecServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SyleTecServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Behavior.SyleTecServiceReference.VerifyLicenseResponse Behavior.SyleTecServiceReference.SyleTecServiceSoap.VerifyLicense(Behavior.SyleTecServiceReference.VerifyLicenseRequest request) {
            return base.Channel.VerifyLicense(request);
        }
        
        public bool VerifyLicense(string licenseKey) {
            Behavior.SyleTecServiceReference.VerifyLicenseRequest inValue = new Behavior.SyleTecServiceReference.VerifyLicenseRequest();
            inValue.licenseKey = licenseKey;
            Behavior.SyleTecServiceReference.VerifyLicenseResponse retVal = ((Behavior.SyleTecServiceReference.SyleTecServiceSoap)(this)).VerifyLicense(inValue);
            return retVal.VerifyLicenseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Behavior.SyleTecServiceReference.GetDatabaseTypeResponse Behavior.SyleTecServiceReference.SyleTecServiceSoap.GetDatabaseType(Behavior.SyleTecServiceReference.GetDatabaseTypeRequest request) {
            return base.Channel.GetDatabaseType(request);
        }
        
        public Behavior.SyleTecServiceReference.DatabaseTypeModel GetDatabaseType(string licenseKey) {
            Behavior.SyleTecServiceReference.GetDatabaseTypeRequest inValue = new Behavior.SyleTecServiceReference.GetDatabaseTypeRequest();
            inValue.licenseKey = licenseKey;
            Behavior.SyleTecServiceReference.GetDatabaseTypeResponse retVal = ((Behavior.SyleTecServiceReference.SyleTecServiceSoap)(this)).GetDatabaseType(inValue);
            return retVal.GetDatabaseTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Behavior.SyleTecServiceReference.GetLicenseExpirationResponse Behavior.SyleTecServiceReference.SyleTecServiceSoap.GetLicenseExpiration(Behavior.SyleTecServiceReference.GetLicenseExpirationRequest request) {
            return base.Channel.GetLicenseExpiration(request);
        }
        
        public System.DateTime GetLicenseExpiration(string licenseKey) {
            Behavior.SyleTecServiceReference.GetLicenseExpirationRequest inValue = new Behavior.SyleTecServiceReference.GetLicenseExpirationRequest();
            inValue.licenseKey = licenseKey;
            Behavior.SyleTecServiceReference.GetLicenseExpirationResponse retVal = ((Behavior.SyleTecServiceReference.SyleTecServiceSoap)(this)).GetLicenseExpiration(inValue);
            return retVal.GetLicenseExpirationResult;
        }
    }
}
