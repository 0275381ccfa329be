namespace DrariLix.ObritorWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsTestResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsTestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_TESTResponse WS_TESTResponse;
        
        public wsTestResponse() {
        }
        
        public wsTestResponse(DrariLix.ObritorWS.WS_TESTResponse WS_TESTResponse) {
            this.WS_TESTResponse = WS_TESTResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGetImgGuiasResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGetImgGuiasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ImagenResponse WS_ImagenResponse;
        
        public wsGetImgGuiasResponse() {
        }
        
        public wsGetImgGuiasResponse(DrariLix.ObritorWS.WS_ImagenResponse WS_ImagenResponse) {
            this.WS_ImagenResponse = WS_ImagenResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wPutImgGuiasResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wPutImgGuiasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ImagenResponse WS_ImagenResponse;
        
        public wPutImgGuiasResponse() {
        }
        
        public wPutImgGuiasResponse(DrariLix.ObritorWS.WS_ImagenResponse WS_ImagenResponse) {
            this.WS_ImagenResponse = WS_ImagenResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCiudadResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCiudadResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_CiudadResponse WS_CiudadResponse;
        
        public wsCiudadResponse() {
        }
        
        public wsCiudadResponse(DrariLix.ObritorWS.WS_CiudadResponse WS_CiudadResponse) {
            this.WS_CiudadResponse = WS_CiudadResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsColoniaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsColoniaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ColoniaResponse WS_ColoniaResponse;
        
        public wsColoniaResponse() {
        }
        
        public wsColoniaResponse(DrariLix.ObritorWS.WS_ColoniaResponse WS_ColoniaResponse) {
            this.WS_ColoniaResponse = WS_ColoniaResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGuiaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGuiaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_GuiasResponse WS_GuiasResponse;
        
        public wsGeneraGuiaResponse() {
        }
        
        public wsGeneraGuiaResponse(DrariLix.ObritorWS.WS_GuiasResponse WS_GuiasResponse) {
            this.WS_GuiasResponse = WS_GuiasResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtienePrecioPublicoResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtienePrecioPublicoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_CotizaResponse WS_CotizaResponse;
        
        public wsObtienePrecioPublicoResponse() {
        }
        
        public wsObtienePrecioPublicoResponse(DrariLix.ObritorWS.WS_CotizaResponse WS_CotizaResponse) {
            this.WS_CotizaResponse = WS_CotizaResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsEtiquetaGuiaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsEtiquetaGuiaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_EtiquetaResponse WS_EtiquetaResponse;
        
        public wsEtiquetaGuiaResponse() {
        }
        
        public wsEtiquetaGuiaResponse(DrariLix.ObritorWS.WS_EtiquetaResponse WS_EtiquetaResponse) {
            this.WS_EtiquetaResponse = WS_EtiquetaResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsOficinaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsOficinaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_OficinaResponse WS_OficinaResponse;
        
        public wsOficinaResponse() {
        }
        
        public wsOficinaResponse(DrariLix.ObritorWS.WS_OficinaResponse WS_OficinaResponse) {
            this.WS_OficinaResponse = WS_OficinaResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsOficinasResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsOficinasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_OficinasResponse WS_OficinasResponse;
        
        public wsOficinasResponse() {
        }
        
        public wsOficinasResponse(DrariLix.ObritorWS.WS_OficinasResponse WS_OficinasResponse) {
            this.WS_OficinasResponse = WS_OficinasResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLoginResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLoginResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_LogonResponse LogonResponse;
        
        public wsLoginResponse() {
        }
        
        public wsLoginResponse(DrariLix.ObritorWS.WS_LogonResponse LogonResponse) {
            this.LogonResponse = LogonResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLogOutResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLogOutResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_LogOutResponse LogOutResponse;
        
        public wsLogOutResponse() {
        }
        
        public wsLogOutResponse(DrariLix.ObritorWS.WS_LogOutResponse LogOutResponse) {
            this.LogOutResponse = LogOutResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCambiaPasswordResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCambiaPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_CambiaPasswordResponse WS_CambiaPassword;
        
        public wsCambiaPasswordResponse() {
        }
        
        public wsCambiaPasswordResponse(DrariLix.ObritorWS.WS_CambiaPasswordResponse WS_CambiaPassword) {
            this.WS_CambiaPassword = WS_CambiaPassword;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsRastreoGuiaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsRastreoGuiaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_RastreoResponse WS_RastreoResponse;
        
        public wsRastreoGuiaResponse() {
        }
        
        public wsRastreoGuiaResponse(DrariLix.ObritorWS.WS_RastreoResponse WS_RastreoResponse) {
            this.WS_RastreoResponse = WS_RastreoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneGuiasxClienteResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneGuiasxClienteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ObtieneGuiasResponse ObtieneGuiasResponse;
        
        public wsObtieneGuiasxClienteResponse() {
        }
        
        public wsObtieneGuiasxClienteResponse(DrariLix.ObritorWS.WS_ObtieneGuiasResponse ObtieneGuiasResponse) {
            this.ObtieneGuiasResponse = ObtieneGuiasResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneGuiasxRemitenteResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneGuiasxRemitenteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ObtieneGuiasRResponse ObtieneGuiasRResponse;
        
        public wsObtieneGuiasxRemitenteResponse() {
        }
        
        public wsObtieneGuiasxRemitenteResponse(DrariLix.ObritorWS.WS_ObtieneGuiasRResponse ObtieneGuiasRResponse) {
            this.ObtieneGuiasRResponse = ObtieneGuiasRResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsObtieneRecoleccionxClienteResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsObtieneRecoleccionxClienteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_ObtieneRecoleccionResponse ObtieneRecoleccionResponse;
        
        public wsObtieneRecoleccionxClienteResponse() {
        }
        
        public wsObtieneRecoleccionxClienteResponse(DrariLix.ObritorWS.WS_ObtieneRecoleccionResponse ObtieneRecoleccionResponse) {
            this.ObtieneRecoleccionResponse = ObtieneRecoleccionResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsAcuseResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsAcuseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_AcuseResponse AcuseResponse;
        
        public wsAcuseResponse() {
        }
        
        public wsAcuseResponse(DrariLix.ObritorWS.WS_AcuseResponse AcuseResponse) {
            this.AcuseResponse = AcuseResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLiquidacionesResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLiquidacionesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_LiquidacionesResponse WS_LiquidacionesResponse;
        
        public wsLiquidacionesResponse() {
        }
        
        public wsLiquidacionesResponse(DrariLix.ObritorWS.WS_LiquidacionesResponse WS_LiquidacionesResponse) {
            this.WS_LiquidacionesResponse = WS_LiquidacionesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsPosicionesLiquidacionResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsPosicionesLiquidacionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_PosicionesLiqResponse WS_PosicionesLiqResponse;
        
        public wsPosicionesLiquidacionResponse() {
        }
        
        public wsPosicionesLiquidacionResponse(DrariLix.ObritorWS.WS_PosicionesLiqResponse WS_PosicionesLiqResponse) {
            this.WS_PosicionesLiqResponse = WS_PosicionesLiqResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsPosicionesLiquidacion_CompletaResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsPosicionesLiquidacion_CompletaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_PosicionesLiqResponse WS_PosicionesLiqResponse;
        
        public wsPosicionesLiquidacion_CompletaResponse() {
        }
        
        public wsPosicionesLiquidacion_CompletaResponse(DrariLix.ObritorWS.WS_PosicionesLiqResponse WS_PosicionesLiqResponse) {
            this.WS_PosicionesLiqResponse = WS_PosicionesLiqResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsUltimasPosicionesResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsUltimasPosicionesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_UltimasPosicionesResponse WS_UltimasPosicionesResponse;
        
        public wsUltimasPosicionesResponse() {
        }
        
        public wsUltimasPosicionesResponse(DrariLix.ObritorWS.WS_UltimasPosicionesResponse WS_UltimasPosicionesResponse) {
            this.WS_UltimasPosicionesResponse = WS_UltimasPosicionesResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsEntregasLiquidacionResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsEntregasLiquidacionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_EntregasLiqResponse WS_EntregasLiqResponse;
        
        public wsEntregasLiquidacionResponse() {
        }
        
        public wsEntregasLiquidacionResponse(DrariLix.ObritorWS.WS_EntregasLiqResponse WS_EntregasLiqResponse) {
            this.WS_EntregasLiqResponse = WS_EntregasLiqResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsConsultaRegistrosResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsConsultaRegistrosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_RegistroResponse WS_RegistroResponse;
        
        public wsConsultaRegistrosResponse() {
        }
        
        public wsConsultaRegistrosResponse(DrariLix.ObritorWS.WS_RegistroResponse WS_RegistroResponse) {
            this.WS_RegistroResponse = WS_RegistroResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCapturaRegistrosResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCapturaRegistrosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_CapRegistroResponse WS_CapRegistroResponse;
        
        public wsCapturaRegistrosResponse() {
        }
        
        public wsCapturaRegistrosResponse(DrariLix.ObritorWS.WS_CapRegistroResponse WS_CapRegistroResponse) {
            this.WS_CapRegistroResponse = WS_CapRegistroResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLimpiaRegistrosResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLimpiaRegistrosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_LimpRegistroResponse WS_LimpRegistroResponse;
        
        public wsLimpiaRegistrosResponse() {
        }
        
        public wsLimpiaRegistrosResponse(DrariLix.ObritorWS.WS_LimpRegistroResponse WS_LimpRegistroResponse) {
            this.WS_LimpRegistroResponse = WS_LimpRegistroResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGRegistrosResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGRegistrosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_GeneraGResponse WS_GeneraGResponse;
        
        public wsGeneraGRegistrosResponse() {
        }
        
        public wsGeneraGRegistrosResponse(DrariLix.ObritorWS.WS_GeneraGResponse WS_GeneraGResponse) {
            this.WS_GeneraGResponse = WS_GeneraGResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsConsultaRegistros_DetalladoResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsConsultaRegistros_DetalladoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_RegistroResponse WS_RegistroResponse;
        
        public wsConsultaRegistros_DetalladoResponse() {
        }
        
        public wsConsultaRegistros_DetalladoResponse(DrariLix.ObritorWS.WS_RegistroResponse WS_RegistroResponse) {
            this.WS_RegistroResponse = WS_RegistroResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsCapturaRegistros_DetalladoResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsCapturaRegistros_DetalladoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_CapRegistroDetalladoResponse WS_CapRegistroDetalladoResponse;
        
        public wsCapturaRegistros_DetalladoResponse() {
        }
        
        public wsCapturaRegistros_DetalladoResponse(DrariLix.ObritorWS.WS_CapRegistroDetalladoResponse WS_CapRegistroDetalladoResponse) {
            this.WS_CapRegistroDetalladoResponse = WS_CapRegistroDetalladoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsLimpiaRegistros_DetalladoResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsLimpiaRegistros_DetalladoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_LimpRegistroDetalladoResponse WS_LimpRegistroDetalladoResponse;
        
        public wsLimpiaRegistros_DetalladoResponse() {
        }
        
        public wsLimpiaRegistros_DetalladoResponse(DrariLix.ObritorWS.WS_LimpRegistroDetalladoResponse WS_LimpRegistroDetalladoResponse) {
            this.WS_LimpRegistroDetalladoResponse = WS_LimpRegistroDetalladoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGeneraGRegistros_DetalladoResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGeneraGRegistros_DetalladoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_GeneraGDetalladoResponse WS_GeneraGDetalladoResponse;
        
        public wsGeneraGRegistros_DetalladoResponse() {
        }
        
        public wsGeneraGRegistros_DetalladoResponse(DrariLix.ObritorWS.WS_GeneraGDetalladoResponse WS_GeneraGDetalladoResponse) {
            this.WS_GeneraGDetalladoResponse = WS_GeneraGDetalladoResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="wsGetPegoteResponse", WrapperNamespace="http://www.obritor.com.mx/", IsWrapped=true)]
    public class wsGetPegoteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.obritor.com.mx/", Order=0)]
        public DrariLix.ObritorWS.WS_PegoteResponse PegoteResponse;
        
        public wsGetPegoteResponse() {
        }
        
        public wsGetPegoteResponse(DrariLix.ObritorWS.WS_PegoteResponse PegoteResponse) {
            this.PegoteResponse = PegoteResponse;
        }
    }
}
