namespace DrariLix.RedpackWS {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ServiceModel;
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="historialCargoCombustibleResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class historialCargoCombustibleResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public historialCargoCombustibleResponse() {
        }
        
        public historialCargoCombustibleResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="bajarGuiasGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class bajarGuiasGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public bajarGuiasGtxResponse() {
        }
        
        public bajarGuiasGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaConductorNombreResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaConductorNombreResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaConductorNombreResponse() {
        }
        
        public buscaConductorNombreResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="catalogoTiposAtencionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class catalogoTiposAtencionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public catalogoTiposAtencionResponse() {
        }
        
        public catalogoTiposAtencionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaRutaDistribucionOrigenDestinoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaRutaDistribucionOrigenDestinoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaRutaDistribucionOrigenDestinoResponse() {
        }
        
        public buscaRutaDistribucionOrigenDestinoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoDestinosInternacionalesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoDestinosInternacionalesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoDestinosInternacionalesResponse() {
        }
        
        public obtieneCatalogoDestinosInternacionalesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaMovimientoCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaMovimientoCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public generaMovimientoCircuitoResponse() {
        }
        
        public generaMovimientoCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="reporteEnImpresoraDefinidaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class reporteEnImpresoraDefinidaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public reporteEnImpresoraDefinidaResponse() {
        }
        
        public reporteEnImpresoraDefinidaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoInternacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoInternacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public rastreoInternacionalResponse() {
        }
        
        public rastreoInternacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionAutomaticaInternacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionAutomaticaInternacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionAutomaticaInternacionalResponse() {
        }
        
        public documentacionAutomaticaInternacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cargaDistribucionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cargaDistribucionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cargaDistribucionResponse() {
        }
        
        public cargaDistribucionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoClavesDEXResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoClavesDEXResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoClavesDEXResponse() {
        }
        
        public obtieneCatalogoClavesDEXResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="conductorCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class conductorCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public conductorCircuitoResponse() {
        }
        
        public conductorCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCircuitoExistenteResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCircuitoExistenteResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaCircuitoExistenteResponse() {
        }
        
        public buscaCircuitoExistenteResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaUsuarioResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaUsuarioResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public validaUsuarioResponse() {
        }
        
        public validaUsuarioResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cierreGtxRecepcionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cierreGtxRecepcionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cierreGtxRecepcionResponse() {
        }
        
        public cierreGtxRecepcionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoPoblacionPorEstadoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoPoblacionPorEstadoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoPoblacionPorEstadoResponse() {
        }
        
        public obtieneCatalogoPoblacionPorEstadoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaSituacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaSituacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public guardaSituacionResponse() {
        }
        
        public guardaSituacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="tarifasValoresDiariosInterResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class tarifasValoresDiariosInterResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public tarifasValoresDiariosInterResponse() {
        }
        
        public tarifasValoresDiariosInterResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionInterUResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionInterUResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionInterUResponse() {
        }
        
        public documentacionInterUResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="circuitoAgregaEmbarqueRecepcionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class circuitoAgregaEmbarqueRecepcionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public circuitoAgregaEmbarqueRecepcionResponse() {
        }
        
        public circuitoAgregaEmbarqueRecepcionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="verificacionCircuitosResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class verificacionCircuitosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public verificacionCircuitosResponse() {
        }
        
        public verificacionCircuitosResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaCoberturaLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaCoberturaLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public validaCoberturaLtlResponse() {
        }
        
        public validaCoberturaLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneSucursalesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneSucursalesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneSucursalesResponse() {
        }
        
        public obtieneSucursalesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="recuperaPasswordRBResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class recuperaPasswordRBResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public recuperaPasswordRBResponse() {
        }
        
        public recuperaPasswordRBResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="predocumentacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class predocumentacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public predocumentacionResponse() {
        }
        
        public predocumentacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="alertasRecoleccionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class alertasRecoleccionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public alertasRecoleccionResponse() {
        }
        
        public alertasRecoleccionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoPorReferenciaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoPorReferenciaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public rastreoPorReferenciaResponse() {
        }
        
        public rastreoPorReferenciaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaMatchCICGuiaUSPSResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaMatchCICGuiaUSPSResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaMatchCICGuiaUSPSResponse() {
        }
        
        public buscaMatchCICGuiaUSPSResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtenerPruebaDeEntregaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtenerPruebaDeEntregaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtenerPruebaDeEntregaResponse() {
        }
        
        public obtenerPruebaDeEntregaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="BuscaGuiaInterManifiestoIneResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class BuscaGuiaInterManifiestoIneResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public BuscaGuiaInterManifiestoIneResponse() {
        }
        
        public BuscaGuiaInterManifiestoIneResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaManifiestoINEResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaManifiestoINEResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public guardaManifiestoINEResponse() {
        }
        
        public guardaManifiestoINEResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitaGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitaGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitaGtxResponse() {
        }
        
        public solicitaGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaGuiaInterRpkResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaGuiaInterRpkResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaGuiaInterRpkResponse() {
        }
        
        public buscaGuiaInterRpkResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="centrosDistribucionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class centrosDistribucionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public centrosDistribucionResponse() {
        }
        
        public centrosDistribucionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaUnidadNombreResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaUnidadNombreResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaUnidadNombreResponse() {
        }
        
        public buscaUnidadNombreResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="subirGuiasGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class subirGuiasGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public subirGuiasGtxResponse() {
        }
        
        public subirGuiasGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public guardaCircuitoResponse() {
        }
        
        public guardaCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitaCompulsaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitaCompulsaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitaCompulsaResponse() {
        }
        
        public solicitaCompulsaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEntregaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEntregaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTipoEntregaResponse() {
        }
        
        public obtieneCatalogoTipoEntregaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaGuiaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaGuiaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public validaGuiaResponse() {
        }
        
        public validaGuiaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoSituacionesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoSituacionesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoSituacionesResponse() {
        }
        
        public obtieneCatalogoSituacionesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public rastreoResponse() {
        }
        
        public rastreoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionInterFResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionInterFResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionInterFResponse() {
        }
        
        public documentacionInterFResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneValoresSeguroResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneValoresSeguroResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneValoresSeguroResponse() {
        }
        
        public obtieneValoresSeguroResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaCircuitoResponse() {
        }
        
        public buscaCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="catalogoDireccionesGuiaWebResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class catalogoDireccionesGuiaWebResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public catalogoDireccionesGuiaWebResponse() {
        }
        
        public catalogoDireccionesGuiaWebResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoIataInternacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoIataInternacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoIataInternacionalResponse() {
        }
        
        public obtieneCatalogoIataInternacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaUnidadResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaUnidadResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaUnidadResponse() {
        }
        
        public buscaUnidadResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizaSeguroLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizaSeguroLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cotizaSeguroLtlResponse() {
        }
        
        public cotizaSeguroLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalesOcurreResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalesOcurreResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaSucursalesOcurreResponse() {
        }
        
        public buscaSucursalesOcurreResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaCICRetepidosResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaCICRetepidosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaCICRetepidosResponse() {
        }
        
        public buscaCICRetepidosResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentaLtlResponse() {
        }
        
        public documentaLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="imprimeManifiestoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class imprimeManifiestoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public imprimeManifiestoResponse() {
        }
        
        public imprimeManifiestoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cierraGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cierraGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cierraGtxResponse() {
        }
        
        public cierraGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pruebaEntregaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pruebaEntregaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public pruebaEntregaResponse() {
        }
        
        public pruebaEntregaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalCPResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalCPResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaSucursalCPResponse() {
        }
        
        public buscaSucursalCPResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaGuiaElectronicaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaGuiaElectronicaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public generaGuiaElectronicaResponse() {
        }
        
        public generaGuiaElectronicaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaConductorResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaConductorResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaConductorResponse() {
        }
        
        public buscaConductorResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaEtiquetaInterResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaEtiquetaInterResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaEtiquetaInterResponse() {
        }
        
        public buscaEtiquetaInterResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="consultaReciboNominaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class consultaReciboNominaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public consultaReciboNominaResponse() {
        }
        
        public consultaReciboNominaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaSucursalLatitudLongitudResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaSucursalLatitudLongitudResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaSucursalLatitudLongitudResponse() {
        }
        
        public buscaSucursalLatitudLongitudResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoServicioResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoServicioResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTipoServicioResponse() {
        }
        
        public obtieneCatalogoTipoServicioResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaReferenciaGuiaInterRpkResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaReferenciaGuiaInterRpkResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaReferenciaGuiaInterRpkResponse() {
        }
        
        public buscaReferenciaGuiaInterRpkResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaPaquetesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaPaquetesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentaPaquetesResponse() {
        }
        
        public documentaPaquetesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="manifiestoUnicoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class manifiestoUnicoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public manifiestoUnicoResponse() {
        }
        
        public manifiestoUnicoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionesRecoleccionCFResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionesRecoleccionCFResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public direccionesRecoleccionCFResponse() {
        }
        
        public direccionesRecoleccionCFResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionWebResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionWebResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitudRecoleccionWebResponse() {
        }
        
        public solicitudRecoleccionWebResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizacionInternacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizacionInternacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cotizacionInternacionalResponse() {
        }
        
        public cotizacionInternacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEnvioCorreoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEnvioCorreoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTipoEnvioCorreoResponse() {
        }
        
        public obtieneCatalogoTipoEnvioCorreoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionCFResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionCFResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitudRecoleccionCFResponse() {
        }
        
        public solicitudRecoleccionCFResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaGuiaElectronicaTransaccionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaGuiaElectronicaTransaccionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public generaGuiaElectronicaTransaccionalResponse() {
        }
        
        public generaGuiaElectronicaTransaccionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoEmbalajeLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoEmbalajeLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoEmbalajeLtlResponse() {
        }
        
        public obtieneCatalogoEmbalajeLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="perfilesUsuarioResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class perfilesUsuarioResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public perfilesUsuarioResponse() {
        }
        
        public perfilesUsuarioResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoSucursalesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoSucursalesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoSucursalesResponse() {
        }
        
        public obtieneCatalogoSucursalesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtenerFormatoDeImpresionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtenerFormatoDeImpresionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtenerFormatoDeImpresionResponse() {
        }
        
        public obtenerFormatoDeImpresionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoDestinosLTLResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoDestinosLTLResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoDestinosLTLResponse() {
        }
        
        public obtieneCatalogoDestinosLTLResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaReferenciaBancariaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaReferenciaBancariaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public generaReferenciaBancariaResponse() {
        }
        
        public generaReferenciaBancariaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionGuiaPalexResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionGuiaPalexResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionGuiaPalexResponse() {
        }
        
        public documentacionGuiaPalexResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="actualizacionSituacionesResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class actualizacionSituacionesResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public actualizacionSituacionesResponse() {
        }
        
        public actualizacionSituacionesResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoAvanzadoFrontResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoAvanzadoFrontResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public rastreoAvanzadoFrontResponse() {
        }
        
        public rastreoAvanzadoFrontResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="validaUsuarioRadarResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class validaUsuarioRadarResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public validaUsuarioRadarResponse() {
        }
        
        public validaUsuarioRadarResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="sucursalesDistribucionCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class sucursalesDistribucionCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public sucursalesDistribucionCircuitoResponse() {
        }
        
        public sucursalesDistribucionCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionAutomaticaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionAutomaticaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionAutomaticaResponse() {
        }
        
        public documentacionAutomaticaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="altaDireccionGuiaWebResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class altaDireccionGuiaWebResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public altaDireccionGuiaWebResponse() {
        }
        
        public altaDireccionGuiaWebResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionRecoleccionClvResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionRecoleccionClvResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public direccionRecoleccionClvResponse() {
        }
        
        public direccionRecoleccionClvResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneGuiasClienteResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneGuiasClienteResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneGuiasClienteResponse() {
        }
        
        public obtieneGuiasClienteResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTiposIdentificacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTiposIdentificacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTiposIdentificacionResponse() {
        }
        
        public obtieneCatalogoTiposIdentificacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneFechaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneFechaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneFechaResponse() {
        }
        
        public obtieneFechaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTipoGtxResponse() {
        }
        
        public obtieneCatalogoTipoGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitudRecoleccionResponse() {
        }
        
        public solicitudRecoleccionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="matrizDistribucionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class matrizDistribucionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public matrizDistribucionResponse() {
        }
        
        public matrizDistribucionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guiasCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guiasCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public guiasCircuitoResponse() {
        }
        
        public guiasCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoProductosLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoProductosLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoProductosLtlResponse() {
        }
        
        public obtieneCatalogoProductosLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="calculaCostoSeguroResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class calculaCostoSeguroResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public calculaCostoSeguroResponse() {
        }
        
        public calculaCostoSeguroResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="aseguraEnvioResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class aseguraEnvioResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public aseguraEnvioResponse() {
        }
        
        public aseguraEnvioResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="actualizaSituacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class actualizaSituacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public actualizaSituacionResponse() {
        }
        
        public actualizaSituacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="registraComentarioContactoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class registraComentarioContactoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public registraComentarioContactoResponse() {
        }
        
        public registraComentarioContactoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="rastreoAvanzadoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class rastreoAvanzadoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public rastreoAvanzadoResponse() {
        }
        
        public rastreoAvanzadoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="historialCargoCombustibleWebResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class historialCargoCombustibleWebResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public historialCargoCombustibleWebResponse() {
        }
        
        public historialCargoCombustibleWebResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="clienteFacturacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class clienteFacturacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public clienteFacturacionResponse() {
        }
        
        public clienteFacturacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pesoGTXResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pesoGTXResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public pesoGTXResponse() {
        }
        
        public pesoGTXResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="direccionesRecoleccionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class direccionesRecoleccionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public direccionesRecoleccionResponse() {
        }
        
        public direccionesRecoleccionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaRutaDistribucionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaRutaDistribucionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaRutaDistribucionResponse() {
        }
        
        public buscaRutaDistribucionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="EnviaCorreoNotificacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class EnviaCorreoNotificacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public EnviaCorreoNotificacionResponse() {
        }
        
        public EnviaCorreoNotificacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="guardaCambioOcurreResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class guardaCambioOcurreResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public guardaCambioOcurreResponse() {
        }
        
        public guardaCambioOcurreResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="solicitudRecoleccionApiResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class solicitudRecoleccionApiResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public solicitudRecoleccionApiResponse() {
        }
        
        public solicitudRecoleccionApiResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="buscaFacturaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class buscaFacturaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public buscaFacturaResponse() {
        }
        
        public buscaFacturaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="facturasAbiertasResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class facturasAbiertasResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public facturasAbiertasResponse() {
        }
        
        public facturasAbiertasResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionGuiaLTLResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionGuiaLTLResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionGuiaLTLResponse() {
        }
        
        public documentacionGuiaLTLResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizacionNacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizacionNacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cotizacionNacionalResponse() {
        }
        
        public cotizacionNacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="generaEtiquetaLogisticaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class generaEtiquetaLogisticaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public generaEtiquetaLogisticaResponse() {
        }
        
        public generaEtiquetaLogisticaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoEstadosResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoEstadosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoEstadosResponse() {
        }
        
        public obtieneCatalogoEstadosResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEnvioResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEnvioResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneCatalogoTipoEnvioResponse() {
        }
        
        public obtieneCatalogoTipoEnvioResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentaLtlAutomaticoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentaLtlAutomaticoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentaLtlAutomaticoResponse() {
        }
        
        public documentaLtlAutomaticoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="calculaFleteLtlResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class calculaFleteLtlResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public calculaFleteLtlResponse() {
        }
        
        public calculaFleteLtlResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="consultaDepositosBancariosResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class consultaDepositosBancariosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public consultaDepositosBancariosResponse() {
        }
        
        public consultaDepositosBancariosResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="descargaFacturaResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class descargaFacturaResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public descargaFacturaResponse() {
        }
        
        public descargaFacturaResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="busquedaCodigoPostalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class busquedaCodigoPostalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public busquedaCodigoPostalResponse() {
        }
        
        public busquedaCodigoPostalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="coberturaNacionalResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class coberturaNacionalResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public coberturaNacionalResponse() {
        }
        
        public coberturaNacionalResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="cotizacionLTLResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class cotizacionLTLResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public cotizacionLTLResponse() {
        }
        
        public cotizacionLTLResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="pesoCircuitoResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class pesoCircuitoResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public pesoCircuitoResponse() {
        }
        
        public pesoCircuitoResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="envioSinDatosResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class envioSinDatosResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public envioSinDatosResponse() {
        }
        
        public envioSinDatosResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="documentacionResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class documentacionResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public documentacionResponse() {
        }
        
        public documentacionResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneDetalleGtxResponse", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneDetalleGtxResponse {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", IsNullable=true)]
        public Guia[] @return;
        
        public obtieneDetalleGtxResponse() {
        }
        
        public obtieneDetalleGtxResponse(Guia[] @return) {
            this.@return = @return;
        }
    }
}
