/*
 * Defines the client-side WCF contract for a SOAP web service, in which every remote operation
 * appears twice: a blocking method that sends one request wrapper and returns one response
 * wrapper, and a Task-returning twin that shares the same Action and ReplyAction. The interface
 * holds no state and sets no session or one-way options, so as far as this contract shows,
 * operations can be called in any order. An implementation comes from a WCF channel or proxy built
 * for this contract. Configuration finds it through the ConfigurationName on the interface, not
 * the C# type name. The synchronous methods use XmlSerializer formatting with fault support and
 * name their result part return.
 */
namespace DrariLix.RedpackWS {
    
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.redpack.com", ConfigurationName="RedpackWS.RedpackWSPortType")]
    public interface RedpackWSPortType {
        
        /// <summary>
        /// The dispatcher routes this call by the exact Action string, so the string must match the
        /// server character for character. SupportFaults makes XmlSerializer handle fault details
        /// as well as normal bodies. The return-part name is spelled out because return cannot be a
        /// C# identifier. Without a FaultContract on this method, a server fault reaches the caller
        /// as a plain FaultException.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:historialCargoCombustible", ReplyAction="urn:historialCargoCombustibleResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        historialCargoCombustibleResponse historialCargoCombustible(historialCargoCombustibleRequest request);
        
        /// <summary>
        /// WCF pairs this Task-based method with the blocking one above because the Action and
        /// ReplyAction strings are identical. Editing one set without the other breaks that
        /// pairing.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:historialCargoCombustible", ReplyAction="urn:historialCargoCombustibleResponse")]
        global::System.Threading.Tasks.Task<historialCargoCombustibleResponse> historialCargoCombustibleAsync(historialCargoCombustibleRequest request);
        
        /// <summary>
        /// Sends a bajarGuiasGtxRequest and blocks until the bajarGuiasGtxResponse is deserialized.
        /// The channel sets the ReplyAction value on the reply, and it must stay consistent with
        /// the server's response action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:bajarGuiasGtx", ReplyAction="urn:bajarGuiasGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        bajarGuiasGtxResponse bajarGuiasGtx(bajarGuiasGtxRequest request);
        
        /// <summary>
        /// Awaitable form of bajarGuiasGtx. The Async suffix is not part of the wire action, which
        /// is given explicitly and matches the synchronous method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:bajarGuiasGtx", ReplyAction="urn:bajarGuiasGtxResponse")]
        global::System.Threading.Tasks.Task<bajarGuiasGtxResponse> bajarGuiasGtxAsync(bajarGuiasGtxRequest request);
        
        /// <summary>
        /// buscaConductorNombre is a separate wire operation from buscaConductor further down.
        /// Their actions and wrapper types differ, so a change to one does not affect the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaConductorNombre", ReplyAction="urn:buscaConductorNombreResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaConductorNombreResponse buscaConductorNombre(buscaConductorNombreRequest request);
        
        /// <summary>
        /// Task twin of buscaConductorNombre with the same action pair. The returned task faults if
        /// the call fails on the channel or server.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaConductorNombre", ReplyAction="urn:buscaConductorNombreResponse")]
        global::System.Threading.Tasks.Task<buscaConductorNombreResponse> buscaConductorNombreAsync(buscaConductorNombreRequest request);
        
        /// <summary>
        /// Blocking call for catalogoTiposAtencion. The request wrapper is the only input, so any
        /// arguments travel as members of catalogoTiposAtencionRequest rather than as method
        /// parameters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:catalogoTiposAtencion", ReplyAction="urn:catalogoTiposAtencionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        catalogoTiposAtencionResponse catalogoTiposAtencion(catalogoTiposAtencionRequest request);
        
        /// <summary>
        /// Asynchronous form of catalogoTiposAtencion. Its Action and ReplyAction must stay
        /// identical to the synchronous method's for WCF to treat them as one operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:catalogoTiposAtencion", ReplyAction="urn:catalogoTiposAtencionResponse")]
        global::System.Threading.Tasks.Task<catalogoTiposAtencionResponse> catalogoTiposAtencionAsync(catalogoTiposAtencionRequest request);
        
        /// <summary>
        /// buscaRutaDistribucionOrigenDestino has its own action, distinct from
        /// buscaRutaDistribucion later in the contract. Action matching compares whole strings, so
        /// the shared prefix does not make one answer for the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaRutaDistribucionOrigenDestino", ReplyAction="urn:buscaRutaDistribucionOrigenDestinoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaRutaDistribucionOrigenDestinoResponse buscaRutaDistribucionOrigenDestino(buscaRutaDistribucionOrigenDestinoRequest request);
        
        /// <summary>
        /// Awaitable twin of buscaRutaDistribucionOrigenDestino, sharing the action pair shown
        /// above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaRutaDistribucionOrigenDestino", ReplyAction="urn:buscaRutaDistribucionOrigenDestinoResponse")]
        global::System.Threading.Tasks.Task<buscaRutaDistribucionOrigenDestinoResponse> buscaRutaDistribucionOrigenDestinoAsync(buscaRutaDistribucionOrigenDestinoRequest request);
        
        /// <summary>
        /// Blocking call returning obtieneCatalogoDestinosInternacionalesResponse. Like the other
        /// operations, it uses XmlSerializer formatting, so the wrapper types must be
        /// XmlSerializer-compatible: public with a parameterless constructor.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoDestinosInternacionales", ReplyAction="urn:obtieneCatalogoDestinosInternacionalesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoDestinosInternacionalesResponse obtieneCatalogoDestinosInternacionales(obtieneCatalogoDestinosInternacionalesRequest request);
        
        /// <summary>
        /// Task-returning form of obtieneCatalogoDestinosInternacionales, matched to the blocking
        /// method through the identical action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoDestinosInternacionales", ReplyAction="urn:obtieneCatalogoDestinosInternacionalesResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoDestinosInternacionalesResponse> obtieneCatalogoDestinosInternacionalesAsync(obtieneCatalogoDestinosInternacionalesRequest request);
        
        /// <summary>
        /// Sends a generaMovimientoCircuitoRequest and waits for generaMovimientoCircuitoResponse.
        /// The call is request-reply, not one-way, so the caller blocks until the reply arrives or
        /// the binding's timeout ends the call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaMovimientoCircuito", ReplyAction="urn:generaMovimientoCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        generaMovimientoCircuitoResponse generaMovimientoCircuito(generaMovimientoCircuitoRequest request);
        
        /// <summary>
        /// Awaitable generaMovimientoCircuito. The task completes when the reply for the shared
        /// ReplyAction has been received and deserialized.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaMovimientoCircuito", ReplyAction="urn:generaMovimientoCircuitoResponse")]
        global::System.Threading.Tasks.Task<generaMovimientoCircuitoResponse> generaMovimientoCircuitoAsync(generaMovimientoCircuitoRequest request);
        
        /// <summary>
        /// Blocking call for reporteEnImpresoraDefinida. The action string is the only routing key
        /// the server sees for this call, so it must not be renamed together with the method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:reporteEnImpresoraDefinida", ReplyAction="urn:reporteEnImpresoraDefinidaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        reporteEnImpresoraDefinidaResponse reporteEnImpresoraDefinida(reporteEnImpresoraDefinidaRequest request);
        
        /// <summary>
        /// Task twin of reporteEnImpresoraDefinida with matching Action and ReplyAction.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:reporteEnImpresoraDefinida", ReplyAction="urn:reporteEnImpresoraDefinidaResponse")]
        global::System.Threading.Tasks.Task<reporteEnImpresoraDefinidaResponse> reporteEnImpresoraDefinidaAsync(reporteEnImpresoraDefinidaRequest request);
        
        /// <summary>
        /// rastreoInternacional is one of several operations whose names start with rastreo. It
        /// carries its own action and its own request and response types, so it is routed
        /// separately from rastreo, rastreoPorReferencia, rastreoAvanzado and rastreoAvanzadoFront.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoInternacional", ReplyAction="urn:rastreoInternacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        rastreoInternacionalResponse rastreoInternacional(rastreoInternacionalRequest request);
        
        /// <summary>
        /// Awaitable rastreoInternacional, sharing its action pair with the synchronous method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoInternacional", ReplyAction="urn:rastreoInternacionalResponse")]
        global::System.Threading.Tasks.Task<rastreoInternacionalResponse> rastreoInternacionalAsync(rastreoInternacionalRequest request);
        
        /// <summary>
        /// documentacionAutomaticaInternacional is routed independently of documentacionAutomatica.
        /// Their action strings differ, even though one name extends the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionAutomaticaInternacional", ReplyAction="urn:documentacionAutomaticaInternacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionAutomaticaInternacionalResponse documentacionAutomaticaInternacional(documentacionAutomaticaInternacionalRequest request);
        
        /// <summary>
        /// Asynchronous form of documentacionAutomaticaInternacional, paired to the blocking method
        /// by identical action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionAutomaticaInternacional", ReplyAction="urn:documentacionAutomaticaInternacionalResponse")]
        global::System.Threading.Tasks.Task<documentacionAutomaticaInternacionalResponse> documentacionAutomaticaInternacionalAsync(documentacionAutomaticaInternacionalRequest request);
        
        /// <summary>
        /// Blocking call exchanging cargaDistribucionRequest for cargaDistribucionResponse under
        /// the action pair above. SupportFaults applies XmlSerializer to fault details of this
        /// operation too.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cargaDistribucion", ReplyAction="urn:cargaDistribucionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cargaDistribucionResponse cargaDistribucion(cargaDistribucionRequest request);
        
