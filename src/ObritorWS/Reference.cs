namespace DrariLix.ObritorWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLiquidaciones", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLiquidacionesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Liquidacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string F_Liquidacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string CODE;
        
        public wsLiquidacionesRequest() {
        }
        
        public wsLiquidacionesRequest(string K_Liquidacion, string K_Oficina, string F_Liquidacion, string CODE) {
            this.K_Liquidacion = K_Liquidacion;
            this.K_Oficina = K_Oficina;
            this.F_Liquidacion = F_Liquidacion;
            this.CODE = CODE;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCambiaPassword", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCambiaPasswordRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public int K_Cliente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string OldPass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string NewPass;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string ID_Sesion;
        
        public wsCambiaPasswordRequest() {
        }
        
        public wsCambiaPasswordRequest(int K_Cliente, string OldPass, string NewPass, string ID_Sesion) {
            this.K_Cliente = K_Cliente;
            this.OldPass = OldPass;
            this.NewPass = NewPass;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsRastreoGuia", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsRastreoGuiaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string K_Guia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Referencia_Externa;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string ID_Sesion;
        
        public wsRastreoGuiaRequest() {
        }
        
        public wsRastreoGuiaRequest(string K_Oficina, string K_Guia, string Referencia_Externa, string ID_Sesion) {
            this.K_Oficina = K_Oficina;
            this.K_Guia = K_Guia;
            this.Referencia_Externa = Referencia_Externa;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneGuiasxCliente", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneGuiasxClienteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string Fecha_Inicial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Fecha_Final;
        
        public wsObtieneGuiasxClienteRequest() {
        }
        
        public wsObtieneGuiasxClienteRequest(string ID_Sesion, string Fecha_Inicial, string Fecha_Final) {
            this.ID_Sesion = ID_Sesion;
            this.Fecha_Inicial = Fecha_Inicial;
            this.Fecha_Final = Fecha_Final;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneGuiasxRemitente", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneGuiasxRemitenteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string Fecha_Inicial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Fecha_Final;
        
        public wsObtieneGuiasxRemitenteRequest() {
        }
        
        public wsObtieneGuiasxRemitenteRequest(string ID_Sesion, string Fecha_Inicial, string Fecha_Final) {
            this.ID_Sesion = ID_Sesion;
            this.Fecha_Inicial = Fecha_Inicial;
            this.Fecha_Final = Fecha_Final;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneRecoleccionxCliente", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneRecoleccionxClienteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string Fecha_Inicial;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Fecha_Final;
        
        public wsObtieneRecoleccionxClienteRequest() {
        }
        
        public wsObtieneRecoleccionxClienteRequest(string ID_Sesion, string Fecha_Inicial, string Fecha_Final) {
            this.ID_Sesion = ID_Sesion;
            this.Fecha_Inicial = Fecha_Inicial;
            this.Fecha_Final = Fecha_Final;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsAcuse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsAcuseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string K_Guia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string mail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string Referencia_Externa;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=4)]
        public string ID_Sesion;
        
        public wsAcuseRequest() {
        }
        
        public wsAcuseRequest(string K_Oficina, string K_Guia, string mail, string Referencia_Externa, string ID_Sesion) {
            this.K_Oficina = K_Oficina;
            this.K_Guia = K_Guia;
            this.mail = mail;
            this.Referencia_Externa = Referencia_Externa;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsPosicionesLiquidacion", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsPosicionesLiquidacionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Liquidacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string CODE;
        
        public wsPosicionesLiquidacionRequest() {
        }
        
        public wsPosicionesLiquidacionRequest(string K_Liquidacion, string CODE) {
            this.K_Liquidacion = K_Liquidacion;
            this.CODE = CODE;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsPosicionesLiquidacion_Completa", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsPosicionesLiquidacion_CompletaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Liquidacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string CODE;
        
        public wsPosicionesLiquidacion_CompletaRequest() {
        }
        
        public wsPosicionesLiquidacion_CompletaRequest(string K_Liquidacion, string CODE) {
            this.K_Liquidacion = K_Liquidacion;
            this.CODE = CODE;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsUltimasPosiciones", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsUltimasPosicionesRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string CODE;
        
        public wsUltimasPosicionesRequest() {
        }
        
        public wsUltimasPosicionesRequest(string K_Oficina, string CODE) {
            this.K_Oficina = K_Oficina;
            this.CODE = CODE;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsEntregasLiquidacion", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsEntregasLiquidacionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Liquidacion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string CODE;
        
        public wsEntregasLiquidacionRequest() {
        }
        
        public wsEntregasLiquidacionRequest(string K_Liquidacion, string CODE) {
            this.K_Liquidacion = K_Liquidacion;
            this.CODE = CODE;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCapturaRegistros", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCapturaRegistrosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Cadena_Registros;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string ID_Sesion;
        
        public wsCapturaRegistrosRequest() {
        }
        
        public wsCapturaRegistrosRequest(string Cadena_Registros, string ID_Sesion) {
            this.Cadena_Registros = Cadena_Registros;
            this.ID_Sesion = ID_Sesion;
        }
    }
}
