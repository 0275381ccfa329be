namespace DrariLix.RedpackWS {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ServiceModel;
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="historialCargoCombustible", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class historialCargoCombustibleRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public historialCargoCombustibleRequest() {
        }
        
        public historialCargoCombustibleRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="bajarGuiasGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class bajarGuiasGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public bajarGuiasGtxRequest() {
        }
        
        public bajarGuiasGtxRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaConductorNombre", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaConductorNombreRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaConductorNombreRequest() {
        }
        
        public buscaConductorNombreRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="catalogoTiposAtencion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class catalogoTiposAtencionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public catalogoTiposAtencionRequest() {
        }
        
        public catalogoTiposAtencionRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaRutaDistribucionOrigenDestino", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaRutaDistribucionOrigenDestinoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaRutaDistribucionOrigenDestinoRequest() {
        }
        
        public buscaRutaDistribucionOrigenDestinoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoDestinosInternacionales", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoDestinosInternacionalesRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoDestinosInternacionalesRequest() {
        }
        
        public obtieneCatalogoDestinosInternacionalesRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaMovimientoCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaMovimientoCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public generaMovimientoCircuitoRequest() {
        }
        
        public generaMovimientoCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="reporteEnImpresoraDefinida", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class reporteEnImpresoraDefinidaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public reporteEnImpresoraDefinidaRequest() {
        }
        
        public reporteEnImpresoraDefinidaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoInternacional", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoInternacionalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public rastreoInternacionalRequest() {
        }
        
        public rastreoInternacionalRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionAutomaticaInternacional", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionAutomaticaInternacionalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionAutomaticaInternacionalRequest() {
        }
        
        public documentacionAutomaticaInternacionalRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cargaDistribucion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cargaDistribucionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cargaDistribucionRequest() {
        }
        
        public cargaDistribucionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoClavesDEX", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoClavesDEXRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoClavesDEXRequest() {
        }
        
        public obtieneCatalogoClavesDEXRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="conductorCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class conductorCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public conductorCircuitoRequest() {
        }
        
        public conductorCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCircuitoExistente", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCircuitoExistenteRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaCircuitoExistenteRequest() {
        }
        
        public buscaCircuitoExistenteRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaUsuario", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaUsuarioRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public validaUsuarioRequest() {
        }
        
        public validaUsuarioRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cierreGtxRecepcion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cierreGtxRecepcionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cierreGtxRecepcionRequest() {
        }
        
        public cierreGtxRecepcionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoPoblacionPorEstado", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoPoblacionPorEstadoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtieneCatalogoPoblacionPorEstadoRequest() {
        }
        
        public obtieneCatalogoPoblacionPorEstadoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaSituacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaSituacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public guardaSituacionRequest() {
        }
        
        public guardaSituacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="tarifasValoresDiariosInter", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class tarifasValoresDiariosInterRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public tarifasValoresDiariosInterRequest() {
        }
        
        public tarifasValoresDiariosInterRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionInterU", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionInterURequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionInterURequest() {
        }
        
        public documentacionInterURequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="circuitoAgregaEmbarqueRecepcion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class circuitoAgregaEmbarqueRecepcionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public circuitoAgregaEmbarqueRecepcionRequest() {
        }
        
        public circuitoAgregaEmbarqueRecepcionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="verificacionCircuitos", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class verificacionCircuitosRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public verificacionCircuitosRequest() {
        }
        
        public verificacionCircuitosRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaCoberturaLtl", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaCoberturaLtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public validaCoberturaLtlRequest() {
        }
        
        public validaCoberturaLtlRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneSucursales", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneSucursalesRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtieneSucursalesRequest() {
        }
        
        public obtieneSucursalesRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="recuperaPasswordRB", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class recuperaPasswordRBRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public recuperaPasswordRBRequest() {
        }
        
        public recuperaPasswordRBRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="predocumentacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class predocumentacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public predocumentacionRequest() {
        }
        
        public predocumentacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="alertasRecoleccion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class alertasRecoleccionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public alertasRecoleccionRequest() {
        }
        
        public alertasRecoleccionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoPorReferencia", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoPorReferenciaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public rastreoPorReferenciaRequest() {
        }
        
        public rastreoPorReferenciaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaMatchCICGuiaUSPS", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaMatchCICGuiaUSPSRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaMatchCICGuiaUSPSRequest() {
        }
        
        public buscaMatchCICGuiaUSPSRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtenerPruebaDeEntrega", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtenerPruebaDeEntregaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtenerPruebaDeEntregaRequest() {
        }
        
        public obtenerPruebaDeEntregaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="BuscaGuiaInterManifiestoIne", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class BuscaGuiaInterManifiestoIneRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public BuscaGuiaInterManifiestoIneRequest() {
        }
        
        public BuscaGuiaInterManifiestoIneRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaManifiestoINE", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaManifiestoINERequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public guardaManifiestoINERequest() {
        }
        
        public guardaManifiestoINERequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitaGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitaGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public solicitaGtxRequest() {
        }
        
        public solicitaGtxRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaGuiaInterRpk", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaGuiaInterRpkRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaGuiaInterRpkRequest() {
        }
        
        public buscaGuiaInterRpkRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="centrosDistribucion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class centrosDistribucionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public centrosDistribucionRequest() {
        }
        
        public centrosDistribucionRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaUnidadNombre", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaUnidadNombreRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaUnidadNombreRequest() {
        }
        
        public buscaUnidadNombreRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="subirGuiasGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class subirGuiasGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public subirGuiasGtxRequest() {
        }
        
        public subirGuiasGtxRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public guardaCircuitoRequest() {
        }
        
        public guardaCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitaCompulsa", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitaCompulsaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public solicitaCompulsaRequest() {
        }
        
        public solicitaCompulsaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEntrega", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEntregaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTipoEntregaRequest() {
        }
        
        public obtieneCatalogoTipoEntregaRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaGuia", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaGuiaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public validaGuiaRequest() {
        }
        
        public validaGuiaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoSituaciones", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoSituacionesRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoSituacionesRequest() {
        }
        
        public obtieneCatalogoSituacionesRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreo", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public rastreoRequest() {
        }
        
        public rastreoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionInterF", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionInterFRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionInterFRequest() {
        }
        
        public documentacionInterFRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneValoresSeguro", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneValoresSeguroRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneValoresSeguroRequest() {
        }
        
        public obtieneValoresSeguroRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaCircuitoRequest() {
        }
        
        public buscaCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="catalogoDireccionesGuiaWeb", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class catalogoDireccionesGuiaWebRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public catalogoDireccionesGuiaWebRequest() {
        }
        
        public catalogoDireccionesGuiaWebRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoIataInternacional", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoIataInternacionalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoIataInternacionalRequest() {
        }
        
        public obtieneCatalogoIataInternacionalRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaUnidad", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaUnidadRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaUnidadRequest() {
        }
        
        public buscaUnidadRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizaSeguroLtl", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizaSeguroLtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cotizaSeguroLtlRequest() {
        }
        
        public cotizaSeguroLtlRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalesOcurre", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalesOcurreRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaSucursalesOcurreRequest() {
        }
        
        public buscaSucursalesOcurreRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCICRetepidos", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCICRetepidosRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaCICRetepidosRequest() {
        }
        
        public buscaCICRetepidosRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaLtl", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaLtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentaLtlRequest() {
        }
        
        public documentaLtlRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="imprimeManifiesto", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class imprimeManifiestoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public imprimeManifiestoRequest() {
        }
        
        public imprimeManifiestoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cierraGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cierraGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cierraGtxRequest() {
        }
        
        public cierraGtxRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pruebaEntrega", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pruebaEntregaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public pruebaEntregaRequest() {
        }
        
        public pruebaEntregaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalCP", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalCPRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaSucursalCPRequest() {
        }
        
        public buscaSucursalCPRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaGuiaElectronica", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaGuiaElectronicaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public generaGuiaElectronicaRequest() {
        }
        
        public generaGuiaElectronicaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaConductor", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaConductorRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaConductorRequest() {
        }
        
        public buscaConductorRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaEtiquetaInter", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaEtiquetaInterRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaEtiquetaInterRequest() {
        }
        
        public buscaEtiquetaInterRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="consultaReciboNomina", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class consultaReciboNominaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public consultaReciboNominaRequest() {
        }
        
        public consultaReciboNominaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalLatitudLongitud", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalLatitudLongitudRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaSucursalLatitudLongitudRequest() {
        }
        
        public buscaSucursalLatitudLongitudRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoServicio", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoServicioRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTipoServicioRequest() {
        }
        
        public obtieneCatalogoTipoServicioRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaReferenciaGuiaInterRpk", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaReferenciaGuiaInterRpkRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaReferenciaGuiaInterRpkRequest() {
        }
        
        public buscaReferenciaGuiaInterRpkRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaPaquetes", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaPaquetesRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentaPaquetesRequest() {
        }
        
        public documentaPaquetesRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="manifiestoUnico", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class manifiestoUnicoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public manifiestoUnicoRequest() {
        }
        
        public manifiestoUnicoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionesRecoleccionCF", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionesRecoleccionCFRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public direccionesRecoleccionCFRequest() {
        }
        
        public direccionesRecoleccionCFRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionWeb", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionWebRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public solicitudRecoleccionWebRequest() {
        }
        
        public solicitudRecoleccionWebRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionAutomatica", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionAutomaticaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionAutomaticaRequest() {
        }
        
        public documentacionAutomaticaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="altaDireccionGuiaWeb", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class altaDireccionGuiaWebRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public altaDireccionGuiaWebRequest() {
        }
        
        public altaDireccionGuiaWebRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionRecoleccionClv", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionRecoleccionClvRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public direccionRecoleccionClvRequest() {
        }
        
        public direccionRecoleccionClvRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneGuiasCliente", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneGuiasClienteRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtieneGuiasClienteRequest() {
        }
        
        public obtieneGuiasClienteRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTiposIdentificacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTiposIdentificacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTiposIdentificacionRequest() {
        }
        
        public obtieneCatalogoTiposIdentificacionRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneFecha", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneFechaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtieneFechaRequest() {
        }
        
        public obtieneFechaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTipoGtxRequest() {
        }
        
        public obtieneCatalogoTipoGtxRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public solicitudRecoleccionRequest() {
        }
        
        public solicitudRecoleccionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="matrizDistribucion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class matrizDistribucionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public matrizDistribucionRequest() {
        }
        
        public matrizDistribucionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guiasCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guiasCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public guiasCircuitoRequest() {
        }
        
        public guiasCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoProductosLtl", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoProductosLtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoProductosLtlRequest() {
        }
        
        public obtieneCatalogoProductosLtlRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="calculaCostoSeguro", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class calculaCostoSeguroRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public calculaCostoSeguroRequest() {
        }
        
        public calculaCostoSeguroRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="aseguraEnvio", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class aseguraEnvioRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public aseguraEnvioRequest() {
        }
        
        public aseguraEnvioRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="actualizaSituacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class actualizaSituacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public actualizaSituacionRequest() {
        }
        
        public actualizaSituacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="registraComentarioContacto", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class registraComentarioContactoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public registraComentarioContactoRequest() {
        }
        
        public registraComentarioContactoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoAvanzado", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoAvanzadoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public rastreoAvanzadoRequest() {
        }
        
        public rastreoAvanzadoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="historialCargoCombustibleWeb", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class historialCargoCombustibleWebRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public historialCargoCombustibleWebRequest() {
        }
        
        public historialCargoCombustibleWebRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="clienteFacturacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class clienteFacturacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public clienteFacturacionRequest() {
        }
        
        public clienteFacturacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pesoGTX", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pesoGTXRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public pesoGTXRequest() {
        }
        
        public pesoGTXRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionesRecoleccion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionesRecoleccionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public direccionesRecoleccionRequest() {
        }
        
        public direccionesRecoleccionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaRutaDistribucion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaRutaDistribucionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaRutaDistribucionRequest() {
        }
        
        public buscaRutaDistribucionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="EnviaCorreoNotificacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class EnviaCorreoNotificacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public EnviaCorreoNotificacionRequest() {
        }
        
        public EnviaCorreoNotificacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaCambioOcurre", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaCambioOcurreRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public guardaCambioOcurreRequest() {
        }
        
        public guardaCambioOcurreRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionApi", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionApiRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public solicitudRecoleccionApiRequest() {
        }
        
        public solicitudRecoleccionApiRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaFactura", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaFacturaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public buscaFacturaRequest() {
        }
        
        public buscaFacturaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="facturasAbiertas", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class facturasAbiertasRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public facturasAbiertasRequest() {
        }
        
        public facturasAbiertasRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionGuiaLTL", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionGuiaLTLRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionGuiaLTLRequest() {
        }
        
        public documentacionGuiaLTLRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizacionNacional", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizacionNacionalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cotizacionNacionalRequest() {
        }
        
        public cotizacionNacionalRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaEtiquetaLogistica", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaEtiquetaLogisticaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public generaEtiquetaLogisticaRequest() {
        }
        
        public generaEtiquetaLogisticaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoEstados", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoEstadosRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoEstadosRequest() {
        }
        
        public obtieneCatalogoEstadosRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEnvio", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEnvioRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTipoEnvioRequest() {
        }
        
        public obtieneCatalogoTipoEnvioRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaLtlAutomatico", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaLtlAutomaticoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentaLtlAutomaticoRequest() {
        }
        
        public documentaLtlAutomaticoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="calculaFleteLtl", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class calculaFleteLtlRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public calculaFleteLtlRequest() {
        }
        
        public calculaFleteLtlRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="consultaDepositosBancarios", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class consultaDepositosBancariosRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public consultaDepositosBancariosRequest() {
        }
        
        public consultaDepositosBancariosRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="descargaFactura", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class descargaFacturaRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public descargaFacturaRequest() {
        }
        
        public descargaFacturaRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="busquedaCodigoPostal", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class busquedaCodigoPostalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public busquedaCodigoPostalRequest() {
        }
        
        public busquedaCodigoPostalRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="coberturaNacional", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class coberturaNacionalRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public coberturaNacionalRequest() {
        }
        
        public coberturaNacionalRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizacionLTL", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizacionLTLRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public cotizacionLTLRequest() {
        }
        
        public cotizacionLTLRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pesoCircuito", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pesoCircuitoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public pesoCircuitoRequest() {
        }
        
        public pesoCircuitoRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="envioSinDatos", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class envioSinDatosRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public envioSinDatosRequest() {
        }
        
        public envioSinDatosRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacion", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public documentacionRequest() {
        }
        
        public documentacionRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneDetalleGtx", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneDetalleGtxRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute("guias", IsNullable=true)]
        public Guia[] guias;
        
        public obtieneDetalleGtxRequest() {
        }
        
        public obtieneDetalleGtxRequest(string PIN, int idUsuario, Guia[] guias) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
            this.guias = guias;
        }
    }
}