        /// <summary>
        /// Task-returning cargaDistribucion. Keep its strings in step with the synchronous
        /// declaration.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cargaDistribucion", ReplyAction="urn:cargaDistribucionResponse")]
        global::System.Threading.Tasks.Task<cargaDistribucionResponse> cargaDistribucionAsync(cargaDistribucionRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoClavesDEX. Action names are case-sensitive, so the
        /// upper-case DEX in the action must be kept exactly as written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoClavesDEX", ReplyAction="urn:obtieneCatalogoClavesDEXResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoClavesDEXResponse obtieneCatalogoClavesDEX(obtieneCatalogoClavesDEXRequest request);
        
        /// <summary>
        /// Awaitable obtieneCatalogoClavesDEX, using the same case-sensitive action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoClavesDEX", ReplyAction="urn:obtieneCatalogoClavesDEXResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoClavesDEXResponse> obtieneCatalogoClavesDEXAsync(obtieneCatalogoClavesDEXRequest request);
        
        /// <summary>
        /// conductorCircuito is a distinct operation from buscaConductor and buscaConductorNombre,
        /// with its own wrappers. Callers build a conductorCircuitoRequest to invoke it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:conductorCircuito", ReplyAction="urn:conductorCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        conductorCircuitoResponse conductorCircuito(conductorCircuitoRequest request);
        
        /// <summary>
        /// Task twin of conductorCircuito with the same Action and ReplyAction.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:conductorCircuito", ReplyAction="urn:conductorCircuitoResponse")]
        global::System.Threading.Tasks.Task<conductorCircuitoResponse> conductorCircuitoAsync(conductorCircuitoRequest request);
        
        /// <summary>
        /// buscaCircuitoExistente and buscaCircuito have different action strings, so the server
        /// dispatches them separately even though one name contains the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCircuitoExistente", ReplyAction="urn:buscaCircuitoExistenteResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaCircuitoExistenteResponse buscaCircuitoExistente(buscaCircuitoExistenteRequest request);
        
        /// <summary>
        /// Asynchronous form of buscaCircuitoExistente, paired by the shared action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCircuitoExistente", ReplyAction="urn:buscaCircuitoExistenteResponse")]
        global::System.Threading.Tasks.Task<buscaCircuitoExistenteResponse> buscaCircuitoExistenteAsync(buscaCircuitoExistenteRequest request);
        
        /// <summary>
        /// validaUsuario is routed separately from validaUsuarioRadar, whose action adds a suffix.
        /// Whole-string matching keeps the two apart.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaUsuario", ReplyAction="urn:validaUsuarioResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        validaUsuarioResponse validaUsuario(validaUsuarioRequest request);
        
        /// <summary>
        /// Awaitable validaUsuario. The returned task faults instead of returning if the service
        /// replies with a SOAP fault.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaUsuario", ReplyAction="urn:validaUsuarioResponse")]
        global::System.Threading.Tasks.Task<validaUsuarioResponse> validaUsuarioAsync(validaUsuarioRequest request);
        
        /// <summary>
        /// Blocking call for cierreGtxRecepcion. Its action differs from cierraGtx further down by
        /// more than a suffix, so the two are unrelated on the wire.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cierreGtxRecepcion", ReplyAction="urn:cierreGtxRecepcionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cierreGtxRecepcionResponse cierreGtxRecepcion(cierreGtxRecepcionRequest request);
        
        /// <summary>
        /// Task twin of cierreGtxRecepcion with matching action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cierreGtxRecepcion", ReplyAction="urn:cierreGtxRecepcionResponse")]
        global::System.Threading.Tasks.Task<cierreGtxRecepcionResponse> cierreGtxRecepcionAsync(cierreGtxRecepcionRequest request);
        
        /// <summary>
        /// Sends obtieneCatalogoPoblacionPorEstadoRequest and blocks for the matching response
        /// type. Only that response type can be returned from this method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoPoblacionPorEstado", ReplyAction="urn:obtieneCatalogoPoblacionPorEstadoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoPoblacionPorEstadoResponse obtieneCatalogoPoblacionPorEstado(obtieneCatalogoPoblacionPorEstadoRequest request);
        
        /// <summary>
        /// Awaitable obtieneCatalogoPoblacionPorEstado, sharing the action pair with the blocking
        /// method.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoPoblacionPorEstado", ReplyAction="urn:obtieneCatalogoPoblacionPorEstadoResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoPoblacionPorEstadoResponse> obtieneCatalogoPoblacionPorEstadoAsync(obtieneCatalogoPoblacionPorEstadoRequest request);
        
        /// <summary>
        /// guardaSituacion, actualizaSituacion and actualizacionSituaciones are three separate
        /// operations with separate actions and wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaSituacion", ReplyAction="urn:guardaSituacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        guardaSituacionResponse guardaSituacion(guardaSituacionRequest request);
        
        /// <summary>
        /// Asynchronous guardaSituacion. The task's result is the deserialized
        /// guardaSituacionResponse.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaSituacion", ReplyAction="urn:guardaSituacionResponse")]
        global::System.Threading.Tasks.Task<guardaSituacionResponse> guardaSituacionAsync(guardaSituacionRequest request);
        
        /// <summary>
        /// Blocking call for tarifasValoresDiariosInter. The request wrapper carries all input, so
        /// adding a field means changing tarifasValoresDiariosInterRequest, not this signature.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:tarifasValoresDiariosInter", ReplyAction="urn:tarifasValoresDiariosInterResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        tarifasValoresDiariosInterResponse tarifasValoresDiariosInter(tarifasValoresDiariosInterRequest request);
        
        /// <summary>
        /// Task twin of tarifasValoresDiariosInter, matched through identical Action and
        /// ReplyAction.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:tarifasValoresDiariosInter", ReplyAction="urn:tarifasValoresDiariosInterResponse")]
        global::System.Threading.Tasks.Task<tarifasValoresDiariosInterResponse> tarifasValoresDiariosInterAsync(tarifasValoresDiariosInterRequest request);
        
        /// <summary>
        /// documentacionInterU and documentacionInterF differ only in the last letter of the
        /// action, which is enough for the dispatcher to route them separately.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionInterU", ReplyAction="urn:documentacionInterUResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionInterUResponse documentacionInterU(documentacionInterURequest request);
        
        /// <summary>
        /// Awaitable documentacionInterU with the same action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionInterU", ReplyAction="urn:documentacionInterUResponse")]
        global::System.Threading.Tasks.Task<documentacionInterUResponse> documentacionInterUAsync(documentacionInterURequest request);
        
        /// <summary>
        /// Blocking call exchanging circuitoAgregaEmbarqueRecepcionRequest for its response. It
        /// shares the XmlSerializer and fault settings used across this contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:circuitoAgregaEmbarqueRecepcion", ReplyAction="urn:circuitoAgregaEmbarqueRecepcionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        circuitoAgregaEmbarqueRecepcionResponse circuitoAgregaEmbarqueRecepcion(circuitoAgregaEmbarqueRecepcionRequest request);
        
        /// <summary>
        /// Asynchronous circuitoAgregaEmbarqueRecepcion. Keep its strings identical to the
        /// synchronous method's so WCF treats both as one operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:circuitoAgregaEmbarqueRecepcion", ReplyAction="urn:circuitoAgregaEmbarqueRecepcionResponse")]
        global::System.Threading.Tasks.Task<circuitoAgregaEmbarqueRecepcionResponse> circuitoAgregaEmbarqueRecepcionAsync(circuitoAgregaEmbarqueRecepcionRequest request);
        
        /// <summary>
        /// Blocking call for verificacionCircuitos. The plural in the action string is part of the
        /// exact match.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:verificacionCircuitos", ReplyAction="urn:verificacionCircuitosResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        verificacionCircuitosResponse verificacionCircuitos(verificacionCircuitosRequest request);
        
        /// <summary>
        /// Task twin of verificacionCircuitos.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:verificacionCircuitos", ReplyAction="urn:verificacionCircuitosResponse")]
        global::System.Threading.Tasks.Task<verificacionCircuitosResponse> verificacionCircuitosAsync(verificacionCircuitosRequest request);
        
        /// <summary>
        /// validaCoberturaLtl is separate from coberturaNacional. Each has its own action and
        /// wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaCoberturaLtl", ReplyAction="urn:validaCoberturaLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        validaCoberturaLtlResponse validaCoberturaLtl(validaCoberturaLtlRequest request);
        
        /// <summary>
        /// Awaitable validaCoberturaLtl, sharing the action pair above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaCoberturaLtl", ReplyAction="urn:validaCoberturaLtlResponse")]
        global::System.Threading.Tasks.Task<validaCoberturaLtlResponse> validaCoberturaLtlAsync(validaCoberturaLtlRequest request);
        
        /// <summary>
        /// obtieneSucursales is a different operation from obtieneCatalogoSucursales. Their actions
        /// and response types differ, so results from one cannot be read as the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneSucursales", ReplyAction="urn:obtieneSucursalesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneSucursalesResponse obtieneSucursales(obtieneSucursalesRequest request);
        
        /// <summary>
        /// Asynchronous obtieneSucursales with matching action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneSucursales", ReplyAction="urn:obtieneSucursalesResponse")]
        global::System.Threading.Tasks.Task<obtieneSucursalesResponse> obtieneSucursalesAsync(obtieneSucursalesRequest request);
        
        /// <summary>
        /// Blocking call for recuperaPasswordRB. The upper-case RB suffix is part of the
        /// case-sensitive action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:recuperaPasswordRB", ReplyAction="urn:recuperaPasswordRBResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        recuperaPasswordRBResponse recuperaPasswordRB(recuperaPasswordRBRequest request);
        
        /// <summary>
        /// Task twin of recuperaPasswordRB.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:recuperaPasswordRB", ReplyAction="urn:recuperaPasswordRBResponse")]
        global::System.Threading.Tasks.Task<recuperaPasswordRBResponse> recuperaPasswordRBAsync(recuperaPasswordRBRequest request);
        
        /// <summary>
        /// Blocking call for predocumentacion. Its action differs from documentacion, so the two
        /// are not interchangeable despite the shared stem.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:predocumentacion", ReplyAction="urn:predocumentacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        predocumentacionResponse predocumentacion(predocumentacionRequest request);
        
        /// <summary>
        /// Awaitable predocumentacion, paired by identical action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:predocumentacion", ReplyAction="urn:predocumentacionResponse")]
        global::System.Threading.Tasks.Task<predocumentacionResponse> predocumentacionAsync(predocumentacionRequest request);
        
        /// <summary>
        /// alertasRecoleccion is one of several operations built on Recoleccion. Each has its own
        /// action, so a change to one leaves the others unaffected.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:alertasRecoleccion", ReplyAction="urn:alertasRecoleccionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        alertasRecoleccionResponse alertasRecoleccion(alertasRecoleccionRequest request);
        
        /// <summary>
        /// Asynchronous alertasRecoleccion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:alertasRecoleccion", ReplyAction="urn:alertasRecoleccionResponse")]
        global::System.Threading.Tasks.Task<alertasRecoleccionResponse> alertasRecoleccionAsync(alertasRecoleccionRequest request);
        
        /// <summary>
        /// Blocking call for rastreoPorReferencia, routed apart from the other rastreo operations
        /// by its full action string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoPorReferencia", ReplyAction="urn:rastreoPorReferenciaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        rastreoPorReferenciaResponse rastreoPorReferencia(rastreoPorReferenciaRequest request);
        
        /// <summary>
        /// Task twin of rastreoPorReferencia with the same Action and ReplyAction.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoPorReferencia", ReplyAction="urn:rastreoPorReferenciaResponse")]
        global::System.Threading.Tasks.Task<rastreoPorReferenciaResponse> rastreoPorReferenciaAsync(rastreoPorReferenciaRequest request);
        
        /// <summary>
        /// Blocking call for the operation whose action is given above. The mixed-case letters must
        /// be kept exactly as written for the server to match it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaMatchCICGuiaUSPS", ReplyAction="urn:buscaMatchCICGuiaUSPSResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaMatchCICGuiaUSPSResponse buscaMatchCICGuiaUSPS(buscaMatchCICGuiaUSPSRequest request);
        
        /// <summary>
        /// Awaitable form of the operation above, sharing its case-sensitive action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaMatchCICGuiaUSPS", ReplyAction="urn:buscaMatchCICGuiaUSPSResponse")]
        global::System.Threading.Tasks.Task<buscaMatchCICGuiaUSPSResponse> buscaMatchCICGuiaUSPSAsync(buscaMatchCICGuiaUSPSRequest request);
        
        /// <summary>
        /// obtenerPruebaDeEntrega and pruebaEntrega have different actions and wrappers, so they
        /// are independent operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtenerPruebaDeEntrega", ReplyAction="urn:obtenerPruebaDeEntregaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtenerPruebaDeEntregaResponse obtenerPruebaDeEntrega(obtenerPruebaDeEntregaRequest request);
        
        /// <summary>
        /// Asynchronous obtenerPruebaDeEntrega.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtenerPruebaDeEntrega", ReplyAction="urn:obtenerPruebaDeEntregaResponse")]
        global::System.Threading.Tasks.Task<obtenerPruebaDeEntregaResponse> obtenerPruebaDeEntregaAsync(obtenerPruebaDeEntregaRequest request);
        
        /// <summary>
        /// This action starts with an upper-case B, unlike most actions here. Action matching is
        /// exact, so lower-casing it would stop the server from recognising the call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:BuscaGuiaInterManifiestoIne", ReplyAction="urn:BuscaGuiaInterManifiestoIneResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        BuscaGuiaInterManifiestoIneResponse BuscaGuiaInterManifiestoIne(BuscaGuiaInterManifiestoIneRequest request);
        
        /// <summary>
        /// Task twin of BuscaGuiaInterManifiestoIne, which must repeat the upper-case action
        /// exactly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:BuscaGuiaInterManifiestoIne", ReplyAction="urn:BuscaGuiaInterManifiestoIneResponse")]
        global::System.Threading.Tasks.Task<BuscaGuiaInterManifiestoIneResponse> BuscaGuiaInterManifiestoIneAsync(BuscaGuiaInterManifiestoIneRequest request);
        
        /// <summary>
        /// The action here ends in upper-case INE, while BuscaGuiaInterManifiestoIne above uses
        /// Ine. Each string has to stay exactly as written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaManifiestoINE", ReplyAction="urn:guardaManifiestoINEResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        guardaManifiestoINEResponse guardaManifiestoINE(guardaManifiestoINERequest request);
        
        /// <summary>
        /// Awaitable guardaManifiestoINE with the same action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaManifiestoINE", ReplyAction="urn:guardaManifiestoINEResponse")]
        global::System.Threading.Tasks.Task<guardaManifiestoINEResponse> guardaManifiestoINEAsync(guardaManifiestoINERequest request);
        
        /// <summary>
        /// Blocking call for solicitaGtx. The server sees only the action and the serialized
        /// solicitaGtxRequest body.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitaGtx", ReplyAction="urn:solicitaGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitaGtxResponse solicitaGtx(solicitaGtxRequest request);
        
        /// <summary>
        /// Asynchronous solicitaGtx.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitaGtx", ReplyAction="urn:solicitaGtxResponse")]
        global::System.Threading.Tasks.Task<solicitaGtxResponse> solicitaGtxAsync(solicitaGtxRequest request);
        
        /// <summary>
        /// buscaGuiaInterRpk and buscaReferenciaGuiaInterRpk are separate operations with separate
        /// actions and wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaGuiaInterRpk", ReplyAction="urn:buscaGuiaInterRpkResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaGuiaInterRpkResponse buscaGuiaInterRpk(buscaGuiaInterRpkRequest request);
        
        /// <summary>
        /// Task twin of buscaGuiaInterRpk.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaGuiaInterRpk", ReplyAction="urn:buscaGuiaInterRpkResponse")]
        global::System.Threading.Tasks.Task<buscaGuiaInterRpkResponse> buscaGuiaInterRpkAsync(buscaGuiaInterRpkRequest request);
        
        /// <summary>
        /// Blocking call for centrosDistribucion. Its request type must be built even if it carries
        /// no fields, because the method takes exactly one wrapper argument.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:centrosDistribucion", ReplyAction="urn:centrosDistribucionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        centrosDistribucionResponse centrosDistribucion(centrosDistribucionRequest request);
        
        /// <summary>
        /// Awaitable centrosDistribucion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:centrosDistribucion", ReplyAction="urn:centrosDistribucionResponse")]
        global::System.Threading.Tasks.Task<centrosDistribucionResponse> centrosDistribucionAsync(centrosDistribucionRequest request);
        
        /// <summary>
        /// buscaUnidadNombre and buscaUnidad are routed separately by their full action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaUnidadNombre", ReplyAction="urn:buscaUnidadNombreResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaUnidadNombreResponse buscaUnidadNombre(buscaUnidadNombreRequest request);
        
        /// <summary>
        /// Asynchronous buscaUnidadNombre, matched to the blocking method by identical actions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaUnidadNombre", ReplyAction="urn:buscaUnidadNombreResponse")]
        global::System.Threading.Tasks.Task<buscaUnidadNombreResponse> buscaUnidadNombreAsync(buscaUnidadNombreRequest request);
        
        /// <summary>
        /// subirGuiasGtx and bajarGuiasGtx are distinct operations. Their request and response
        /// types are not shared.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:subirGuiasGtx", ReplyAction="urn:subirGuiasGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        subirGuiasGtxResponse subirGuiasGtx(subirGuiasGtxRequest request);
        
        /// <summary>
        /// Task twin of subirGuiasGtx.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:subirGuiasGtx", ReplyAction="urn:subirGuiasGtxResponse")]
        global::System.Threading.Tasks.Task<subirGuiasGtxResponse> subirGuiasGtxAsync(subirGuiasGtxRequest request);
        
        /// <summary>
        /// Blocking call for guardaCircuito. It shares the contract-wide XmlSerializer formatting
        /// with fault support.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaCircuito", ReplyAction="urn:guardaCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        guardaCircuitoResponse guardaCircuito(guardaCircuitoRequest request);
        
        /// <summary>
        /// Awaitable guardaCircuito with the same action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaCircuito", ReplyAction="urn:guardaCircuitoResponse")]
        global::System.Threading.Tasks.Task<guardaCircuitoResponse> guardaCircuitoAsync(guardaCircuitoRequest request);
        
        /// <summary>
        /// Blocking call exchanging solicitaCompulsaRequest for solicitaCompulsaResponse.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitaCompulsa", ReplyAction="urn:solicitaCompulsaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitaCompulsaResponse solicitaCompulsa(solicitaCompulsaRequest request);
        
        /// <summary>
        /// Asynchronous solicitaCompulsa, paired by the shared Action and ReplyAction.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitaCompulsa", ReplyAction="urn:solicitaCompulsaResponse")]
        global::System.Threading.Tasks.Task<solicitaCompulsaResponse> solicitaCompulsaAsync(solicitaCompulsaRequest request);
        
        /// <summary>
        /// obtieneCatalogoTipoEntrega is one of several catalogue-style operations with the
        /// obtieneCatalogo prefix. Each is a separate action, so none can be reached through
        /// another.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEntrega", ReplyAction="urn:obtieneCatalogoTipoEntregaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTipoEntregaResponse obtieneCatalogoTipoEntrega(obtieneCatalogoTipoEntregaRequest request);
        
        /// <summary>
        /// Task twin of obtieneCatalogoTipoEntrega.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEntrega", ReplyAction="urn:obtieneCatalogoTipoEntregaResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTipoEntregaResponse> obtieneCatalogoTipoEntregaAsync(obtieneCatalogoTipoEntregaRequest request);
        
        /// <summary>
        /// Blocking call for validaGuia. A SOAP fault from the server surfaces as an exception
        /// here, not as a response object.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaGuia", ReplyAction="urn:validaGuiaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        validaGuiaResponse validaGuia(validaGuiaRequest request);
        
        /// <summary>
        /// Awaitable validaGuia. Server faults are raised when the task is awaited.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaGuia", ReplyAction="urn:validaGuiaResponse")]
        global::System.Threading.Tasks.Task<validaGuiaResponse> validaGuiaAsync(validaGuiaRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoSituaciones, separate from the operations that save or
        /// update a situacion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoSituaciones", ReplyAction="urn:obtieneCatalogoSituacionesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoSituacionesResponse obtieneCatalogoSituaciones(obtieneCatalogoSituacionesRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoSituaciones.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoSituaciones", ReplyAction="urn:obtieneCatalogoSituacionesResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoSituacionesResponse> obtieneCatalogoSituacionesAsync(obtieneCatalogoSituacionesRequest request);
        
        /// <summary>
        /// The plain rastreo action is the shortest of the rastreo family. Because matching uses
        /// the whole string, it does not capture calls meant for rastreoAvanzado or the others.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreo", ReplyAction="urn:rastreoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        rastreoResponse rastreo(rastreoRequest request);
        
        /// <summary>
        /// Task twin of rastreo with identical action strings.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreo", ReplyAction="urn:rastreoResponse")]
        global::System.Threading.Tasks.Task<rastreoResponse> rastreoAsync(rastreoRequest request);
        
        /// <summary>
        /// documentacionInterF is the counterpart of documentacionInterU above, and the two are
        /// distinguished only by their final action letter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionInterF", ReplyAction="urn:documentacionInterFResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionInterFResponse documentacionInterF(documentacionInterFRequest request);
        
        /// <summary>
        /// Awaitable documentacionInterF.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionInterF", ReplyAction="urn:documentacionInterFResponse")]
        global::System.Threading.Tasks.Task<documentacionInterFResponse> documentacionInterFAsync(documentacionInterFRequest request);
        
        /// <summary>
        /// obtieneValoresSeguro is separate from calculaCostoSeguro, cotizaSeguroLtl and
        /// aseguraEnvio. Each has its own action and wrappers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneValoresSeguro", ReplyAction="urn:obtieneValoresSeguroResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneValoresSeguroResponse obtieneValoresSeguro(obtieneValoresSeguroRequest request);
        
        /// <summary>
        /// Asynchronous obtieneValoresSeguro.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneValoresSeguro", ReplyAction="urn:obtieneValoresSeguroResponse")]
        global::System.Threading.Tasks.Task<obtieneValoresSeguroResponse> obtieneValoresSeguroAsync(obtieneValoresSeguroRequest request);
        
        /// <summary>
        /// Blocking call for buscaCircuito, whose action is a prefix of buscaCircuitoExistente's
        /// but is still a different operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCircuito", ReplyAction="urn:buscaCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaCircuitoResponse buscaCircuito(buscaCircuitoRequest request);
        
        /// <summary>
        /// Task twin of buscaCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCircuito", ReplyAction="urn:buscaCircuitoResponse")]
        global::System.Threading.Tasks.Task<buscaCircuitoResponse> buscaCircuitoAsync(buscaCircuitoRequest request);
        
        /// <summary>
        /// catalogoDireccionesGuiaWeb and altaDireccionGuiaWeb have separate actions. One does not
        /// call the other through this contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:catalogoDireccionesGuiaWeb", ReplyAction="urn:catalogoDireccionesGuiaWebResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        catalogoDireccionesGuiaWebResponse catalogoDireccionesGuiaWeb(catalogoDireccionesGuiaWebRequest request);
        
        /// <summary>
        /// Awaitable catalogoDireccionesGuiaWeb.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:catalogoDireccionesGuiaWeb", ReplyAction="urn:catalogoDireccionesGuiaWebResponse")]
        global::System.Threading.Tasks.Task<catalogoDireccionesGuiaWebResponse> catalogoDireccionesGuiaWebAsync(catalogoDireccionesGuiaWebRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoIataInternacional. Its mixed-case action must stay
        /// exactly as declared.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoIataInternacional", ReplyAction="urn:obtieneCatalogoIataInternacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoIataInternacionalResponse obtieneCatalogoIataInternacional(obtieneCatalogoIataInternacionalRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoIataInternacional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoIataInternacional", ReplyAction="urn:obtieneCatalogoIataInternacionalResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoIataInternacionalResponse> obtieneCatalogoIataInternacionalAsync(obtieneCatalogoIataInternacionalRequest request);
        
        /// <summary>
        /// Blocking call for buscaUnidad, distinct from buscaUnidadNombre.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaUnidad", ReplyAction="urn:buscaUnidadResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaUnidadResponse buscaUnidad(buscaUnidadRequest request);
        
        /// <summary>
        /// Task twin of buscaUnidad with the same action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaUnidad", ReplyAction="urn:buscaUnidadResponse")]
        global::System.Threading.Tasks.Task<buscaUnidadResponse> buscaUnidadAsync(buscaUnidadRequest request);
        
        /// <summary>
        /// Blocking call for cotizaSeguroLtl. Its action uses the Ltl spelling, while cotizacionLTL
        /// uses upper-case LTL, and the case must be kept as written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizaSeguroLtl", ReplyAction="urn:cotizaSeguroLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cotizaSeguroLtlResponse cotizaSeguroLtl(cotizaSeguroLtlRequest request);
        
        /// <summary>
        /// Awaitable cotizaSeguroLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizaSeguroLtl", ReplyAction="urn:cotizaSeguroLtlResponse")]
        global::System.Threading.Tasks.Task<cotizaSeguroLtlResponse> cotizaSeguroLtlAsync(cotizaSeguroLtlRequest request);
        
        /// <summary>
        /// Blocking call for buscaSucursalesOcurre, separate from guardaCambioOcurre and the other
        /// sucursal lookups.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalesOcurre", ReplyAction="urn:buscaSucursalesOcurreResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaSucursalesOcurreResponse buscaSucursalesOcurre(buscaSucursalesOcurreRequest request);
        
        /// <summary>
        /// Asynchronous buscaSucursalesOcurre.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalesOcurre", ReplyAction="urn:buscaSucursalesOcurreResponse")]
        global::System.Threading.Tasks.Task<buscaSucursalesOcurreResponse> buscaSucursalesOcurreAsync(buscaSucursalesOcurreRequest request);
        
        /// <summary>
        /// Blocking call for buscaCICRetepidos. The action string is sent exactly as spelled, so
        /// any spelling change here would stop the server from matching it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCICRetepidos", ReplyAction="urn:buscaCICRetepidosResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaCICRetepidosResponse buscaCICRetepidos(buscaCICRetepidosRequest request);
        
        /// <summary>
        /// Task twin of buscaCICRetepidos, which must repeat that exact spelling.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaCICRetepidos", ReplyAction="urn:buscaCICRetepidosResponse")]
        global::System.Threading.Tasks.Task<buscaCICRetepidosResponse> buscaCICRetepidosAsync(buscaCICRetepidosRequest request);
        
        /// <summary>
        /// documentaLtl and documentaLtlAutomatico are separate operations. The longer action does
        /// not match calls made through this one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaLtl", ReplyAction="urn:documentaLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentaLtlResponse documentaLtl(documentaLtlRequest request);
        
        /// <summary>
        /// Awaitable documentaLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaLtl", ReplyAction="urn:documentaLtlResponse")]
        global::System.Threading.Tasks.Task<documentaLtlResponse> documentaLtlAsync(documentaLtlRequest request);
        
        /// <summary>
        /// Blocking call for imprimeManifiesto, routed separately from manifiestoUnico and
        /// guardaManifiestoINE.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:imprimeManifiesto", ReplyAction="urn:imprimeManifiestoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        imprimeManifiestoResponse imprimeManifiesto(imprimeManifiestoRequest request);
        
        /// <summary>
        /// Asynchronous imprimeManifiesto.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:imprimeManifiesto", ReplyAction="urn:imprimeManifiestoResponse")]
        global::System.Threading.Tasks.Task<imprimeManifiestoResponse> imprimeManifiestoAsync(imprimeManifiestoRequest request);
        
        /// <summary>
        /// Blocking call for cierraGtx, which is unrelated on the wire to cierreGtxRecepcion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cierraGtx", ReplyAction="urn:cierraGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cierraGtxResponse cierraGtx(cierraGtxRequest request);
        
        /// <summary>
        /// Task twin of cierraGtx.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cierraGtx", ReplyAction="urn:cierraGtxResponse")]
        global::System.Threading.Tasks.Task<cierraGtxResponse> cierraGtxAsync(cierraGtxRequest request);
        
        /// <summary>
        /// pruebaEntrega is distinct from obtenerPruebaDeEntrega and uses its own wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pruebaEntrega", ReplyAction="urn:pruebaEntregaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pruebaEntregaResponse pruebaEntrega(pruebaEntregaRequest request);
        
        /// <summary>
        /// Awaitable pruebaEntrega.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pruebaEntrega", ReplyAction="urn:pruebaEntregaResponse")]
        global::System.Threading.Tasks.Task<pruebaEntregaResponse> pruebaEntregaAsync(pruebaEntregaRequest request);
        
        /// <summary>
        /// Blocking call for buscaSucursalCP. It is one of several sucursal lookups, and each has
        /// its own request shape and action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalCP", ReplyAction="urn:buscaSucursalCPResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaSucursalCPResponse buscaSucursalCP(buscaSucursalCPRequest request);
        
        /// <summary>
        /// Asynchronous buscaSucursalCP.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalCP", ReplyAction="urn:buscaSucursalCPResponse")]
        global::System.Threading.Tasks.Task<buscaSucursalCPResponse> buscaSucursalCPAsync(buscaSucursalCPRequest request);
        
        /// <summary>
        /// generaGuiaElectronica and generaGuiaElectronicaTransaccional are separate operations.
        /// Calls go to whichever action the chosen method declares.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaGuiaElectronica", ReplyAction="urn:generaGuiaElectronicaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        generaGuiaElectronicaResponse generaGuiaElectronica(generaGuiaElectronicaRequest request);
        
        /// <summary>
        /// Task twin of generaGuiaElectronica.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaGuiaElectronica", ReplyAction="urn:generaGuiaElectronicaResponse")]
        global::System.Threading.Tasks.Task<generaGuiaElectronicaResponse> generaGuiaElectronicaAsync(generaGuiaElectronicaRequest request);
        
        /// <summary>
        /// Blocking call for buscaConductor, separate from buscaConductorNombre and
        /// conductorCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaConductor", ReplyAction="urn:buscaConductorResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaConductorResponse buscaConductor(buscaConductorRequest request);
        
        /// <summary>
        /// Awaitable buscaConductor.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaConductor", ReplyAction="urn:buscaConductorResponse")]
        global::System.Threading.Tasks.Task<buscaConductorResponse> buscaConductorAsync(buscaConductorRequest request);
        
        /// <summary>
        /// Blocking call for buscaEtiquetaInter, independent of generaEtiquetaLogistica.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaEtiquetaInter", ReplyAction="urn:buscaEtiquetaInterResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaEtiquetaInterResponse buscaEtiquetaInter(buscaEtiquetaInterRequest request);
        
        /// <summary>
        /// Asynchronous buscaEtiquetaInter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaEtiquetaInter", ReplyAction="urn:buscaEtiquetaInterResponse")]
        global::System.Threading.Tasks.Task<buscaEtiquetaInterResponse> buscaEtiquetaInterAsync(buscaEtiquetaInterRequest request);
        
        /// <summary>
        /// Blocking call exchanging consultaReciboNominaRequest for its response under the action
        /// above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:consultaReciboNomina", ReplyAction="urn:consultaReciboNominaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        consultaReciboNominaResponse consultaReciboNomina(consultaReciboNominaRequest request);
        
        /// <summary>
        /// Task twin of consultaReciboNomina.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:consultaReciboNomina", ReplyAction="urn:consultaReciboNominaResponse")]
        global::System.Threading.Tasks.Task<consultaReciboNominaResponse> consultaReciboNominaAsync(consultaReciboNominaRequest request);
        
        /// <summary>
        /// Blocking call for buscaSucursalLatitudLongitud. The input is whatever
        /// buscaSucursalLatitudLongitudRequest carries, since the method takes nothing else.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalLatitudLongitud", ReplyAction="urn:buscaSucursalLatitudLongitudResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaSucursalLatitudLongitudResponse buscaSucursalLatitudLongitud(buscaSucursalLatitudLongitudRequest request);
        
        /// <summary>
        /// Awaitable buscaSucursalLatitudLongitud.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaSucursalLatitudLongitud", ReplyAction="urn:buscaSucursalLatitudLongitudResponse")]
        global::System.Threading.Tasks.Task<buscaSucursalLatitudLongitudResponse> buscaSucursalLatitudLongitudAsync(buscaSucursalLatitudLongitudRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoTipoServicio, another catalogue operation with its own
        /// action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoServicio", ReplyAction="urn:obtieneCatalogoTipoServicioResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTipoServicioResponse obtieneCatalogoTipoServicio(obtieneCatalogoTipoServicioRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoTipoServicio.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoServicio", ReplyAction="urn:obtieneCatalogoTipoServicioResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTipoServicioResponse> obtieneCatalogoTipoServicioAsync(obtieneCatalogoTipoServicioRequest request);
        
        /// <summary>
        /// buscaReferenciaGuiaInterRpk is routed apart from buscaGuiaInterRpk and
        /// rastreoPorReferencia.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaReferenciaGuiaInterRpk", ReplyAction="urn:buscaReferenciaGuiaInterRpkResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaReferenciaGuiaInterRpkResponse buscaReferenciaGuiaInterRpk(buscaReferenciaGuiaInterRpkRequest request);
        
        /// <summary>
        /// Task twin of buscaReferenciaGuiaInterRpk.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaReferenciaGuiaInterRpk", ReplyAction="urn:buscaReferenciaGuiaInterRpkResponse")]
        global::System.Threading.Tasks.Task<buscaReferenciaGuiaInterRpkResponse> buscaReferenciaGuiaInterRpkAsync(buscaReferenciaGuiaInterRpkRequest request);
        
        /// <summary>
        /// Blocking call for documentaPaquetes, which has its own action and is separate from the
        /// documenta and documentacion operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaPaquetes", ReplyAction="urn:documentaPaquetesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentaPaquetesResponse documentaPaquetes(documentaPaquetesRequest request);
        
        /// <summary>
        /// Awaitable documentaPaquetes.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaPaquetes", ReplyAction="urn:documentaPaquetesResponse")]
        global::System.Threading.Tasks.Task<documentaPaquetesResponse> documentaPaquetesAsync(documentaPaquetesRequest request);
        
        /// <summary>
        /// Blocking call for manifiestoUnico, distinct from imprimeManifiesto.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:manifiestoUnico", ReplyAction="urn:manifiestoUnicoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        manifiestoUnicoResponse manifiestoUnico(manifiestoUnicoRequest request);
        
        /// <summary>
        /// Asynchronous manifiestoUnico.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:manifiestoUnico", ReplyAction="urn:manifiestoUnicoResponse")]
        global::System.Threading.Tasks.Task<manifiestoUnicoResponse> manifiestoUnicoAsync(manifiestoUnicoRequest request);
        
        /// <summary>
        /// direccionesRecoleccionCF and direccionesRecoleccion are separate actions, so the CF
        /// suffix selects a different server operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionesRecoleccionCF", ReplyAction="urn:direccionesRecoleccionCFResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        direccionesRecoleccionCFResponse direccionesRecoleccionCF(direccionesRecoleccionCFRequest request);
        
        /// <summary>
        /// Task twin of direccionesRecoleccionCF.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionesRecoleccionCF", ReplyAction="urn:direccionesRecoleccionCFResponse")]
        global::System.Threading.Tasks.Task<direccionesRecoleccionCFResponse> direccionesRecoleccionCFAsync(direccionesRecoleccionCFRequest request);
        
        /// <summary>
        /// solicitudRecoleccionWeb is one of four solicitudRecoleccion variants here, alongside the
        /// plain, CF and Api forms. Only the exact action decides which one runs.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionWeb", ReplyAction="urn:solicitudRecoleccionWebResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitudRecoleccionWebResponse solicitudRecoleccionWeb(solicitudRecoleccionWebRequest request);
        
        /// <summary>
        /// Awaitable solicitudRecoleccionWeb.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionWeb", ReplyAction="urn:solicitudRecoleccionWebResponse")]
        global::System.Threading.Tasks.Task<solicitudRecoleccionWebResponse> solicitudRecoleccionWebAsync(solicitudRecoleccionWebRequest request);
        
        /// <summary>
        /// Blocking call for cotizacionInternacional, separate from cotizacionNacional and
        /// cotizacionLTL.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionInternacional", ReplyAction="urn:cotizacionInternacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cotizacionInternacionalResponse cotizacionInternacional(cotizacionInternacionalRequest request);
        
        /// <summary>
        /// Asynchronous cotizacionInternacional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionInternacional", ReplyAction="urn:cotizacionInternacionalResponse")]
        global::System.Threading.Tasks.Task<cotizacionInternacionalResponse> cotizacionInternacionalAsync(cotizacionInternacionalRequest request);
        
        /// <summary>
        /// obtieneCatalogoTipoEnvioCorreo and obtieneCatalogoTipoEnvio have different actions. The
        /// Correo suffix makes this a separate operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEnvioCorreo", ReplyAction="urn:obtieneCatalogoTipoEnvioCorreoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTipoEnvioCorreoResponse obtieneCatalogoTipoEnvioCorreo(obtieneCatalogoTipoEnvioCorreoRequest request);
        
        /// <summary>
        /// Task twin of obtieneCatalogoTipoEnvioCorreo.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEnvioCorreo", ReplyAction="urn:obtieneCatalogoTipoEnvioCorreoResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTipoEnvioCorreoResponse> obtieneCatalogoTipoEnvioCorreoAsync(obtieneCatalogoTipoEnvioCorreoRequest request);
        
        /// <summary>
        /// Blocking call for solicitudRecoleccionCF, the CF variant among the solicitudRecoleccion
        /// operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionCF", ReplyAction="urn:solicitudRecoleccionCFResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitudRecoleccionCFResponse solicitudRecoleccionCF(solicitudRecoleccionCFRequest request);
        
        /// <summary>
        /// Awaitable solicitudRecoleccionCF.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionCF", ReplyAction="urn:solicitudRecoleccionCFResponse")]
        global::System.Threading.Tasks.Task<solicitudRecoleccionCFResponse> solicitudRecoleccionCFAsync(solicitudRecoleccionCFRequest request);
        
        /// <summary>
        /// Blocking call for generaGuiaElectronicaTransaccional. It uses its own request and
        /// response types, not those of generaGuiaElectronica.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaGuiaElectronicaTransaccional", ReplyAction="urn:generaGuiaElectronicaTransaccionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        generaGuiaElectronicaTransaccionalResponse generaGuiaElectronicaTransaccional(generaGuiaElectronicaTransaccionalRequest request);
        
        /// <summary>
        /// Asynchronous generaGuiaElectronicaTransaccional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaGuiaElectronicaTransaccional", ReplyAction="urn:generaGuiaElectronicaTransaccionalResponse")]
        global::System.Threading.Tasks.Task<generaGuiaElectronicaTransaccionalResponse> generaGuiaElectronicaTransaccionalAsync(generaGuiaElectronicaTransaccionalRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoEmbalajeLtl, with Ltl in mixed case as the action
        /// requires.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoEmbalajeLtl", ReplyAction="urn:obtieneCatalogoEmbalajeLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoEmbalajeLtlResponse obtieneCatalogoEmbalajeLtl(obtieneCatalogoEmbalajeLtlRequest request);
        
        /// <summary>
        /// Task twin of obtieneCatalogoEmbalajeLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoEmbalajeLtl", ReplyAction="urn:obtieneCatalogoEmbalajeLtlResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoEmbalajeLtlResponse> obtieneCatalogoEmbalajeLtlAsync(obtieneCatalogoEmbalajeLtlRequest request);
        
        /// <summary>
        /// Blocking call for perfilesUsuario, separate from validaUsuario and validaUsuarioRadar.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:perfilesUsuario", ReplyAction="urn:perfilesUsuarioResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        perfilesUsuarioResponse perfilesUsuario(perfilesUsuarioRequest request);
        
        /// <summary>
        /// Awaitable perfilesUsuario.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:perfilesUsuario", ReplyAction="urn:perfilesUsuarioResponse")]
        global::System.Threading.Tasks.Task<perfilesUsuarioResponse> perfilesUsuarioAsync(perfilesUsuarioRequest request);
        
        /// <summary>
        /// obtieneCatalogoSucursales differs from obtieneSucursales in action and types, so the two
        /// cannot be swapped without changing the wrappers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoSucursales", ReplyAction="urn:obtieneCatalogoSucursalesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoSucursalesResponse obtieneCatalogoSucursales(obtieneCatalogoSucursalesRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoSucursales.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoSucursales", ReplyAction="urn:obtieneCatalogoSucursalesResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoSucursalesResponse> obtieneCatalogoSucursalesAsync(obtieneCatalogoSucursalesRequest request);
        
        /// <summary>
        /// Blocking call for obtenerFormatoDeImpresion, which shares the obtener prefix with
        /// obtenerPruebaDeEntrega but is otherwise unrelated.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtenerFormatoDeImpresion", ReplyAction="urn:obtenerFormatoDeImpresionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtenerFormatoDeImpresionResponse obtenerFormatoDeImpresion(obtenerFormatoDeImpresionRequest request);
        
        /// <summary>
        /// Task twin of obtenerFormatoDeImpresion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtenerFormatoDeImpresion", ReplyAction="urn:obtenerFormatoDeImpresionResponse")]
        global::System.Threading.Tasks.Task<obtenerFormatoDeImpresionResponse> obtenerFormatoDeImpresionAsync(obtenerFormatoDeImpresionRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoDestinosLTL. The action uses upper-case LTL, unlike the
        /// Ltl used in several other actions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoDestinosLTL", ReplyAction="urn:obtieneCatalogoDestinosLTLResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoDestinosLTLResponse obtieneCatalogoDestinosLTL(obtieneCatalogoDestinosLTLRequest request);
        
        /// <summary>
        /// Awaitable obtieneCatalogoDestinosLTL.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoDestinosLTL", ReplyAction="urn:obtieneCatalogoDestinosLTLResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoDestinosLTLResponse> obtieneCatalogoDestinosLTLAsync(obtieneCatalogoDestinosLTLRequest request);
        
        /// <summary>
        /// Blocking call exchanging generaReferenciaBancariaRequest for
        /// generaReferenciaBancariaResponse.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaReferenciaBancaria", ReplyAction="urn:generaReferenciaBancariaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        generaReferenciaBancariaResponse generaReferenciaBancaria(generaReferenciaBancariaRequest request);
        
        /// <summary>
        /// Asynchronous generaReferenciaBancaria.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaReferenciaBancaria", ReplyAction="urn:generaReferenciaBancariaResponse")]
        global::System.Threading.Tasks.Task<generaReferenciaBancariaResponse> generaReferenciaBancariaAsync(generaReferenciaBancariaRequest request);
        
        /// <summary>
        /// documentacionGuiaPalex is one of several documentacion actions. Its full string keeps it
        /// separate from documentacion and documentacionGuiaLTL.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionGuiaPalex", ReplyAction="urn:documentacionGuiaPalexResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionGuiaPalexResponse documentacionGuiaPalex(documentacionGuiaPalexRequest request);
        
        /// <summary>
        /// Task twin of documentacionGuiaPalex.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionGuiaPalex", ReplyAction="urn:documentacionGuiaPalexResponse")]
        global::System.Threading.Tasks.Task<documentacionGuiaPalexResponse> documentacionGuiaPalexAsync(documentacionGuiaPalexRequest request);
        
        /// <summary>
        /// actualizacionSituaciones and actualizaSituacion are different actions. The plural form
        /// is its own operation with its own wrappers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:actualizacionSituaciones", ReplyAction="urn:actualizacionSituacionesResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        actualizacionSituacionesResponse actualizacionSituaciones(actualizacionSituacionesRequest request);
        
        /// <summary>
        /// Awaitable actualizacionSituaciones.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:actualizacionSituaciones", ReplyAction="urn:actualizacionSituacionesResponse")]
        global::System.Threading.Tasks.Task<actualizacionSituacionesResponse> actualizacionSituacionesAsync(actualizacionSituacionesRequest request);
        
        /// <summary>
        /// rastreoAvanzadoFront extends rastreoAvanzado's action, yet the server routes it
        /// separately because matching uses the whole string.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoAvanzadoFront", ReplyAction="urn:rastreoAvanzadoFrontResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        rastreoAvanzadoFrontResponse rastreoAvanzadoFront(rastreoAvanzadoFrontRequest request);
        
        /// <summary>
        /// Asynchronous rastreoAvanzadoFront.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoAvanzadoFront", ReplyAction="urn:rastreoAvanzadoFrontResponse")]
        global::System.Threading.Tasks.Task<rastreoAvanzadoFrontResponse> rastreoAvanzadoFrontAsync(rastreoAvanzadoFrontRequest request);
        
        /// <summary>
        /// Blocking call for validaUsuarioRadar, separate from validaUsuario.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaUsuarioRadar", ReplyAction="urn:validaUsuarioRadarResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        validaUsuarioRadarResponse validaUsuarioRadar(validaUsuarioRadarRequest request);
        
        /// <summary>
        /// Task twin of validaUsuarioRadar.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:validaUsuarioRadar", ReplyAction="urn:validaUsuarioRadarResponse")]
        global::System.Threading.Tasks.Task<validaUsuarioRadarResponse> validaUsuarioRadarAsync(validaUsuarioRadarRequest request);
        
        /// <summary>
        /// Blocking call for sucursalesDistribucionCircuito, independent of centrosDistribucion and
        /// matrizDistribucion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:sucursalesDistribucionCircuito", ReplyAction="urn:sucursalesDistribucionCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        sucursalesDistribucionCircuitoResponse sucursalesDistribucionCircuito(sucursalesDistribucionCircuitoRequest request);
        
        /// <summary>
        /// Awaitable sucursalesDistribucionCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:sucursalesDistribucionCircuito", ReplyAction="urn:sucursalesDistribucionCircuitoResponse")]
        global::System.Threading.Tasks.Task<sucursalesDistribucionCircuitoResponse> sucursalesDistribucionCircuitoAsync(sucursalesDistribucionCircuitoRequest request);
        
        /// <summary>
        /// Blocking call for documentacionAutomatica, which is not the same operation as
        /// documentacionAutomaticaInternacional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionAutomatica", ReplyAction="urn:documentacionAutomaticaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionAutomaticaResponse documentacionAutomatica(documentacionAutomaticaRequest request);
        
        /// <summary>
        /// Asynchronous documentacionAutomatica.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionAutomatica", ReplyAction="urn:documentacionAutomaticaResponse")]
        global::System.Threading.Tasks.Task<documentacionAutomaticaResponse> documentacionAutomaticaAsync(documentacionAutomaticaRequest request);
        
        /// <summary>
        /// Blocking call for altaDireccionGuiaWeb, separate from catalogoDireccionesGuiaWeb.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:altaDireccionGuiaWeb", ReplyAction="urn:altaDireccionGuiaWebResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        altaDireccionGuiaWebResponse altaDireccionGuiaWeb(altaDireccionGuiaWebRequest request);
        
        /// <summary>
        /// Task twin of altaDireccionGuiaWeb.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:altaDireccionGuiaWeb", ReplyAction="urn:altaDireccionGuiaWebResponse")]
        global::System.Threading.Tasks.Task<altaDireccionGuiaWebResponse> altaDireccionGuiaWebAsync(altaDireccionGuiaWebRequest request);
        
        /// <summary>
        /// direccionRecoleccionClv uses a singular direccion in its action, unlike
        /// direccionesRecoleccion. The two strings route to different operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionRecoleccionClv", ReplyAction="urn:direccionRecoleccionClvResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        direccionRecoleccionClvResponse direccionRecoleccionClv(direccionRecoleccionClvRequest request);
        
        /// <summary>
        /// Awaitable direccionRecoleccionClv.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionRecoleccionClv", ReplyAction="urn:direccionRecoleccionClvResponse")]
        global::System.Threading.Tasks.Task<direccionRecoleccionClvResponse> direccionRecoleccionClvAsync(direccionRecoleccionClvRequest request);
        
        /// <summary>
        /// Blocking call for obtieneGuiasCliente. The response comes back as one
        /// obtieneGuiasClienteResponse object, and any list inside it lives in that type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneGuiasCliente", ReplyAction="urn:obtieneGuiasClienteResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneGuiasClienteResponse obtieneGuiasCliente(obtieneGuiasClienteRequest request);
        
        /// <summary>
        /// Asynchronous obtieneGuiasCliente.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneGuiasCliente", ReplyAction="urn:obtieneGuiasClienteResponse")]
        global::System.Threading.Tasks.Task<obtieneGuiasClienteResponse> obtieneGuiasClienteAsync(obtieneGuiasClienteRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoTiposIdentificacion, another catalogue operation with
        /// its own action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTiposIdentificacion", ReplyAction="urn:obtieneCatalogoTiposIdentificacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTiposIdentificacionResponse obtieneCatalogoTiposIdentificacion(obtieneCatalogoTiposIdentificacionRequest request);
        
        /// <summary>
        /// Task twin of obtieneCatalogoTiposIdentificacion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTiposIdentificacion", ReplyAction="urn:obtieneCatalogoTiposIdentificacionResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTiposIdentificacionResponse> obtieneCatalogoTiposIdentificacionAsync(obtieneCatalogoTiposIdentificacionRequest request);
        
        /// <summary>
        /// Blocking call for obtieneFecha. Even a call with no meaningful input still needs an
        /// obtieneFechaRequest instance.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneFecha", ReplyAction="urn:obtieneFechaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneFechaResponse obtieneFecha(obtieneFechaRequest request);
        
        /// <summary>
        /// Awaitable obtieneFecha.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneFecha", ReplyAction="urn:obtieneFechaResponse")]
        global::System.Threading.Tasks.Task<obtieneFechaResponse> obtieneFechaAsync(obtieneFechaRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoTipoGtx, separate from obtieneDetalleGtx and the other
        /// Gtx operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoGtx", ReplyAction="urn:obtieneCatalogoTipoGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTipoGtxResponse obtieneCatalogoTipoGtx(obtieneCatalogoTipoGtxRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoTipoGtx.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoGtx", ReplyAction="urn:obtieneCatalogoTipoGtxResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTipoGtxResponse> obtieneCatalogoTipoGtxAsync(obtieneCatalogoTipoGtxRequest request);
        
        /// <summary>
        /// The plain solicitudRecoleccion action is a prefix of the Web, CF and Api variants but
        /// matches none of them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccion", ReplyAction="urn:solicitudRecoleccionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitudRecoleccionResponse solicitudRecoleccion(solicitudRecoleccionRequest request);
        
        /// <summary>
        /// Task twin of solicitudRecoleccion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccion", ReplyAction="urn:solicitudRecoleccionResponse")]
        global::System.Threading.Tasks.Task<solicitudRecoleccionResponse> solicitudRecoleccionAsync(solicitudRecoleccionRequest request);
        
        /// <summary>
        /// Blocking call for matrizDistribucion, routed independently of the other Distribucion
        /// operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:matrizDistribucion", ReplyAction="urn:matrizDistribucionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        matrizDistribucionResponse matrizDistribucion(matrizDistribucionRequest request);
        
        /// <summary>
        /// Awaitable matrizDistribucion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:matrizDistribucion", ReplyAction="urn:matrizDistribucionResponse")]
        global::System.Threading.Tasks.Task<matrizDistribucionResponse> matrizDistribucionAsync(matrizDistribucionRequest request);
        
        /// <summary>
        /// Blocking call for guiasCircuito, separate from guardaCircuito, buscaCircuito and
        /// pesoCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guiasCircuito", ReplyAction="urn:guiasCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        guiasCircuitoResponse guiasCircuito(guiasCircuitoRequest request);
        
        /// <summary>
        /// Asynchronous guiasCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guiasCircuito", ReplyAction="urn:guiasCircuitoResponse")]
        global::System.Threading.Tasks.Task<guiasCircuitoResponse> guiasCircuitoAsync(guiasCircuitoRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoProductosLtl, with the mixed-case Ltl the action
        /// requires.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoProductosLtl", ReplyAction="urn:obtieneCatalogoProductosLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoProductosLtlResponse obtieneCatalogoProductosLtl(obtieneCatalogoProductosLtlRequest request);
        
        /// <summary>
        /// Task twin of obtieneCatalogoProductosLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoProductosLtl", ReplyAction="urn:obtieneCatalogoProductosLtlResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoProductosLtlResponse> obtieneCatalogoProductosLtlAsync(obtieneCatalogoProductosLtlRequest request);
        
        /// <summary>
        /// calculaCostoSeguro and aseguraEnvio are separate operations, each with its own action
        /// and response type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:calculaCostoSeguro", ReplyAction="urn:calculaCostoSeguroResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        calculaCostoSeguroResponse calculaCostoSeguro(calculaCostoSeguroRequest request);
        
        /// <summary>
        /// Awaitable calculaCostoSeguro.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:calculaCostoSeguro", ReplyAction="urn:calculaCostoSeguroResponse")]
        global::System.Threading.Tasks.Task<calculaCostoSeguroResponse> calculaCostoSeguroAsync(calculaCostoSeguroRequest request);
        
        /// <summary>
        /// Blocking call for aseguraEnvio under the action pair above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:aseguraEnvio", ReplyAction="urn:aseguraEnvioResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        aseguraEnvioResponse aseguraEnvio(aseguraEnvioRequest request);
        
        /// <summary>
        /// Asynchronous aseguraEnvio.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:aseguraEnvio", ReplyAction="urn:aseguraEnvioResponse")]
        global::System.Threading.Tasks.Task<aseguraEnvioResponse> aseguraEnvioAsync(aseguraEnvioRequest request);
        
        /// <summary>
        /// actualizaSituacion is the singular counterpart of actualizacionSituaciones, and the two
        /// have different actions and wrappers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:actualizaSituacion", ReplyAction="urn:actualizaSituacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        actualizaSituacionResponse actualizaSituacion(actualizaSituacionRequest request);
        
        /// <summary>
        /// Task twin of actualizaSituacion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:actualizaSituacion", ReplyAction="urn:actualizaSituacionResponse")]
        global::System.Threading.Tasks.Task<actualizaSituacionResponse> actualizaSituacionAsync(actualizaSituacionRequest request);
        
        /// <summary>
        /// Blocking call exchanging registraComentarioContactoRequest for its response.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:registraComentarioContacto", ReplyAction="urn:registraComentarioContactoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        registraComentarioContactoResponse registraComentarioContacto(registraComentarioContactoRequest request);
        
        /// <summary>
        /// Awaitable registraComentarioContacto.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:registraComentarioContacto", ReplyAction="urn:registraComentarioContactoResponse")]
        global::System.Threading.Tasks.Task<registraComentarioContactoResponse> registraComentarioContactoAsync(registraComentarioContactoRequest request);
        
        /// <summary>
        /// Blocking call for rastreoAvanzado, distinct from rastreoAvanzadoFront, whose action only
        /// extends this one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoAvanzado", ReplyAction="urn:rastreoAvanzadoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        rastreoAvanzadoResponse rastreoAvanzado(rastreoAvanzadoRequest request);
        
        /// <summary>
        /// Asynchronous rastreoAvanzado.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:rastreoAvanzado", ReplyAction="urn:rastreoAvanzadoResponse")]
        global::System.Threading.Tasks.Task<rastreoAvanzadoResponse> rastreoAvanzadoAsync(rastreoAvanzadoRequest request);
        
        /// <summary>
        /// historialCargoCombustibleWeb has its own action and wrapper types, separate from
        /// historialCargoCombustible at the top of the contract.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:historialCargoCombustibleWeb", ReplyAction="urn:historialCargoCombustibleWebResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        historialCargoCombustibleWebResponse historialCargoCombustibleWeb(historialCargoCombustibleWebRequest request);
        
        /// <summary>
        /// Task twin of historialCargoCombustibleWeb.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:historialCargoCombustibleWeb", ReplyAction="urn:historialCargoCombustibleWebResponse")]
        global::System.Threading.Tasks.Task<historialCargoCombustibleWebResponse> historialCargoCombustibleWebAsync(historialCargoCombustibleWebRequest request);
        
        /// <summary>
        /// Blocking call for clienteFacturacion, independent of buscaFactura, facturasAbiertas and
        /// descargaFactura.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:clienteFacturacion", ReplyAction="urn:clienteFacturacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        clienteFacturacionResponse clienteFacturacion(clienteFacturacionRequest request);
        
        /// <summary>
        /// Awaitable clienteFacturacion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:clienteFacturacion", ReplyAction="urn:clienteFacturacionResponse")]
        global::System.Threading.Tasks.Task<clienteFacturacionResponse> clienteFacturacionAsync(clienteFacturacionRequest request);
        
        /// <summary>
        /// Blocking call for pesoGTX. The action uses upper-case GTX, unlike the Gtx used by most
        /// other operations here, and the case must stay as written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pesoGTX", ReplyAction="urn:pesoGTXResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pesoGTXResponse pesoGTX(pesoGTXRequest request);
        
        /// <summary>
        /// Asynchronous pesoGTX with the same upper-case action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pesoGTX", ReplyAction="urn:pesoGTXResponse")]
        global::System.Threading.Tasks.Task<pesoGTXResponse> pesoGTXAsync(pesoGTXRequest request);
        
        /// <summary>
        /// Blocking call for direccionesRecoleccion, separate from its CF variant and from
        /// direccionRecoleccionClv.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionesRecoleccion", ReplyAction="urn:direccionesRecoleccionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        direccionesRecoleccionResponse direccionesRecoleccion(direccionesRecoleccionRequest request);
        
        /// <summary>
        /// Task twin of direccionesRecoleccion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:direccionesRecoleccion", ReplyAction="urn:direccionesRecoleccionResponse")]
        global::System.Threading.Tasks.Task<direccionesRecoleccionResponse> direccionesRecoleccionAsync(direccionesRecoleccionRequest request);
        
        /// <summary>
        /// buscaRutaDistribucion is a prefix of buscaRutaDistribucionOrigenDestino's action but is
        /// routed as its own operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaRutaDistribucion", ReplyAction="urn:buscaRutaDistribucionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaRutaDistribucionResponse buscaRutaDistribucion(buscaRutaDistribucionRequest request);
        
        /// <summary>
        /// Awaitable buscaRutaDistribucion.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaRutaDistribucion", ReplyAction="urn:buscaRutaDistribucionResponse")]
        global::System.Threading.Tasks.Task<buscaRutaDistribucionResponse> buscaRutaDistribucionAsync(buscaRutaDistribucionRequest request);
        
        /// <summary>
        /// The action starts with an upper-case E here. Because matching is case-sensitive, it has
        /// to stay EnviaCorreoNotificacion exactly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:EnviaCorreoNotificacion", ReplyAction="urn:EnviaCorreoNotificacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        EnviaCorreoNotificacionResponse EnviaCorreoNotificacion(EnviaCorreoNotificacionRequest request);
        
        /// <summary>
        /// Asynchronous EnviaCorreoNotificacion, repeating the same capitalised action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:EnviaCorreoNotificacion", ReplyAction="urn:EnviaCorreoNotificacionResponse")]
        global::System.Threading.Tasks.Task<EnviaCorreoNotificacionResponse> EnviaCorreoNotificacionAsync(EnviaCorreoNotificacionRequest request);
        
        /// <summary>
        /// Blocking call for guardaCambioOcurre, separate from buscaSucursalesOcurre.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaCambioOcurre", ReplyAction="urn:guardaCambioOcurreResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        guardaCambioOcurreResponse guardaCambioOcurre(guardaCambioOcurreRequest request);
        
        /// <summary>
        /// Task twin of guardaCambioOcurre.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:guardaCambioOcurre", ReplyAction="urn:guardaCambioOcurreResponse")]
        global::System.Threading.Tasks.Task<guardaCambioOcurreResponse> guardaCambioOcurreAsync(guardaCambioOcurreRequest request);
        
        /// <summary>
        /// solicitudRecoleccionApi is the Api variant of solicitudRecoleccion, with its own action
        /// and wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionApi", ReplyAction="urn:solicitudRecoleccionApiResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        solicitudRecoleccionApiResponse solicitudRecoleccionApi(solicitudRecoleccionApiRequest request);
        
        /// <summary>
        /// Awaitable solicitudRecoleccionApi.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:solicitudRecoleccionApi", ReplyAction="urn:solicitudRecoleccionApiResponse")]
        global::System.Threading.Tasks.Task<solicitudRecoleccionApiResponse> solicitudRecoleccionApiAsync(solicitudRecoleccionApiRequest request);
        
        /// <summary>
        /// Blocking call for buscaFactura, separate from descargaFactura and facturasAbiertas.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaFactura", ReplyAction="urn:buscaFacturaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        buscaFacturaResponse buscaFactura(buscaFacturaRequest request);
        
        /// <summary>
        /// Asynchronous buscaFactura.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:buscaFactura", ReplyAction="urn:buscaFacturaResponse")]
        global::System.Threading.Tasks.Task<buscaFacturaResponse> buscaFacturaAsync(buscaFacturaRequest request);
        
        /// <summary>
        /// Blocking call for facturasAbiertas under its own action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:facturasAbiertas", ReplyAction="urn:facturasAbiertasResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        facturasAbiertasResponse facturasAbiertas(facturasAbiertasRequest request);
        
        /// <summary>
        /// Task twin of facturasAbiertas.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:facturasAbiertas", ReplyAction="urn:facturasAbiertasResponse")]
        global::System.Threading.Tasks.Task<facturasAbiertasResponse> facturasAbiertasAsync(facturasAbiertasRequest request);
        
        /// <summary>
        /// documentacionGuiaLTL uses upper-case LTL in its action, and it is separate from
        /// documentaLtl and documentacionGuiaPalex.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionGuiaLTL", ReplyAction="urn:documentacionGuiaLTLResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionGuiaLTLResponse documentacionGuiaLTL(documentacionGuiaLTLRequest request);
        
        /// <summary>
        /// Awaitable documentacionGuiaLTL.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacionGuiaLTL", ReplyAction="urn:documentacionGuiaLTLResponse")]
        global::System.Threading.Tasks.Task<documentacionGuiaLTLResponse> documentacionGuiaLTLAsync(documentacionGuiaLTLRequest request);
        
        /// <summary>
        /// Blocking call for cotizacionNacional, one of three cotizacion operations, each with its
        /// own action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionNacional", ReplyAction="urn:cotizacionNacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cotizacionNacionalResponse cotizacionNacional(cotizacionNacionalRequest request);
        
        /// <summary>
        /// Asynchronous cotizacionNacional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionNacional", ReplyAction="urn:cotizacionNacionalResponse")]
        global::System.Threading.Tasks.Task<cotizacionNacionalResponse> cotizacionNacionalAsync(cotizacionNacionalRequest request);
        
        /// <summary>
        /// Blocking call for generaEtiquetaLogistica, routed apart from buscaEtiquetaInter.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaEtiquetaLogistica", ReplyAction="urn:generaEtiquetaLogisticaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        generaEtiquetaLogisticaResponse generaEtiquetaLogistica(generaEtiquetaLogisticaRequest request);
        
        /// <summary>
        /// Task twin of generaEtiquetaLogistica.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:generaEtiquetaLogistica", ReplyAction="urn:generaEtiquetaLogisticaResponse")]
        global::System.Threading.Tasks.Task<generaEtiquetaLogisticaResponse> generaEtiquetaLogisticaAsync(generaEtiquetaLogisticaRequest request);
        
        /// <summary>
        /// Blocking call for obtieneCatalogoEstados, distinct from
        /// obtieneCatalogoPoblacionPorEstado.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoEstados", ReplyAction="urn:obtieneCatalogoEstadosResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoEstadosResponse obtieneCatalogoEstados(obtieneCatalogoEstadosRequest request);
        
        /// <summary>
        /// Awaitable obtieneCatalogoEstados.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoEstados", ReplyAction="urn:obtieneCatalogoEstadosResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoEstadosResponse> obtieneCatalogoEstadosAsync(obtieneCatalogoEstadosRequest request);
        
        /// <summary>
        /// obtieneCatalogoTipoEnvio is a prefix of the Correo variant's action, yet it is a
        /// separate operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEnvio", ReplyAction="urn:obtieneCatalogoTipoEnvioResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneCatalogoTipoEnvioResponse obtieneCatalogoTipoEnvio(obtieneCatalogoTipoEnvioRequest request);
        
        /// <summary>
        /// Asynchronous obtieneCatalogoTipoEnvio.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneCatalogoTipoEnvio", ReplyAction="urn:obtieneCatalogoTipoEnvioResponse")]
        global::System.Threading.Tasks.Task<obtieneCatalogoTipoEnvioResponse> obtieneCatalogoTipoEnvioAsync(obtieneCatalogoTipoEnvioRequest request);
        
        /// <summary>
        /// Blocking call for documentaLtlAutomatico, not to be confused with documentaLtl, whose
        /// action is its prefix.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaLtlAutomatico", ReplyAction="urn:documentaLtlAutomaticoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentaLtlAutomaticoResponse documentaLtlAutomatico(documentaLtlAutomaticoRequest request);
        
        /// <summary>
        /// Task twin of documentaLtlAutomatico.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentaLtlAutomatico", ReplyAction="urn:documentaLtlAutomaticoResponse")]
        global::System.Threading.Tasks.Task<documentaLtlAutomaticoResponse> documentaLtlAutomaticoAsync(documentaLtlAutomaticoRequest request);
        
        /// <summary>
        /// Blocking call exchanging calculaFleteLtlRequest for calculaFleteLtlResponse.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:calculaFleteLtl", ReplyAction="urn:calculaFleteLtlResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        calculaFleteLtlResponse calculaFleteLtl(calculaFleteLtlRequest request);
        
        /// <summary>
        /// Awaitable calculaFleteLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:calculaFleteLtl", ReplyAction="urn:calculaFleteLtlResponse")]
        global::System.Threading.Tasks.Task<calculaFleteLtlResponse> calculaFleteLtlAsync(calculaFleteLtlRequest request);
        
        /// <summary>
        /// Blocking call for consultaDepositosBancarios under its own action.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:consultaDepositosBancarios", ReplyAction="urn:consultaDepositosBancariosResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        consultaDepositosBancariosResponse consultaDepositosBancarios(consultaDepositosBancariosRequest request);
        
        /// <summary>
        /// Asynchronous consultaDepositosBancarios.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:consultaDepositosBancarios", ReplyAction="urn:consultaDepositosBancariosResponse")]
        global::System.Threading.Tasks.Task<consultaDepositosBancariosResponse> consultaDepositosBancariosAsync(consultaDepositosBancariosRequest request);
        
        /// <summary>
        /// Blocking call for descargaFactura. Whatever the reply carries arrives inside
        /// descargaFacturaResponse, serialized by XmlSerializer.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:descargaFactura", ReplyAction="urn:descargaFacturaResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        descargaFacturaResponse descargaFactura(descargaFacturaRequest request);
        
        /// <summary>
        /// Task twin of descargaFactura.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:descargaFactura", ReplyAction="urn:descargaFacturaResponse")]
        global::System.Threading.Tasks.Task<descargaFacturaResponse> descargaFacturaAsync(descargaFacturaRequest request);
        
        /// <summary>
        /// Blocking call for busquedaCodigoPostal, separate from buscaSucursalCP.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:busquedaCodigoPostal", ReplyAction="urn:busquedaCodigoPostalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        busquedaCodigoPostalResponse busquedaCodigoPostal(busquedaCodigoPostalRequest request);
        
        /// <summary>
        /// Awaitable busquedaCodigoPostal.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:busquedaCodigoPostal", ReplyAction="urn:busquedaCodigoPostalResponse")]
        global::System.Threading.Tasks.Task<busquedaCodigoPostalResponse> busquedaCodigoPostalAsync(busquedaCodigoPostalRequest request);
        
        /// <summary>
        /// coberturaNacional and validaCoberturaLtl are separate actions with separate wrappers.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:coberturaNacional", ReplyAction="urn:coberturaNacionalResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        coberturaNacionalResponse coberturaNacional(coberturaNacionalRequest request);
        
        /// <summary>
        /// Asynchronous coberturaNacional.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:coberturaNacional", ReplyAction="urn:coberturaNacionalResponse")]
        global::System.Threading.Tasks.Task<coberturaNacionalResponse> coberturaNacionalAsync(coberturaNacionalRequest request);
        
        /// <summary>
        /// Blocking call for cotizacionLTL, with upper-case LTL in its action, unlike
        /// cotizaSeguroLtl.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionLTL", ReplyAction="urn:cotizacionLTLResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        cotizacionLTLResponse cotizacionLTL(cotizacionLTLRequest request);
        
        /// <summary>
        /// Task twin of cotizacionLTL.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:cotizacionLTL", ReplyAction="urn:cotizacionLTLResponse")]
        global::System.Threading.Tasks.Task<cotizacionLTLResponse> cotizacionLTLAsync(cotizacionLTLRequest request);
        
        /// <summary>
        /// pesoCircuito and pesoGTX are separate operations, and their actions differ in case style
        /// as well as wording.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pesoCircuito", ReplyAction="urn:pesoCircuitoResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        pesoCircuitoResponse pesoCircuito(pesoCircuitoRequest request);
        
        /// <summary>
        /// Awaitable pesoCircuito.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:pesoCircuito", ReplyAction="urn:pesoCircuitoResponse")]
        global::System.Threading.Tasks.Task<pesoCircuitoResponse> pesoCircuitoAsync(pesoCircuitoRequest request);
        
        /// <summary>
        /// Blocking call for envioSinDatos. A request object is still required, since the method
        /// signature admits only the wrapper.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:envioSinDatos", ReplyAction="urn:envioSinDatosResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        envioSinDatosResponse envioSinDatos(envioSinDatosRequest request);
        
        /// <summary>
        /// Asynchronous envioSinDatos.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:envioSinDatos", ReplyAction="urn:envioSinDatosResponse")]
        global::System.Threading.Tasks.Task<envioSinDatosResponse> envioSinDatosAsync(envioSinDatosRequest request);
        
        /// <summary>
        /// The bare documentacion action is a prefix of many other actions in this contract, but
        /// only an exact match reaches this operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacion", ReplyAction="urn:documentacionResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        documentacionResponse documentacion(documentacionRequest request);
        
        /// <summary>
        /// Task twin of documentacion with the identical action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:documentacion", ReplyAction="urn:documentacionResponse")]
        global::System.Threading.Tasks.Task<documentacionResponse> documentacionAsync(documentacionRequest request);
        
        /// <summary>
        /// Blocking call for obtieneDetalleGtx, separate from obtieneCatalogoTipoGtx and the other
        /// Gtx operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneDetalleGtx", ReplyAction="urn:obtieneDetalleGtxResponse")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        obtieneDetalleGtxResponse obtieneDetalleGtx(obtieneDetalleGtxRequest request);
        
        /// <summary>
        /// Awaitable obtieneDetalleGtx. Like every Task twin here, it must keep its Action and
        /// ReplyAction identical to the synchronous declaration above it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="urn:obtieneDetalleGtx", ReplyAction="urn:obtieneDetalleGtxResponse")]
        global::System.Threading.Tasks.Task<obtieneDetalleGtxResponse> obtieneDetalleGtxAsync(obtieneDetalleGtxRequest request);
    }
}
