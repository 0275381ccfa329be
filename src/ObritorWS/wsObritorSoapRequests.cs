namespace DrariLix.ObritorWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsTest", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsTestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Nombre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string imagen;
        
        public wsTestRequest() {
        }
        
        public wsTestRequest(string Nombre, string imagen) {
            this.Nombre = Nombre;
            this.imagen = imagen;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGetImgGuias", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGetImgGuiasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Nombre;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string Code;
        
        public wsGetImgGuiasRequest() {
        }
        
        public wsGetImgGuiasRequest(string Nombre, string Code) {
            this.Nombre = Nombre;
            this.Code = Code;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wPutImgGuias", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wPutImgGuiasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Cadena;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public int K_Oficina_Digitalizo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public int K_Usuario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string PC_Name;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=4)]
        public string Code;
        
        public wPutImgGuiasRequest() {
        }
        
        public wPutImgGuiasRequest(string Cadena, int K_Oficina_Digitalizo, int K_Usuario, string PC_Name, string Code) {
            this.Cadena = Cadena;
            this.K_Oficina_Digitalizo = K_Oficina_Digitalizo;
            this.K_Usuario = K_Usuario;
            this.PC_Name = PC_Name;
            this.Code = Code;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCiudad", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCiudadRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Ciudad;
        
        public wsCiudadRequest() {
        }
        
        public wsCiudadRequest(string Ciudad) {
            this.Ciudad = Ciudad;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsColonia", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsColoniaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Colonia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string K_Ciudad;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string K_Estado;
        
        public wsColoniaRequest() {
        }
        
        public wsColoniaRequest(string Colonia, string K_Ciudad, string K_Estado) {
            this.Colonia = Colonia;
            this.K_Ciudad = K_Ciudad;
            this.K_Estado = K_Estado;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGuia", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGuiaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public int K_Tipo_Entrega;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public int K_Usuario_Documento;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string Remitente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public string Calle_Remitente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=4)]
        public string CP_Remitente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=5)]
        public string Telefono_Remitente;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=6)]
        public int K_Cliente_Destinatario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=7)]
        public string Destinatario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=8)]
        public int CP_Destinatario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=9)]
        public string Calle_Destinatario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=10)]
        public string Telefono_Destinatario;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=11)]
        public string DetallePaquete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=12)]
        public string Referencia;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=13)]
        public string ID_Sesion;
        
        public wsGeneraGuiaRequest() {
        }
        
        public wsGeneraGuiaRequest(int K_Tipo_Entrega, int K_Usuario_Documento, string Remitente, string Calle_Remitente, string CP_Remitente, string Telefono_Remitente, int K_Cliente_Destinatario, string Destinatario, int CP_Destinatario, string Calle_Destinatario, string Telefono_Destinatario, string DetallePaquete, string Referencia, string ID_Sesion) {
            this.K_Tipo_Entrega = K_Tipo_Entrega;
            this.K_Usuario_Documento = K_Usuario_Documento;
            this.Remitente = Remitente;
            this.Calle_Remitente = Calle_Remitente;
            this.CP_Remitente = CP_Remitente;
            this.Telefono_Remitente = Telefono_Remitente;
            this.K_Cliente_Destinatario = K_Cliente_Destinatario;
            this.Destinatario = Destinatario;
            this.CP_Destinatario = CP_Destinatario;
            this.Calle_Destinatario = Calle_Destinatario;
            this.Telefono_Destinatario = Telefono_Destinatario;
            this.DetallePaquete = DetallePaquete;
            this.Referencia = Referencia;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtienePrecioPublico", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtienePrecioPublicoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public int K_Tipo_Entrega;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public int K_Estado_Origen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public int K_Ciudad_Origen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=3)]
        public int K_Estado_Destino;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=4)]
        public int K_Ciudad_Destino;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=5)]
        public string K_Colonia_Destino;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=6)]
        public string DetallePaquete;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=7)]
        public string ID_Sesion;
        
        public wsObtienePrecioPublicoRequest() {
        }
        
        public wsObtienePrecioPublicoRequest(int K_Tipo_Entrega, int K_Estado_Origen, int K_Ciudad_Origen, int K_Estado_Destino, int K_Ciudad_Destino, string K_Colonia_Destino, string DetallePaquete, string ID_Sesion) {
            this.K_Tipo_Entrega = K_Tipo_Entrega;
            this.K_Estado_Origen = K_Estado_Origen;
            this.K_Ciudad_Origen = K_Ciudad_Origen;
            this.K_Estado_Destino = K_Estado_Destino;
            this.K_Ciudad_Destino = K_Ciudad_Destino;
            this.K_Colonia_Destino = K_Colonia_Destino;
            this.DetallePaquete = DetallePaquete;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsEtiquetaGuia", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsEtiquetaGuiaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public int Origen;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string CadenaGuias;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=2)]
        public string ID_Sesion;
        
        public wsEtiquetaGuiaRequest() {
        }
        
        public wsEtiquetaGuiaRequest(int Origen, string CadenaGuias, string ID_Sesion) {
            this.Origen = Origen;
            this.CadenaGuias = CadenaGuias;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsOficina", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsOficinaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string ID_Sesion;
        
        public wsOficinaRequest() {
        }
        
        public wsOficinaRequest(string K_Oficina, string ID_Sesion) {
            this.K_Oficina = K_Oficina;
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsOficinas", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsOficinasRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string K_Oficina;
        
        public wsOficinasRequest() {
        }
        
        public wsOficinasRequest(string K_Oficina) {
            this.K_Oficina = K_Oficina;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLogin", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLoginRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string Login;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=1)]
        public string Contrasenia;
        
        public wsLoginRequest() {
        }
        
        public wsLoginRequest(string Login, string Contrasenia) {
            this.Login = Login;
            this.Contrasenia = Contrasenia;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLogOut", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLogOutRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsLogOutRequest() {
        }
        
        public wsLogOutRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsConsultaRegistros", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsConsultaRegistrosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsConsultaRegistrosRequest() {
        }
        
        public wsConsultaRegistrosRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLimpiaRegistros", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLimpiaRegistrosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsLimpiaRegistrosRequest() {
        }
        
        public wsLimpiaRegistrosRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGRegistros", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGRegistrosRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsGeneraGRegistrosRequest() {
        }
        
        public wsGeneraGRegistrosRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsConsultaRegistros_Detallado", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsConsultaRegistros_DetalladoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsConsultaRegistros_DetalladoRequest() {
        }
        
        public wsConsultaRegistros_DetalladoRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLimpiaRegistros_Detallado", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLimpiaRegistros_DetalladoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsLimpiaRegistros_DetalladoRequest() {
        }
        
        public wsLimpiaRegistros_DetalladoRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGRegistros_Detallado", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGRegistros_DetalladoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public string ID_Sesion;
        
        public wsGeneraGRegistros_DetalladoRequest() {
        }
        
        public wsGeneraGRegistros_DetalladoRequest(string ID_Sesion) {
            this.ID_Sesion = ID_Sesion;
        }
    }
}
