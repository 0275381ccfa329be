namespace DrariLix.ObritorWS {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.obritor.com.mx/", ConfigurationName="ObritorWS.wsObritorSoap")]
    public interface wsObritorSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsTest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsTestResponse wsTest(DrariLix.ObritorWS.wsTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsTest", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsTestResponse> wsTestAsync(DrariLix.ObritorWS.wsTestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGetImgGuias", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsGetImgGuiasResponse wsGetImgGuias(DrariLix.ObritorWS.wsGetImgGuiasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGetImgGuias", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsGetImgGuiasResponse> wsGetImgGuiasAsync(DrariLix.ObritorWS.wsGetImgGuiasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wPutImgGuias", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wPutImgGuiasResponse wPutImgGuias(DrariLix.ObritorWS.wPutImgGuiasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wPutImgGuias", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wPutImgGuiasResponse> wPutImgGuiasAsync(DrariLix.ObritorWS.wPutImgGuiasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCiudad", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsCiudadResponse wsCiudad(DrariLix.ObritorWS.wsCiudadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCiudad", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsCiudadResponse> wsCiudadAsync(DrariLix.ObritorWS.wsCiudadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsColonia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsColoniaResponse wsColonia(DrariLix.ObritorWS.wsColoniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsColonia", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsColoniaResponse> wsColoniaAsync(DrariLix.ObritorWS.wsColoniaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGuia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsGeneraGuiaResponse wsGeneraGuia(DrariLix.ObritorWS.wsGeneraGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGuia", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsGeneraGuiaResponse> wsGeneraGuiaAsync(DrariLix.ObritorWS.wsGeneraGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtienePrecioPublico", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsObtienePrecioPublicoResponse wsObtienePrecioPublico(DrariLix.ObritorWS.wsObtienePrecioPublicoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtienePrecioPublico", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsObtienePrecioPublicoResponse> wsObtienePrecioPublicoAsync(DrariLix.ObritorWS.wsObtienePrecioPublicoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsEtiquetaGuia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsEtiquetaGuiaResponse wsEtiquetaGuia(DrariLix.ObritorWS.wsEtiquetaGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsEtiquetaGuia", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsEtiquetaGuiaResponse> wsEtiquetaGuiaAsync(DrariLix.ObritorWS.wsEtiquetaGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsOficina", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsOficinaResponse wsOficina(DrariLix.ObritorWS.wsOficinaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsOficina", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsOficinaResponse> wsOficinaAsync(DrariLix.ObritorWS.wsOficinaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsOficinas", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsOficinasResponse wsOficinas(DrariLix.ObritorWS.wsOficinasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsOficinas", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsOficinasResponse> wsOficinasAsync(DrariLix.ObritorWS.wsOficinasRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLogin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsLoginResponse wsLogin(DrariLix.ObritorWS.wsLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLogin", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsLoginResponse> wsLoginAsync(DrariLix.ObritorWS.wsLoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLogOut", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsLogOutResponse wsLogOut(DrariLix.ObritorWS.wsLogOutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLogOut", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsLogOutResponse> wsLogOutAsync(DrariLix.ObritorWS.wsLogOutRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCambiaPassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsCambiaPasswordResponse wsCambiaPassword(DrariLix.ObritorWS.wsCambiaPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCambiaPassword", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsCambiaPasswordResponse> wsCambiaPasswordAsync(DrariLix.ObritorWS.wsCambiaPasswordRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsRastreoGuia", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsRastreoGuiaResponse wsRastreoGuia(DrariLix.ObritorWS.wsRastreoGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsRastreoGuia", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsRastreoGuiaResponse> wsRastreoGuiaAsync(DrariLix.ObritorWS.wsRastreoGuiaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneGuiasxCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsObtieneGuiasxClienteResponse wsObtieneGuiasxCliente(DrariLix.ObritorWS.wsObtieneGuiasxClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneGuiasxCliente", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsObtieneGuiasxClienteResponse> wsObtieneGuiasxClienteAsync(DrariLix.ObritorWS.wsObtieneGuiasxClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneGuiasxRemitente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsObtieneGuiasxRemitenteResponse wsObtieneGuiasxRemitente(DrariLix.ObritorWS.wsObtieneGuiasxRemitenteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneGuiasxRemitente", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsObtieneGuiasxRemitenteResponse> wsObtieneGuiasxRemitenteAsync(DrariLix.ObritorWS.wsObtieneGuiasxRemitenteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneRecoleccionxCliente", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsObtieneRecoleccionxClienteResponse wsObtieneRecoleccionxCliente(DrariLix.ObritorWS.wsObtieneRecoleccionxClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsObtieneRecoleccionxCliente", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsObtieneRecoleccionxClienteResponse> wsObtieneRecoleccionxClienteAsync(DrariLix.ObritorWS.wsObtieneRecoleccionxClienteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsAcuse", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsAcuseResponse wsAcuse(DrariLix.ObritorWS.wsAcuseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsAcuse", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsAcuseResponse> wsAcuseAsync(DrariLix.ObritorWS.wsAcuseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLiquidaciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsLiquidacionesResponse wsLiquidaciones(DrariLix.ObritorWS.wsLiquidacionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLiquidaciones", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsLiquidacionesResponse> wsLiquidacionesAsync(DrariLix.ObritorWS.wsLiquidacionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsPosicionesLiquidacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsPosicionesLiquidacionResponse wsPosicionesLiquidacion(DrariLix.ObritorWS.wsPosicionesLiquidacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsPosicionesLiquidacion", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsPosicionesLiquidacionResponse> wsPosicionesLiquidacionAsync(DrariLix.ObritorWS.wsPosicionesLiquidacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsPosicionesLiquidacion_Completa", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsPosicionesLiquidacion_CompletaResponse wsPosicionesLiquidacion_Completa(DrariLix.ObritorWS.wsPosicionesLiquidacion_CompletaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsPosicionesLiquidacion_Completa", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsPosicionesLiquidacion_CompletaResponse> wsPosicionesLiquidacion_CompletaAsync(DrariLix.ObritorWS.wsPosicionesLiquidacion_CompletaRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsUltimasPosiciones", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsUltimasPosicionesResponse wsUltimasPosiciones(DrariLix.ObritorWS.wsUltimasPosicionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsUltimasPosiciones", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsUltimasPosicionesResponse> wsUltimasPosicionesAsync(DrariLix.ObritorWS.wsUltimasPosicionesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsEntregasLiquidacion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsEntregasLiquidacionResponse wsEntregasLiquidacion(DrariLix.ObritorWS.wsEntregasLiquidacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsEntregasLiquidacion", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsEntregasLiquidacionResponse> wsEntregasLiquidacionAsync(DrariLix.ObritorWS.wsEntregasLiquidacionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsConsultaRegistros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsConsultaRegistrosResponse wsConsultaRegistros(DrariLix.ObritorWS.wsConsultaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsConsultaRegistros", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsConsultaRegistrosResponse> wsConsultaRegistrosAsync(DrariLix.ObritorWS.wsConsultaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCapturaRegistros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsCapturaRegistrosResponse wsCapturaRegistros(DrariLix.ObritorWS.wsCapturaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCapturaRegistros", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsCapturaRegistrosResponse> wsCapturaRegistrosAsync(DrariLix.ObritorWS.wsCapturaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLimpiaRegistros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsLimpiaRegistrosResponse wsLimpiaRegistros(DrariLix.ObritorWS.wsLimpiaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLimpiaRegistros", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsLimpiaRegistrosResponse> wsLimpiaRegistrosAsync(DrariLix.ObritorWS.wsLimpiaRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGRegistros", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsGeneraGRegistrosResponse wsGeneraGRegistros(DrariLix.ObritorWS.wsGeneraGRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGRegistros", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsGeneraGRegistrosResponse> wsGeneraGRegistrosAsync(DrariLix.ObritorWS.wsGeneraGRegistrosRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsConsultaRegistros_Detallado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsConsultaRegistros_DetalladoResponse wsConsultaRegistros_Detallado(DrariLix.ObritorWS.wsConsultaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsConsultaRegistros_Detallado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsConsultaRegistros_DetalladoResponse> wsConsultaRegistros_DetalladoAsync(DrariLix.ObritorWS.wsConsultaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCapturaRegistros_Detallado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsCapturaRegistros_DetalladoResponse wsCapturaRegistros_Detallado(DrariLix.ObritorWS.wsCapturaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsCapturaRegistros_Detallado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsCapturaRegistros_DetalladoResponse> wsCapturaRegistros_DetalladoAsync(DrariLix.ObritorWS.wsCapturaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLimpiaRegistros_Detallado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsLimpiaRegistros_DetalladoResponse wsLimpiaRegistros_Detallado(DrariLix.ObritorWS.wsLimpiaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsLimpiaRegistros_Detallado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsLimpiaRegistros_DetalladoResponse> wsLimpiaRegistros_DetalladoAsync(DrariLix.ObritorWS.wsLimpiaRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGRegistros_Detallado", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsGeneraGRegistros_DetalladoResponse wsGeneraGRegistros_Detallado(DrariLix.ObritorWS.wsGeneraGRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGeneraGRegistros_Detallado", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsGeneraGRegistros_DetalladoResponse> wsGeneraGRegistros_DetalladoAsync(DrariLix.ObritorWS.wsGeneraGRegistros_DetalladoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGetPegote", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DrariLix.ObritorWS.wsGetPegoteResponse wsGetPegote(DrariLix.ObritorWS.wsGetPegoteRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.obritor.com.mx/wsGetPegote", ReplyAction="*")]
        System.Threading.Tasks.Task<DrariLix.ObritorWS.wsGetPegoteResponse> wsGetPegoteAsync(DrariLix.ObritorWS.wsGetPegoteRequest request);
    }
}
