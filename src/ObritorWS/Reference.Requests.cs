namespace DrariLix.ObritorWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCapturaRegistros_Detallado", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCapturaRegistros_DetalladoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Cadena_Registros;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string ID_Sesion;
        
        public wsCapturaRegistros_DetalladoRequest() {
        }
        
        public wsCapturaRegistros_DetalladoRequest(string Cadena_Registros, string ID_Sesion) {
            this.Cadena_Registros = Cadena_Registros;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGetPegote", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGetPegoteRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string K_Guia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Referencia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string ID_Sesion;
        
        public wsGetPegoteRequest() {
        }
        
        public wsGetPegoteRequest(string K_Oficina, string K_Guia, string Referencia, string ID_Sesion) {
            this.K_Oficina = K_Oficina;
            this.K_Guia = K_Guia;
            this.Referencia = Referencia;
            this.ID_Sesion = ID_Sesion;
        }
    }
}
