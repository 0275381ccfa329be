#pragma warning disable 1591

namespace DrariLix.RedpackWS {
    using System.ComponentModel;
    using System.Threading.Tasks;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RedpackWSPortTypeClient : System.ServiceModel.ClientBase<RedpackWSPortType>, RedpackWSPortType {
        
        public RedpackWSPortTypeClient() {
        }
        
        public RedpackWSPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public RedpackWSPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RedpackWSPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public RedpackWSPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        historialCargoCombustibleResponse RedpackWSPortType.historialCargoCombustible(historialCargoCombustibleRequest request) {
            return base.Channel.historialCargoCombustible(request);
        }
        public Guia[] historialCargoCombustible(string PIN, int idUsuario) {
            historialCargoCombustibleRequest inValue = new historialCargoCombustibleRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).historialCargoCombustible(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<historialCargoCombustibleResponse> RedpackWSPortType.historialCargoCombustibleAsync(historialCargoCombustibleRequest request) {
            return base.Channel.historialCargoCombustibleAsync(request);
        }
        public Task<historialCargoCombustibleResponse> historialCargoCombustibleAsync(string PIN, int idUsuario) {
            historialCargoCombustibleRequest inValue = new historialCargoCombustibleRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).historialCargoCombustibleAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        bajarGuiasGtxResponse RedpackWSPortType.bajarGuiasGtx(bajarGuiasGtxRequest request) {
            return base.Channel.bajarGuiasGtx(request);
        }
        public Guia[] bajarGuiasGtx(string PIN, int idUsuario, Guia[] guias) {
            bajarGuiasGtxRequest inValue = new bajarGuiasGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).bajarGuiasGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<bajarGuiasGtxResponse> RedpackWSPortType.bajarGuiasGtxAsync(bajarGuiasGtxRequest request) {
            return base.Channel.bajarGuiasGtxAsync(request);
        }
        public Task<bajarGuiasGtxResponse> bajarGuiasGtxAsync(string PIN, int idUsuario, Guia[] guias) {
            bajarGuiasGtxRequest inValue = new bajarGuiasGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).bajarGuiasGtxAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaConductorNombreResponse RedpackWSPortType.buscaConductorNombre(buscaConductorNombreRequest request) {
            return base.Channel.buscaConductorNombre(request);
        }
        public Guia[] buscaConductorNombre(string PIN, int idUsuario, Guia[] guias) {
            buscaConductorNombreRequest inValue = new buscaConductorNombreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaConductorNombre(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaConductorNombreResponse> RedpackWSPortType.buscaConductorNombreAsync(buscaConductorNombreRequest request) {
            return base.Channel.buscaConductorNombreAsync(request);
        }
        public Task<buscaConductorNombreResponse> buscaConductorNombreAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaConductorNombreRequest inValue = new buscaConductorNombreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaConductorNombreAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        catalogoTiposAtencionResponse RedpackWSPortType.catalogoTiposAtencion(catalogoTiposAtencionRequest request) {
            return base.Channel.catalogoTiposAtencion(request);
        }
        public Guia[] catalogoTiposAtencion(string PIN, int idUsuario) {
            catalogoTiposAtencionRequest inValue = new catalogoTiposAtencionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).catalogoTiposAtencion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<catalogoTiposAtencionResponse> RedpackWSPortType.catalogoTiposAtencionAsync(catalogoTiposAtencionRequest request) {
            return base.Channel.catalogoTiposAtencionAsync(request);
        }
        public Task<catalogoTiposAtencionResponse> catalogoTiposAtencionAsync(string PIN, int idUsuario) {
            catalogoTiposAtencionRequest inValue = new catalogoTiposAtencionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).catalogoTiposAtencionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaRutaDistribucionOrigenDestinoResponse RedpackWSPortType.buscaRutaDistribucionOrigenDestino(buscaRutaDistribucionOrigenDestinoRequest request) {
            return base.Channel.buscaRutaDistribucionOrigenDestino(request);
        }
        public Guia[] buscaRutaDistribucionOrigenDestino(string PIN, int idUsuario, Guia[] guias) {
            buscaRutaDistribucionOrigenDestinoRequest inValue = new buscaRutaDistribucionOrigenDestinoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaRutaDistribucionOrigenDestino(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaRutaDistribucionOrigenDestinoResponse> RedpackWSPortType.buscaRutaDistribucionOrigenDestinoAsync(buscaRutaDistribucionOrigenDestinoRequest request) {
            return base.Channel.buscaRutaDistribucionOrigenDestinoAsync(request);
        }
        public Task<buscaRutaDistribucionOrigenDestinoResponse> buscaRutaDistribucionOrigenDestinoAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaRutaDistribucionOrigenDestinoRequest inValue = new buscaRutaDistribucionOrigenDestinoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaRutaDistribucionOrigenDestinoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoDestinosInternacionalesResponse RedpackWSPortType.obtieneCatalogoDestinosInternacionales(obtieneCatalogoDestinosInternacionalesRequest request) {
            return base.Channel.obtieneCatalogoDestinosInternacionales(request);
        }
        public Guia[] obtieneCatalogoDestinosInternacionales(string PIN, int idUsuario) {
            obtieneCatalogoDestinosInternacionalesRequest inValue = new obtieneCatalogoDestinosInternacionalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoDestinosInternacionales(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoDestinosInternacionalesResponse> RedpackWSPortType.obtieneCatalogoDestinosInternacionalesAsync(obtieneCatalogoDestinosInternacionalesRequest request) {
            return base.Channel.obtieneCatalogoDestinosInternacionalesAsync(request);
        }
        public Task<obtieneCatalogoDestinosInternacionalesResponse> obtieneCatalogoDestinosInternacionalesAsync(string PIN, int idUsuario) {
            obtieneCatalogoDestinosInternacionalesRequest inValue = new obtieneCatalogoDestinosInternacionalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoDestinosInternacionalesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        generaMovimientoCircuitoResponse RedpackWSPortType.generaMovimientoCircuito(generaMovimientoCircuitoRequest request) {
            return base.Channel.generaMovimientoCircuito(request);
        }
        public Guia[] generaMovimientoCircuito(string PIN, int idUsuario, Guia[] guias) {
            generaMovimientoCircuitoRequest inValue = new generaMovimientoCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaMovimientoCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<generaMovimientoCircuitoResponse> RedpackWSPortType.generaMovimientoCircuitoAsync(generaMovimientoCircuitoRequest request) {
            return base.Channel.generaMovimientoCircuitoAsync(request);
        }
        public Task<generaMovimientoCircuitoResponse> generaMovimientoCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            generaMovimientoCircuitoRequest inValue = new generaMovimientoCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaMovimientoCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        reporteEnImpresoraDefinidaResponse RedpackWSPortType.reporteEnImpresoraDefinida(reporteEnImpresoraDefinidaRequest request) {
            return base.Channel.reporteEnImpresoraDefinida(request);
        }
        public Guia[] reporteEnImpresoraDefinida(string PIN, int idUsuario, Guia[] guias) {
            reporteEnImpresoraDefinidaRequest inValue = new reporteEnImpresoraDefinidaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).reporteEnImpresoraDefinida(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<reporteEnImpresoraDefinidaResponse> RedpackWSPortType.reporteEnImpresoraDefinidaAsync(reporteEnImpresoraDefinidaRequest request) {
            return base.Channel.reporteEnImpresoraDefinidaAsync(request);
        }
        public Task<reporteEnImpresoraDefinidaResponse> reporteEnImpresoraDefinidaAsync(string PIN, int idUsuario, Guia[] guias) {
            reporteEnImpresoraDefinidaRequest inValue = new reporteEnImpresoraDefinidaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).reporteEnImpresoraDefinidaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        rastreoInternacionalResponse RedpackWSPortType.rastreoInternacional(rastreoInternacionalRequest request) {
            return base.Channel.rastreoInternacional(request);
        }
        public Guia[] rastreoInternacional(string PIN, int idUsuario, Guia[] guias) {
            rastreoInternacionalRequest inValue = new rastreoInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoInternacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<rastreoInternacionalResponse> RedpackWSPortType.rastreoInternacionalAsync(rastreoInternacionalRequest request) {
            return base.Channel.rastreoInternacionalAsync(request);
        }
        public Task<rastreoInternacionalResponse> rastreoInternacionalAsync(string PIN, int idUsuario, Guia[] guias) {
            rastreoInternacionalRequest inValue = new rastreoInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoInternacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionAutomaticaInternacionalResponse RedpackWSPortType.documentacionAutomaticaInternacional(documentacionAutomaticaInternacionalRequest request) {
            return base.Channel.documentacionAutomaticaInternacional(request);
        }
        public Guia[] documentacionAutomaticaInternacional(string PIN, int idUsuario, Guia[] guias) {
            documentacionAutomaticaInternacionalRequest inValue = new documentacionAutomaticaInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionAutomaticaInternacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionAutomaticaInternacionalResponse> RedpackWSPortType.documentacionAutomaticaInternacionalAsync(documentacionAutomaticaInternacionalRequest request) {
            return base.Channel.documentacionAutomaticaInternacionalAsync(request);
        }
        public Task<documentacionAutomaticaInternacionalResponse> documentacionAutomaticaInternacionalAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionAutomaticaInternacionalRequest inValue = new documentacionAutomaticaInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionAutomaticaInternacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cargaDistribucionResponse RedpackWSPortType.cargaDistribucion(cargaDistribucionRequest request) {
            return base.Channel.cargaDistribucion(request);
        }
        public Guia[] cargaDistribucion(string PIN, int idUsuario, Guia[] guias) {
            cargaDistribucionRequest inValue = new cargaDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cargaDistribucion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cargaDistribucionResponse> RedpackWSPortType.cargaDistribucionAsync(cargaDistribucionRequest request) {
            return base.Channel.cargaDistribucionAsync(request);
        }
        public Task<cargaDistribucionResponse> cargaDistribucionAsync(string PIN, int idUsuario, Guia[] guias) {
            cargaDistribucionRequest inValue = new cargaDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cargaDistribucionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoClavesDEXResponse RedpackWSPortType.obtieneCatalogoClavesDEX(obtieneCatalogoClavesDEXRequest request) {
            return base.Channel.obtieneCatalogoClavesDEX(request);
        }
        public Guia[] obtieneCatalogoClavesDEX(string PIN, int idUsuario) {
            obtieneCatalogoClavesDEXRequest inValue = new obtieneCatalogoClavesDEXRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoClavesDEX(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoClavesDEXResponse> RedpackWSPortType.obtieneCatalogoClavesDEXAsync(obtieneCatalogoClavesDEXRequest request) {
            return base.Channel.obtieneCatalogoClavesDEXAsync(request);
        }
        public Task<obtieneCatalogoClavesDEXResponse> obtieneCatalogoClavesDEXAsync(string PIN, int idUsuario) {
            obtieneCatalogoClavesDEXRequest inValue = new obtieneCatalogoClavesDEXRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoClavesDEXAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        conductorCircuitoResponse RedpackWSPortType.conductorCircuito(conductorCircuitoRequest request) {
            return base.Channel.conductorCircuito(request);
        }
        public Guia[] conductorCircuito(string PIN, int idUsuario, Guia[] guias) {
            conductorCircuitoRequest inValue = new conductorCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).conductorCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<conductorCircuitoResponse> RedpackWSPortType.conductorCircuitoAsync(conductorCircuitoRequest request) {
            return base.Channel.conductorCircuitoAsync(request);
        }
        public Task<conductorCircuitoResponse> conductorCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            conductorCircuitoRequest inValue = new conductorCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).conductorCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaCircuitoExistenteResponse RedpackWSPortType.buscaCircuitoExistente(buscaCircuitoExistenteRequest request) {
            return base.Channel.buscaCircuitoExistente(request);
        }
        public Guia[] buscaCircuitoExistente(string PIN, int idUsuario, Guia[] guias) {
            buscaCircuitoExistenteRequest inValue = new buscaCircuitoExistenteRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCircuitoExistente(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaCircuitoExistenteResponse> RedpackWSPortType.buscaCircuitoExistenteAsync(buscaCircuitoExistenteRequest request) {
            return base.Channel.buscaCircuitoExistenteAsync(request);
        }
        public Task<buscaCircuitoExistenteResponse> buscaCircuitoExistenteAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaCircuitoExistenteRequest inValue = new buscaCircuitoExistenteRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCircuitoExistenteAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        validaUsuarioResponse RedpackWSPortType.validaUsuario(validaUsuarioRequest request) {
            return base.Channel.validaUsuario(request);
        }
        public Guia[] validaUsuario(string PIN, int idUsuario, Guia[] guias) {
            validaUsuarioRequest inValue = new validaUsuarioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaUsuario(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<validaUsuarioResponse> RedpackWSPortType.validaUsuarioAsync(validaUsuarioRequest request) {
            return base.Channel.validaUsuarioAsync(request);
        }
        public Task<validaUsuarioResponse> validaUsuarioAsync(string PIN, int idUsuario, Guia[] guias) {
            validaUsuarioRequest inValue = new validaUsuarioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaUsuarioAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cierreGtxRecepcionResponse RedpackWSPortType.cierreGtxRecepcion(cierreGtxRecepcionRequest request) {
            return base.Channel.cierreGtxRecepcion(request);
        }
        public Guia[] cierreGtxRecepcion(string PIN, int idUsuario, Guia[] guias) {
            cierreGtxRecepcionRequest inValue = new cierreGtxRecepcionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cierreGtxRecepcion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cierreGtxRecepcionResponse> RedpackWSPortType.cierreGtxRecepcionAsync(cierreGtxRecepcionRequest request) {
            return base.Channel.cierreGtxRecepcionAsync(request);
        }
        public Task<cierreGtxRecepcionResponse> cierreGtxRecepcionAsync(string PIN, int idUsuario, Guia[] guias) {
            cierreGtxRecepcionRequest inValue = new cierreGtxRecepcionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cierreGtxRecepcionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoPoblacionPorEstadoResponse RedpackWSPortType.obtieneCatalogoPoblacionPorEstado(obtieneCatalogoPoblacionPorEstadoRequest request) {
            return base.Channel.obtieneCatalogoPoblacionPorEstado(request);
        }
        public Guia[] obtieneCatalogoPoblacionPorEstado(string PIN, int idUsuario, Guia[] guias) {
            obtieneCatalogoPoblacionPorEstadoRequest inValue = new obtieneCatalogoPoblacionPorEstadoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneCatalogoPoblacionPorEstado(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoPoblacionPorEstadoResponse> RedpackWSPortType.obtieneCatalogoPoblacionPorEstadoAsync(obtieneCatalogoPoblacionPorEstadoRequest request) {
            return base.Channel.obtieneCatalogoPoblacionPorEstadoAsync(request);
        }
        public Task<obtieneCatalogoPoblacionPorEstadoResponse> obtieneCatalogoPoblacionPorEstadoAsync(string PIN, int idUsuario, Guia[] guias) {
            obtieneCatalogoPoblacionPorEstadoRequest inValue = new obtieneCatalogoPoblacionPorEstadoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneCatalogoPoblacionPorEstadoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        guardaSituacionResponse RedpackWSPortType.guardaSituacion(guardaSituacionRequest request) {
            return base.Channel.guardaSituacion(request);
        }
        public Guia[] guardaSituacion(string PIN, int idUsuario, Guia[] guias) {
            guardaSituacionRequest inValue = new guardaSituacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaSituacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<guardaSituacionResponse> RedpackWSPortType.guardaSituacionAsync(guardaSituacionRequest request) {
            return base.Channel.guardaSituacionAsync(request);
        }
        public Task<guardaSituacionResponse> guardaSituacionAsync(string PIN, int idUsuario, Guia[] guias) {
            guardaSituacionRequest inValue = new guardaSituacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaSituacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        tarifasValoresDiariosInterResponse RedpackWSPortType.tarifasValoresDiariosInter(tarifasValoresDiariosInterRequest request) {
            return base.Channel.tarifasValoresDiariosInter(request);
        }
        public Guia[] tarifasValoresDiariosInter(string PIN, int idUsuario) {
            tarifasValoresDiariosInterRequest inValue = new tarifasValoresDiariosInterRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).tarifasValoresDiariosInter(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<tarifasValoresDiariosInterResponse> RedpackWSPortType.tarifasValoresDiariosInterAsync(tarifasValoresDiariosInterRequest request) {
            return base.Channel.tarifasValoresDiariosInterAsync(request);
        }
        public Task<tarifasValoresDiariosInterResponse> tarifasValoresDiariosInterAsync(string PIN, int idUsuario) {
            tarifasValoresDiariosInterRequest inValue = new tarifasValoresDiariosInterRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).tarifasValoresDiariosInterAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionInterUResponse RedpackWSPortType.documentacionInterU(documentacionInterURequest request) {
            return base.Channel.documentacionInterU(request);
        }
        public Guia[] documentacionInterU(string PIN, int idUsuario, Guia[] guias) {
            documentacionInterURequest inValue = new documentacionInterURequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionInterU(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionInterUResponse> RedpackWSPortType.documentacionInterUAsync(documentacionInterURequest request) {
            return base.Channel.documentacionInterUAsync(request);
        }
        public Task<documentacionInterUResponse> documentacionInterUAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionInterURequest inValue = new documentacionInterURequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionInterUAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        circuitoAgregaEmbarqueRecepcionResponse RedpackWSPortType.circuitoAgregaEmbarqueRecepcion(circuitoAgregaEmbarqueRecepcionRequest request) {
            return base.Channel.circuitoAgregaEmbarqueRecepcion(request);
        }
        public Guia[] circuitoAgregaEmbarqueRecepcion(string PIN, int idUsuario, Guia[] guias) {
            circuitoAgregaEmbarqueRecepcionRequest inValue = new circuitoAgregaEmbarqueRecepcionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).circuitoAgregaEmbarqueRecepcion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<circuitoAgregaEmbarqueRecepcionResponse> RedpackWSPortType.circuitoAgregaEmbarqueRecepcionAsync(circuitoAgregaEmbarqueRecepcionRequest request) {
            return base.Channel.circuitoAgregaEmbarqueRecepcionAsync(request);
        }
        public Task<circuitoAgregaEmbarqueRecepcionResponse> circuitoAgregaEmbarqueRecepcionAsync(string PIN, int idUsuario, Guia[] guias) {
            circuitoAgregaEmbarqueRecepcionRequest inValue = new circuitoAgregaEmbarqueRecepcionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).circuitoAgregaEmbarqueRecepcionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        verificacionCircuitosResponse RedpackWSPortType.verificacionCircuitos(verificacionCircuitosRequest request) {
            return base.Channel.verificacionCircuitos(request);
        }
        public Guia[] verificacionCircuitos(string PIN, int idUsuario, Guia[] guias) {
            verificacionCircuitosRequest inValue = new verificacionCircuitosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).verificacionCircuitos(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<verificacionCircuitosResponse> RedpackWSPortType.verificacionCircuitosAsync(verificacionCircuitosRequest request) {
            return base.Channel.verificacionCircuitosAsync(request);
        }
        public Task<verificacionCircuitosResponse> verificacionCircuitosAsync(string PIN, int idUsuario, Guia[] guias) {
            verificacionCircuitosRequest inValue = new verificacionCircuitosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).verificacionCircuitosAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        validaCoberturaLtlResponse RedpackWSPortType.validaCoberturaLtl(validaCoberturaLtlRequest request) {
            return base.Channel.validaCoberturaLtl(request);
        }
        public Guia[] validaCoberturaLtl(string PIN, int idUsuario, Guia[] guias) {
            validaCoberturaLtlRequest inValue = new validaCoberturaLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaCoberturaLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<validaCoberturaLtlResponse> RedpackWSPortType.validaCoberturaLtlAsync(validaCoberturaLtlRequest request) {
            return base.Channel.validaCoberturaLtlAsync(request);
        }
        public Task<validaCoberturaLtlResponse> validaCoberturaLtlAsync(string PIN, int idUsuario, Guia[] guias) {
            validaCoberturaLtlRequest inValue = new validaCoberturaLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaCoberturaLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneSucursalesResponse RedpackWSPortType.obtieneSucursales(obtieneSucursalesRequest request) {
            return base.Channel.obtieneSucursales(request);
        }
        public Guia[] obtieneSucursales(string PIN, int idUsuario, Guia[] guias) {
            obtieneSucursalesRequest inValue = new obtieneSucursalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneSucursales(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneSucursalesResponse> RedpackWSPortType.obtieneSucursalesAsync(obtieneSucursalesRequest request) {
            return base.Channel.obtieneSucursalesAsync(request);
        }
        public Task<obtieneSucursalesResponse> obtieneSucursalesAsync(string PIN, int idUsuario, Guia[] guias) {
            obtieneSucursalesRequest inValue = new obtieneSucursalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneSucursalesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        recuperaPasswordRBResponse RedpackWSPortType.recuperaPasswordRB(recuperaPasswordRBRequest request) {
            return base.Channel.recuperaPasswordRB(request);
        }
        public Guia[] recuperaPasswordRB(string PIN, int idUsuario, Guia[] guias) {
            recuperaPasswordRBRequest inValue = new recuperaPasswordRBRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).recuperaPasswordRB(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<recuperaPasswordRBResponse> RedpackWSPortType.recuperaPasswordRBAsync(recuperaPasswordRBRequest request) {
            return base.Channel.recuperaPasswordRBAsync(request);
        }
        public Task<recuperaPasswordRBResponse> recuperaPasswordRBAsync(string PIN, int idUsuario, Guia[] guias) {
            recuperaPasswordRBRequest inValue = new recuperaPasswordRBRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).recuperaPasswordRBAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        predocumentacionResponse RedpackWSPortType.predocumentacion(predocumentacionRequest request) {
            return base.Channel.predocumentacion(request);
        }
        public Guia[] predocumentacion(string PIN, int idUsuario, Guia[] guias) {
            predocumentacionRequest inValue = new predocumentacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).predocumentacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<predocumentacionResponse> RedpackWSPortType.predocumentacionAsync(predocumentacionRequest request) {
            return base.Channel.predocumentacionAsync(request);
        }
        public Task<predocumentacionResponse> predocumentacionAsync(string PIN, int idUsuario, Guia[] guias) {
            predocumentacionRequest inValue = new predocumentacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).predocumentacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        alertasRecoleccionResponse RedpackWSPortType.alertasRecoleccion(alertasRecoleccionRequest request) {
            return base.Channel.alertasRecoleccion(request);
        }
        public Guia[] alertasRecoleccion(string PIN, int idUsuario, Guia[] guias) {
            alertasRecoleccionRequest inValue = new alertasRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).alertasRecoleccion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<alertasRecoleccionResponse> RedpackWSPortType.alertasRecoleccionAsync(alertasRecoleccionRequest request) {
            return base.Channel.alertasRecoleccionAsync(request);
        }
        public Task<alertasRecoleccionResponse> alertasRecoleccionAsync(string PIN, int idUsuario, Guia[] guias) {
            alertasRecoleccionRequest inValue = new alertasRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).alertasRecoleccionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        rastreoPorReferenciaResponse RedpackWSPortType.rastreoPorReferencia(rastreoPorReferenciaRequest request) {
            return base.Channel.rastreoPorReferencia(request);
        }
        public Guia[] rastreoPorReferencia(string PIN, int idUsuario, Guia[] guias) {
            rastreoPorReferenciaRequest inValue = new rastreoPorReferenciaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoPorReferencia(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<rastreoPorReferenciaResponse> RedpackWSPortType.rastreoPorReferenciaAsync(rastreoPorReferenciaRequest request) {
            return base.Channel.rastreoPorReferenciaAsync(request);
        }
        public Task<rastreoPorReferenciaResponse> rastreoPorReferenciaAsync(string PIN, int idUsuario, Guia[] guias) {
            rastreoPorReferenciaRequest inValue = new rastreoPorReferenciaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoPorReferenciaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaMatchCICGuiaUSPSResponse RedpackWSPortType.buscaMatchCICGuiaUSPS(buscaMatchCICGuiaUSPSRequest request) {
            return base.Channel.buscaMatchCICGuiaUSPS(request);
        }
        public Guia[] buscaMatchCICGuiaUSPS(string PIN, int idUsuario, Guia[] guias) {
            buscaMatchCICGuiaUSPSRequest inValue = new buscaMatchCICGuiaUSPSRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaMatchCICGuiaUSPS(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaMatchCICGuiaUSPSResponse> RedpackWSPortType.buscaMatchCICGuiaUSPSAsync(buscaMatchCICGuiaUSPSRequest request) {
            return base.Channel.buscaMatchCICGuiaUSPSAsync(request);
        }
        public Task<buscaMatchCICGuiaUSPSResponse> buscaMatchCICGuiaUSPSAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaMatchCICGuiaUSPSRequest inValue = new buscaMatchCICGuiaUSPSRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaMatchCICGuiaUSPSAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtenerPruebaDeEntregaResponse RedpackWSPortType.obtenerPruebaDeEntrega(obtenerPruebaDeEntregaRequest request) {
            return base.Channel.obtenerPruebaDeEntrega(request);
        }
        public Guia[] obtenerPruebaDeEntrega(string PIN, int idUsuario, Guia[] guias) {
            obtenerPruebaDeEntregaRequest inValue = new obtenerPruebaDeEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtenerPruebaDeEntrega(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtenerPruebaDeEntregaResponse> RedpackWSPortType.obtenerPruebaDeEntregaAsync(obtenerPruebaDeEntregaRequest request) {
            return base.Channel.obtenerPruebaDeEntregaAsync(request);
        }
        public Task<obtenerPruebaDeEntregaResponse> obtenerPruebaDeEntregaAsync(string PIN, int idUsuario, Guia[] guias) {
            obtenerPruebaDeEntregaRequest inValue = new obtenerPruebaDeEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtenerPruebaDeEntregaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        BuscaGuiaInterManifiestoIneResponse RedpackWSPortType.BuscaGuiaInterManifiestoIne(BuscaGuiaInterManifiestoIneRequest request) {
            return base.Channel.BuscaGuiaInterManifiestoIne(request);
        }
        public Guia[] BuscaGuiaInterManifiestoIne(string PIN, int idUsuario, Guia[] guias) {
            BuscaGuiaInterManifiestoIneRequest inValue = new BuscaGuiaInterManifiestoIneRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).BuscaGuiaInterManifiestoIne(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<BuscaGuiaInterManifiestoIneResponse> RedpackWSPortType.BuscaGuiaInterManifiestoIneAsync(BuscaGuiaInterManifiestoIneRequest request) {
            return base.Channel.BuscaGuiaInterManifiestoIneAsync(request);
        }
        public Task<BuscaGuiaInterManifiestoIneResponse> BuscaGuiaInterManifiestoIneAsync(string PIN, int idUsuario, Guia[] guias) {
            BuscaGuiaInterManifiestoIneRequest inValue = new BuscaGuiaInterManifiestoIneRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).BuscaGuiaInterManifiestoIneAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        guardaManifiestoINEResponse RedpackWSPortType.guardaManifiestoINE(guardaManifiestoINERequest request) {
            return base.Channel.guardaManifiestoINE(request);
        }
        public Guia[] guardaManifiestoINE(string PIN, int idUsuario, Guia[] guias) {
            guardaManifiestoINERequest inValue = new guardaManifiestoINERequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaManifiestoINE(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<guardaManifiestoINEResponse> RedpackWSPortType.guardaManifiestoINEAsync(guardaManifiestoINERequest request) {
            return base.Channel.guardaManifiestoINEAsync(request);
        }
        public Task<guardaManifiestoINEResponse> guardaManifiestoINEAsync(string PIN, int idUsuario, Guia[] guias) {
            guardaManifiestoINERequest inValue = new guardaManifiestoINERequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaManifiestoINEAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitaGtxResponse RedpackWSPortType.solicitaGtx(solicitaGtxRequest request) {
            return base.Channel.solicitaGtx(request);
        }
        public Guia[] solicitaGtx(string PIN, int idUsuario, Guia[] guias) {
            solicitaGtxRequest inValue = new solicitaGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitaGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitaGtxResponse> RedpackWSPortType.solicitaGtxAsync(solicitaGtxRequest request) {
            return base.Channel.solicitaGtxAsync(request);
        }
        public Task<solicitaGtxResponse> solicitaGtxAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitaGtxRequest inValue = new solicitaGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitaGtxAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaGuiaInterRpkResponse RedpackWSPortType.buscaGuiaInterRpk(buscaGuiaInterRpkRequest request) {
            return base.Channel.buscaGuiaInterRpk(request);
        }
        public Guia[] buscaGuiaInterRpk(string PIN, int idUsuario, Guia[] guias) {
            buscaGuiaInterRpkRequest inValue = new buscaGuiaInterRpkRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaGuiaInterRpk(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaGuiaInterRpkResponse> RedpackWSPortType.buscaGuiaInterRpkAsync(buscaGuiaInterRpkRequest request) {
            return base.Channel.buscaGuiaInterRpkAsync(request);
        }
        public Task<buscaGuiaInterRpkResponse> buscaGuiaInterRpkAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaGuiaInterRpkRequest inValue = new buscaGuiaInterRpkRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaGuiaInterRpkAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        centrosDistribucionResponse RedpackWSPortType.centrosDistribucion(centrosDistribucionRequest request) {
            return base.Channel.centrosDistribucion(request);
        }
        public Guia[] centrosDistribucion(string PIN, int idUsuario) {
            centrosDistribucionRequest inValue = new centrosDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).centrosDistribucion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<centrosDistribucionResponse> RedpackWSPortType.centrosDistribucionAsync(centrosDistribucionRequest request) {
            return base.Channel.centrosDistribucionAsync(request);
        }
        public Task<centrosDistribucionResponse> centrosDistribucionAsync(string PIN, int idUsuario) {
            centrosDistribucionRequest inValue = new centrosDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).centrosDistribucionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaUnidadNombreResponse RedpackWSPortType.buscaUnidadNombre(buscaUnidadNombreRequest request) {
            return base.Channel.buscaUnidadNombre(request);
        }
        public Guia[] buscaUnidadNombre(string PIN, int idUsuario, Guia[] guias) {
            buscaUnidadNombreRequest inValue = new buscaUnidadNombreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaUnidadNombre(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaUnidadNombreResponse> RedpackWSPortType.buscaUnidadNombreAsync(buscaUnidadNombreRequest request) {
            return base.Channel.buscaUnidadNombreAsync(request);
        }
        public Task<buscaUnidadNombreResponse> buscaUnidadNombreAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaUnidadNombreRequest inValue = new buscaUnidadNombreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaUnidadNombreAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        subirGuiasGtxResponse RedpackWSPortType.subirGuiasGtx(subirGuiasGtxRequest request) {
            return base.Channel.subirGuiasGtx(request);
        }
        public Guia[] subirGuiasGtx(string PIN, int idUsuario, Guia[] guias) {
            subirGuiasGtxRequest inValue = new subirGuiasGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).subirGuiasGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<subirGuiasGtxResponse> RedpackWSPortType.subirGuiasGtxAsync(subirGuiasGtxRequest request) {
            return base.Channel.subirGuiasGtxAsync(request);
        }
        public Task<subirGuiasGtxResponse> subirGuiasGtxAsync(string PIN, int idUsuario, Guia[] guias) {
            subirGuiasGtxRequest inValue = new subirGuiasGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).subirGuiasGtxAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        guardaCircuitoResponse RedpackWSPortType.guardaCircuito(guardaCircuitoRequest request) {
            return base.Channel.guardaCircuito(request);
        }
        public Guia[] guardaCircuito(string PIN, int idUsuario, Guia[] guias) {
            guardaCircuitoRequest inValue = new guardaCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<guardaCircuitoResponse> RedpackWSPortType.guardaCircuitoAsync(guardaCircuitoRequest request) {
            return base.Channel.guardaCircuitoAsync(request);
        }
        public Task<guardaCircuitoResponse> guardaCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            guardaCircuitoRequest inValue = new guardaCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitaCompulsaResponse RedpackWSPortType.solicitaCompulsa(solicitaCompulsaRequest request) {
            return base.Channel.solicitaCompulsa(request);
        }
        public Guia[] solicitaCompulsa(string PIN, int idUsuario, Guia[] guias) {
            solicitaCompulsaRequest inValue = new solicitaCompulsaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitaCompulsa(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitaCompulsaResponse> RedpackWSPortType.solicitaCompulsaAsync(solicitaCompulsaRequest request) {
            return base.Channel.solicitaCompulsaAsync(request);
        }
        public Task<solicitaCompulsaResponse> solicitaCompulsaAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitaCompulsaRequest inValue = new solicitaCompulsaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitaCompulsaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTipoEntregaResponse RedpackWSPortType.obtieneCatalogoTipoEntrega(obtieneCatalogoTipoEntregaRequest request) {
            return base.Channel.obtieneCatalogoTipoEntrega(request);
        }
        public Guia[] obtieneCatalogoTipoEntrega(string PIN, int idUsuario) {
            obtieneCatalogoTipoEntregaRequest inValue = new obtieneCatalogoTipoEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEntrega(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTipoEntregaResponse> RedpackWSPortType.obtieneCatalogoTipoEntregaAsync(obtieneCatalogoTipoEntregaRequest request) {
            return base.Channel.obtieneCatalogoTipoEntregaAsync(request);
        }
        public Task<obtieneCatalogoTipoEntregaResponse> obtieneCatalogoTipoEntregaAsync(string PIN, int idUsuario) {
            obtieneCatalogoTipoEntregaRequest inValue = new obtieneCatalogoTipoEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEntregaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        validaGuiaResponse RedpackWSPortType.validaGuia(validaGuiaRequest request) {
            return base.Channel.validaGuia(request);
        }
        public Guia[] validaGuia(string PIN, int idUsuario, Guia[] guias) {
            validaGuiaRequest inValue = new validaGuiaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaGuia(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<validaGuiaResponse> RedpackWSPortType.validaGuiaAsync(validaGuiaRequest request) {
            return base.Channel.validaGuiaAsync(request);
        }
        public Task<validaGuiaResponse> validaGuiaAsync(string PIN, int idUsuario, Guia[] guias) {
            validaGuiaRequest inValue = new validaGuiaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaGuiaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoSituacionesResponse RedpackWSPortType.obtieneCatalogoSituaciones(obtieneCatalogoSituacionesRequest request) {
            return base.Channel.obtieneCatalogoSituaciones(request);
        }
        public Guia[] obtieneCatalogoSituaciones(string PIN, int idUsuario) {
            obtieneCatalogoSituacionesRequest inValue = new obtieneCatalogoSituacionesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoSituaciones(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoSituacionesResponse> RedpackWSPortType.obtieneCatalogoSituacionesAsync(obtieneCatalogoSituacionesRequest request) {
            return base.Channel.obtieneCatalogoSituacionesAsync(request);
        }
        public Task<obtieneCatalogoSituacionesResponse> obtieneCatalogoSituacionesAsync(string PIN, int idUsuario) {
            obtieneCatalogoSituacionesRequest inValue = new obtieneCatalogoSituacionesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoSituacionesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        rastreoResponse RedpackWSPortType.rastreo(rastreoRequest request) {
            return base.Channel.rastreo(request);
        }
        public Guia[] rastreo(string PIN, int idUsuario, Guia[] guias) {
            rastreoRequest inValue = new rastreoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreo(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<rastreoResponse> RedpackWSPortType.rastreoAsync(rastreoRequest request) {
            return base.Channel.rastreoAsync(request);
        }
        public Task<rastreoResponse> rastreoAsync(string PIN, int idUsuario, Guia[] guias) {
            rastreoRequest inValue = new rastreoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionInterFResponse RedpackWSPortType.documentacionInterF(documentacionInterFRequest request) {
            return base.Channel.documentacionInterF(request);
        }
        public Guia[] documentacionInterF(string PIN, int idUsuario, Guia[] guias) {
            documentacionInterFRequest inValue = new documentacionInterFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionInterF(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionInterFResponse> RedpackWSPortType.documentacionInterFAsync(documentacionInterFRequest request) {
            return base.Channel.documentacionInterFAsync(request);
        }
        public Task<documentacionInterFResponse> documentacionInterFAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionInterFRequest inValue = new documentacionInterFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionInterFAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneValoresSeguroResponse RedpackWSPortType.obtieneValoresSeguro(obtieneValoresSeguroRequest request) {
            return base.Channel.obtieneValoresSeguro(request);
        }
        public Guia[] obtieneValoresSeguro(string PIN, int idUsuario) {
            obtieneValoresSeguroRequest inValue = new obtieneValoresSeguroRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneValoresSeguro(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneValoresSeguroResponse> RedpackWSPortType.obtieneValoresSeguroAsync(obtieneValoresSeguroRequest request) {
            return base.Channel.obtieneValoresSeguroAsync(request);
        }
        public Task<obtieneValoresSeguroResponse> obtieneValoresSeguroAsync(string PIN, int idUsuario) {
            obtieneValoresSeguroRequest inValue = new obtieneValoresSeguroRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneValoresSeguroAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaCircuitoResponse RedpackWSPortType.buscaCircuito(buscaCircuitoRequest request) {
            return base.Channel.buscaCircuito(request);
        }
        public Guia[] buscaCircuito(string PIN, int idUsuario, Guia[] guias) {
            buscaCircuitoRequest inValue = new buscaCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaCircuitoResponse> RedpackWSPortType.buscaCircuitoAsync(buscaCircuitoRequest request) {
            return base.Channel.buscaCircuitoAsync(request);
        }
        public Task<buscaCircuitoResponse> buscaCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaCircuitoRequest inValue = new buscaCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        catalogoDireccionesGuiaWebResponse RedpackWSPortType.catalogoDireccionesGuiaWeb(catalogoDireccionesGuiaWebRequest request) {
            return base.Channel.catalogoDireccionesGuiaWeb(request);
        }
        public Guia[] catalogoDireccionesGuiaWeb(string PIN, int idUsuario, Guia[] guias) {
            catalogoDireccionesGuiaWebRequest inValue = new catalogoDireccionesGuiaWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).catalogoDireccionesGuiaWeb(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<catalogoDireccionesGuiaWebResponse> RedpackWSPortType.catalogoDireccionesGuiaWebAsync(catalogoDireccionesGuiaWebRequest request) {
            return base.Channel.catalogoDireccionesGuiaWebAsync(request);
        }
        public Task<catalogoDireccionesGuiaWebResponse> catalogoDireccionesGuiaWebAsync(string PIN, int idUsuario, Guia[] guias) {
            catalogoDireccionesGuiaWebRequest inValue = new catalogoDireccionesGuiaWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).catalogoDireccionesGuiaWebAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoIataInternacionalResponse RedpackWSPortType.obtieneCatalogoIataInternacional(obtieneCatalogoIataInternacionalRequest request) {
            return base.Channel.obtieneCatalogoIataInternacional(request);
        }
        public Guia[] obtieneCatalogoIataInternacional(string PIN, int idUsuario) {
            obtieneCatalogoIataInternacionalRequest inValue = new obtieneCatalogoIataInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoIataInternacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoIataInternacionalResponse> RedpackWSPortType.obtieneCatalogoIataInternacionalAsync(obtieneCatalogoIataInternacionalRequest request) {
            return base.Channel.obtieneCatalogoIataInternacionalAsync(request);
        }
        public Task<obtieneCatalogoIataInternacionalResponse> obtieneCatalogoIataInternacionalAsync(string PIN, int idUsuario) {
            obtieneCatalogoIataInternacionalRequest inValue = new obtieneCatalogoIataInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoIataInternacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaUnidadResponse RedpackWSPortType.buscaUnidad(buscaUnidadRequest request) {
            return base.Channel.buscaUnidad(request);
        }
        public Guia[] buscaUnidad(string PIN, int idUsuario, Guia[] guias) {
            buscaUnidadRequest inValue = new buscaUnidadRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaUnidad(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaUnidadResponse> RedpackWSPortType.buscaUnidadAsync(buscaUnidadRequest request) {
            return base.Channel.buscaUnidadAsync(request);
        }
        public Task<buscaUnidadResponse> buscaUnidadAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaUnidadRequest inValue = new buscaUnidadRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaUnidadAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cotizaSeguroLtlResponse RedpackWSPortType.cotizaSeguroLtl(cotizaSeguroLtlRequest request) {
            return base.Channel.cotizaSeguroLtl(request);
        }
        public Guia[] cotizaSeguroLtl(string PIN, int idUsuario, Guia[] guias) {
            cotizaSeguroLtlRequest inValue = new cotizaSeguroLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizaSeguroLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cotizaSeguroLtlResponse> RedpackWSPortType.cotizaSeguroLtlAsync(cotizaSeguroLtlRequest request) {
            return base.Channel.cotizaSeguroLtlAsync(request);
        }
        public Task<cotizaSeguroLtlResponse> cotizaSeguroLtlAsync(string PIN, int idUsuario, Guia[] guias) {
            cotizaSeguroLtlRequest inValue = new cotizaSeguroLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizaSeguroLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaSucursalesOcurreResponse RedpackWSPortType.buscaSucursalesOcurre(buscaSucursalesOcurreRequest request) {
            return base.Channel.buscaSucursalesOcurre(request);
        }
        public Guia[] buscaSucursalesOcurre(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalesOcurreRequest inValue = new buscaSucursalesOcurreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalesOcurre(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaSucursalesOcurreResponse> RedpackWSPortType.buscaSucursalesOcurreAsync(buscaSucursalesOcurreRequest request) {
            return base.Channel.buscaSucursalesOcurreAsync(request);
        }
        public Task<buscaSucursalesOcurreResponse> buscaSucursalesOcurreAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalesOcurreRequest inValue = new buscaSucursalesOcurreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalesOcurreAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaCICRetepidosResponse RedpackWSPortType.buscaCICRetepidos(buscaCICRetepidosRequest request) {
            return base.Channel.buscaCICRetepidos(request);
        }
        public Guia[] buscaCICRetepidos(string PIN, int idUsuario, Guia[] guias) {
            buscaCICRetepidosRequest inValue = new buscaCICRetepidosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCICRetepidos(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaCICRetepidosResponse> RedpackWSPortType.buscaCICRetepidosAsync(buscaCICRetepidosRequest request) {
            return base.Channel.buscaCICRetepidosAsync(request);
        }
        public Task<buscaCICRetepidosResponse> buscaCICRetepidosAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaCICRetepidosRequest inValue = new buscaCICRetepidosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaCICRetepidosAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentaLtlResponse RedpackWSPortType.documentaLtl(documentaLtlRequest request) {
            return base.Channel.documentaLtl(request);
        }
        public Guia[] documentaLtl(string PIN, int idUsuario, Guia[] guias) {
            documentaLtlRequest inValue = new documentaLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentaLtlResponse> RedpackWSPortType.documentaLtlAsync(documentaLtlRequest request) {
            return base.Channel.documentaLtlAsync(request);
        }
        public Task<documentaLtlResponse> documentaLtlAsync(string PIN, int idUsuario, Guia[] guias) {
            documentaLtlRequest inValue = new documentaLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        imprimeManifiestoResponse RedpackWSPortType.imprimeManifiesto(imprimeManifiestoRequest request) {
            return base.Channel.imprimeManifiesto(request);
        }
        public Guia[] imprimeManifiesto(string PIN, int idUsuario, Guia[] guias) {
            imprimeManifiestoRequest inValue = new imprimeManifiestoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).imprimeManifiesto(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<imprimeManifiestoResponse> RedpackWSPortType.imprimeManifiestoAsync(imprimeManifiestoRequest request) {
            return base.Channel.imprimeManifiestoAsync(request);
        }
        public Task<imprimeManifiestoResponse> imprimeManifiestoAsync(string PIN, int idUsuario, Guia[] guias) {
            imprimeManifiestoRequest inValue = new imprimeManifiestoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).imprimeManifiestoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cierraGtxResponse RedpackWSPortType.cierraGtx(cierraGtxRequest request) {
            return base.Channel.cierraGtx(request);
        }
        public Guia[] cierraGtx(string PIN, int idUsuario, Guia[] guias) {
            cierraGtxRequest inValue = new cierraGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cierraGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cierraGtxResponse> RedpackWSPortType.cierraGtxAsync(cierraGtxRequest request) {
            return base.Channel.cierraGtxAsync(request);
        }
        public Task<cierraGtxResponse> cierraGtxAsync(string PIN, int idUsuario, Guia[] guias) {
            cierraGtxRequest inValue = new cierraGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cierraGtxAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        pruebaEntregaResponse RedpackWSPortType.pruebaEntrega(pruebaEntregaRequest request) {
            return base.Channel.pruebaEntrega(request);
        }
        public Guia[] pruebaEntrega(string PIN, int idUsuario, Guia[] guias) {
            pruebaEntregaRequest inValue = new pruebaEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pruebaEntrega(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<pruebaEntregaResponse> RedpackWSPortType.pruebaEntregaAsync(pruebaEntregaRequest request) {
            return base.Channel.pruebaEntregaAsync(request);
        }
        public Task<pruebaEntregaResponse> pruebaEntregaAsync(string PIN, int idUsuario, Guia[] guias) {
            pruebaEntregaRequest inValue = new pruebaEntregaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pruebaEntregaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaSucursalCPResponse RedpackWSPortType.buscaSucursalCP(buscaSucursalCPRequest request) {
            return base.Channel.buscaSucursalCP(request);
        }
        public Guia[] buscaSucursalCP(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalCPRequest inValue = new buscaSucursalCPRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalCP(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaSucursalCPResponse> RedpackWSPortType.buscaSucursalCPAsync(buscaSucursalCPRequest request) {
            return base.Channel.buscaSucursalCPAsync(request);
        }
        public Task<buscaSucursalCPResponse> buscaSucursalCPAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalCPRequest inValue = new buscaSucursalCPRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalCPAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        generaGuiaElectronicaResponse RedpackWSPortType.generaGuiaElectronica(generaGuiaElectronicaRequest request) {
            return base.Channel.generaGuiaElectronica(request);
        }
        public Guia[] generaGuiaElectronica(string PIN, int idUsuario, Guia[] guias) {
            generaGuiaElectronicaRequest inValue = new generaGuiaElectronicaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaGuiaElectronica(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<generaGuiaElectronicaResponse> RedpackWSPortType.generaGuiaElectronicaAsync(generaGuiaElectronicaRequest request) {
            return base.Channel.generaGuiaElectronicaAsync(request);
        }
        public Task<generaGuiaElectronicaResponse> generaGuiaElectronicaAsync(string PIN, int idUsuario, Guia[] guias) {
            generaGuiaElectronicaRequest inValue = new generaGuiaElectronicaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaGuiaElectronicaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaConductorResponse RedpackWSPortType.buscaConductor(buscaConductorRequest request) {
            return base.Channel.buscaConductor(request);
        }
        public Guia[] buscaConductor(string PIN, int idUsuario, Guia[] guias) {
            buscaConductorRequest inValue = new buscaConductorRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaConductor(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaConductorResponse> RedpackWSPortType.buscaConductorAsync(buscaConductorRequest request) {
            return base.Channel.buscaConductorAsync(request);
        }
        public Task<buscaConductorResponse> buscaConductorAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaConductorRequest inValue = new buscaConductorRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaConductorAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaEtiquetaInterResponse RedpackWSPortType.buscaEtiquetaInter(buscaEtiquetaInterRequest request) {
            return base.Channel.buscaEtiquetaInter(request);
        }
        public Guia[] buscaEtiquetaInter(string PIN, int idUsuario, Guia[] guias) {
            buscaEtiquetaInterRequest inValue = new buscaEtiquetaInterRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaEtiquetaInter(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaEtiquetaInterResponse> RedpackWSPortType.buscaEtiquetaInterAsync(buscaEtiquetaInterRequest request) {
            return base.Channel.buscaEtiquetaInterAsync(request);
        }
        public Task<buscaEtiquetaInterResponse> buscaEtiquetaInterAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaEtiquetaInterRequest inValue = new buscaEtiquetaInterRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaEtiquetaInterAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        consultaReciboNominaResponse RedpackWSPortType.consultaReciboNomina(consultaReciboNominaRequest request) {
            return base.Channel.consultaReciboNomina(request);
        }
        public Guia[] consultaReciboNomina(string PIN, int idUsuario, Guia[] guias) {
            consultaReciboNominaRequest inValue = new consultaReciboNominaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).consultaReciboNomina(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<consultaReciboNominaResponse> RedpackWSPortType.consultaReciboNominaAsync(consultaReciboNominaRequest request) {
            return base.Channel.consultaReciboNominaAsync(request);
        }
        public Task<consultaReciboNominaResponse> consultaReciboNominaAsync(string PIN, int idUsuario, Guia[] guias) {
            consultaReciboNominaRequest inValue = new consultaReciboNominaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).consultaReciboNominaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaSucursalLatitudLongitudResponse RedpackWSPortType.buscaSucursalLatitudLongitud(buscaSucursalLatitudLongitudRequest request) {
            return base.Channel.buscaSucursalLatitudLongitud(request);
        }
        public Guia[] buscaSucursalLatitudLongitud(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalLatitudLongitudRequest inValue = new buscaSucursalLatitudLongitudRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalLatitudLongitud(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaSucursalLatitudLongitudResponse> RedpackWSPortType.buscaSucursalLatitudLongitudAsync(buscaSucursalLatitudLongitudRequest request) {
            return base.Channel.buscaSucursalLatitudLongitudAsync(request);
        }
        public Task<buscaSucursalLatitudLongitudResponse> buscaSucursalLatitudLongitudAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaSucursalLatitudLongitudRequest inValue = new buscaSucursalLatitudLongitudRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaSucursalLatitudLongitudAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTipoServicioResponse RedpackWSPortType.obtieneCatalogoTipoServicio(obtieneCatalogoTipoServicioRequest request) {
            return base.Channel.obtieneCatalogoTipoServicio(request);
        }
        public Guia[] obtieneCatalogoTipoServicio(string PIN, int idUsuario) {
            obtieneCatalogoTipoServicioRequest inValue = new obtieneCatalogoTipoServicioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoServicio(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTipoServicioResponse> RedpackWSPortType.obtieneCatalogoTipoServicioAsync(obtieneCatalogoTipoServicioRequest request) {
            return base.Channel.obtieneCatalogoTipoServicioAsync(request);
        }
        public Task<obtieneCatalogoTipoServicioResponse> obtieneCatalogoTipoServicioAsync(string PIN, int idUsuario) {
            obtieneCatalogoTipoServicioRequest inValue = new obtieneCatalogoTipoServicioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoServicioAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaReferenciaGuiaInterRpkResponse RedpackWSPortType.buscaReferenciaGuiaInterRpk(buscaReferenciaGuiaInterRpkRequest request) {
            return base.Channel.buscaReferenciaGuiaInterRpk(request);
        }
        public Guia[] buscaReferenciaGuiaInterRpk(string PIN, int idUsuario, Guia[] guias) {
            buscaReferenciaGuiaInterRpkRequest inValue = new buscaReferenciaGuiaInterRpkRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaReferenciaGuiaInterRpk(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaReferenciaGuiaInterRpkResponse> RedpackWSPortType.buscaReferenciaGuiaInterRpkAsync(buscaReferenciaGuiaInterRpkRequest request) {
            return base.Channel.buscaReferenciaGuiaInterRpkAsync(request);
        }
        public Task<buscaReferenciaGuiaInterRpkResponse> buscaReferenciaGuiaInterRpkAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaReferenciaGuiaInterRpkRequest inValue = new buscaReferenciaGuiaInterRpkRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaReferenciaGuiaInterRpkAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentaPaquetesResponse RedpackWSPortType.documentaPaquetes(documentaPaquetesRequest request) {
            return base.Channel.documentaPaquetes(request);
        }
        public Guia[] documentaPaquetes(string PIN, int idUsuario, Guia[] guias) {
            documentaPaquetesRequest inValue = new documentaPaquetesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaPaquetes(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentaPaquetesResponse> RedpackWSPortType.documentaPaquetesAsync(documentaPaquetesRequest request) {
            return base.Channel.documentaPaquetesAsync(request);
        }
        public Task<documentaPaquetesResponse> documentaPaquetesAsync(string PIN, int idUsuario, Guia[] guias) {
            documentaPaquetesRequest inValue = new documentaPaquetesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaPaquetesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        manifiestoUnicoResponse RedpackWSPortType.manifiestoUnico(manifiestoUnicoRequest request) {
            return base.Channel.manifiestoUnico(request);
        }
        public Guia[] manifiestoUnico(string PIN, int idUsuario, Guia[] guias) {
            manifiestoUnicoRequest inValue = new manifiestoUnicoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).manifiestoUnico(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<manifiestoUnicoResponse> RedpackWSPortType.manifiestoUnicoAsync(manifiestoUnicoRequest request) {
            return base.Channel.manifiestoUnicoAsync(request);
        }
        public Task<manifiestoUnicoResponse> manifiestoUnicoAsync(string PIN, int idUsuario, Guia[] guias) {
            manifiestoUnicoRequest inValue = new manifiestoUnicoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).manifiestoUnicoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        direccionesRecoleccionCFResponse RedpackWSPortType.direccionesRecoleccionCF(direccionesRecoleccionCFRequest request) {
            return base.Channel.direccionesRecoleccionCF(request);
        }
        public Guia[] direccionesRecoleccionCF(string PIN, int idUsuario) {
            direccionesRecoleccionCFRequest inValue = new direccionesRecoleccionCFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).direccionesRecoleccionCF(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<direccionesRecoleccionCFResponse> RedpackWSPortType.direccionesRecoleccionCFAsync(direccionesRecoleccionCFRequest request) {
            return base.Channel.direccionesRecoleccionCFAsync(request);
        }
        public Task<direccionesRecoleccionCFResponse> direccionesRecoleccionCFAsync(string PIN, int idUsuario) {
            direccionesRecoleccionCFRequest inValue = new direccionesRecoleccionCFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).direccionesRecoleccionCFAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitudRecoleccionWebResponse RedpackWSPortType.solicitudRecoleccionWeb(solicitudRecoleccionWebRequest request) {
            return base.Channel.solicitudRecoleccionWeb(request);
        }
        public Guia[] solicitudRecoleccionWeb(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionWebRequest inValue = new solicitudRecoleccionWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionWeb(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitudRecoleccionWebResponse> RedpackWSPortType.solicitudRecoleccionWebAsync(solicitudRecoleccionWebRequest request) {
            return base.Channel.solicitudRecoleccionWebAsync(request);
        }
        public Task<solicitudRecoleccionWebResponse> solicitudRecoleccionWebAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionWebRequest inValue = new solicitudRecoleccionWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionWebAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cotizacionInternacionalResponse RedpackWSPortType.cotizacionInternacional(cotizacionInternacionalRequest request) {
            return base.Channel.cotizacionInternacional(request);
        }
        public Guia[] cotizacionInternacional(string PIN, int idUsuario, Guia[] guias) {
            cotizacionInternacionalRequest inValue = new cotizacionInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionInternacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cotizacionInternacionalResponse> RedpackWSPortType.cotizacionInternacionalAsync(cotizacionInternacionalRequest request) {
            return base.Channel.cotizacionInternacionalAsync(request);
        }
        public Task<cotizacionInternacionalResponse> cotizacionInternacionalAsync(string PIN, int idUsuario, Guia[] guias) {
            cotizacionInternacionalRequest inValue = new cotizacionInternacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionInternacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTipoEnvioCorreoResponse RedpackWSPortType.obtieneCatalogoTipoEnvioCorreo(obtieneCatalogoTipoEnvioCorreoRequest request) {
            return base.Channel.obtieneCatalogoTipoEnvioCorreo(request);
        }
        public Guia[] obtieneCatalogoTipoEnvioCorreo(string PIN, int idUsuario) {
            obtieneCatalogoTipoEnvioCorreoRequest inValue = new obtieneCatalogoTipoEnvioCorreoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEnvioCorreo(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTipoEnvioCorreoResponse> RedpackWSPortType.obtieneCatalogoTipoEnvioCorreoAsync(obtieneCatalogoTipoEnvioCorreoRequest request) {
            return base.Channel.obtieneCatalogoTipoEnvioCorreoAsync(request);
        }
        public Task<obtieneCatalogoTipoEnvioCorreoResponse> obtieneCatalogoTipoEnvioCorreoAsync(string PIN, int idUsuario) {
            obtieneCatalogoTipoEnvioCorreoRequest inValue = new obtieneCatalogoTipoEnvioCorreoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEnvioCorreoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitudRecoleccionCFResponse RedpackWSPortType.solicitudRecoleccionCF(solicitudRecoleccionCFRequest request) {
            return base.Channel.solicitudRecoleccionCF(request);
        }
        public Guia[] solicitudRecoleccionCF(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionCFRequest inValue = new solicitudRecoleccionCFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionCF(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitudRecoleccionCFResponse> RedpackWSPortType.solicitudRecoleccionCFAsync(solicitudRecoleccionCFRequest request) {
            return base.Channel.solicitudRecoleccionCFAsync(request);
        }
        public Task<solicitudRecoleccionCFResponse> solicitudRecoleccionCFAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionCFRequest inValue = new solicitudRecoleccionCFRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionCFAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        generaGuiaElectronicaTransaccionalResponse RedpackWSPortType.generaGuiaElectronicaTransaccional(generaGuiaElectronicaTransaccionalRequest request) {
            return base.Channel.generaGuiaElectronicaTransaccional(request);
        }
        public Guia[] generaGuiaElectronicaTransaccional(string PIN, int idUsuario, Guia[] guias) {
            generaGuiaElectronicaTransaccionalRequest inValue = new generaGuiaElectronicaTransaccionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaGuiaElectronicaTransaccional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<generaGuiaElectronicaTransaccionalResponse> RedpackWSPortType.generaGuiaElectronicaTransaccionalAsync(generaGuiaElectronicaTransaccionalRequest request) {
            return base.Channel.generaGuiaElectronicaTransaccionalAsync(request);
        }
        public Task<generaGuiaElectronicaTransaccionalResponse> generaGuiaElectronicaTransaccionalAsync(string PIN, int idUsuario, Guia[] guias) {
            generaGuiaElectronicaTransaccionalRequest inValue = new generaGuiaElectronicaTransaccionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaGuiaElectronicaTransaccionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoEmbalajeLtlResponse RedpackWSPortType.obtieneCatalogoEmbalajeLtl(obtieneCatalogoEmbalajeLtlRequest request) {
            return base.Channel.obtieneCatalogoEmbalajeLtl(request);
        }
        public Guia[] obtieneCatalogoEmbalajeLtl(string PIN, int idUsuario) {
            obtieneCatalogoEmbalajeLtlRequest inValue = new obtieneCatalogoEmbalajeLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoEmbalajeLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoEmbalajeLtlResponse> RedpackWSPortType.obtieneCatalogoEmbalajeLtlAsync(obtieneCatalogoEmbalajeLtlRequest request) {
            return base.Channel.obtieneCatalogoEmbalajeLtlAsync(request);
        }
        public Task<obtieneCatalogoEmbalajeLtlResponse> obtieneCatalogoEmbalajeLtlAsync(string PIN, int idUsuario) {
            obtieneCatalogoEmbalajeLtlRequest inValue = new obtieneCatalogoEmbalajeLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoEmbalajeLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        perfilesUsuarioResponse RedpackWSPortType.perfilesUsuario(perfilesUsuarioRequest request) {
            return base.Channel.perfilesUsuario(request);
        }
        public Guia[] perfilesUsuario(string PIN, int idUsuario, Guia[] guias) {
            perfilesUsuarioRequest inValue = new perfilesUsuarioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).perfilesUsuario(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<perfilesUsuarioResponse> RedpackWSPortType.perfilesUsuarioAsync(perfilesUsuarioRequest request) {
            return base.Channel.perfilesUsuarioAsync(request);
        }
        public Task<perfilesUsuarioResponse> perfilesUsuarioAsync(string PIN, int idUsuario, Guia[] guias) {
            perfilesUsuarioRequest inValue = new perfilesUsuarioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).perfilesUsuarioAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoSucursalesResponse RedpackWSPortType.obtieneCatalogoSucursales(obtieneCatalogoSucursalesRequest request) {
            return base.Channel.obtieneCatalogoSucursales(request);
        }
        public Guia[] obtieneCatalogoSucursales(string PIN, int idUsuario) {
            obtieneCatalogoSucursalesRequest inValue = new obtieneCatalogoSucursalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoSucursales(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoSucursalesResponse> RedpackWSPortType.obtieneCatalogoSucursalesAsync(obtieneCatalogoSucursalesRequest request) {
            return base.Channel.obtieneCatalogoSucursalesAsync(request);
        }
        public Task<obtieneCatalogoSucursalesResponse> obtieneCatalogoSucursalesAsync(string PIN, int idUsuario) {
            obtieneCatalogoSucursalesRequest inValue = new obtieneCatalogoSucursalesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoSucursalesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtenerFormatoDeImpresionResponse RedpackWSPortType.obtenerFormatoDeImpresion(obtenerFormatoDeImpresionRequest request) {
            return base.Channel.obtenerFormatoDeImpresion(request);
        }
        public Guia[] obtenerFormatoDeImpresion(string PIN, int idUsuario, Guia[] guias) {
            obtenerFormatoDeImpresionRequest inValue = new obtenerFormatoDeImpresionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtenerFormatoDeImpresion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtenerFormatoDeImpresionResponse> RedpackWSPortType.obtenerFormatoDeImpresionAsync(obtenerFormatoDeImpresionRequest request) {
            return base.Channel.obtenerFormatoDeImpresionAsync(request);
        }
        public Task<obtenerFormatoDeImpresionResponse> obtenerFormatoDeImpresionAsync(string PIN, int idUsuario, Guia[] guias) {
            obtenerFormatoDeImpresionRequest inValue = new obtenerFormatoDeImpresionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtenerFormatoDeImpresionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoDestinosLTLResponse RedpackWSPortType.obtieneCatalogoDestinosLTL(obtieneCatalogoDestinosLTLRequest request) {
            return base.Channel.obtieneCatalogoDestinosLTL(request);
        }
        public Guia[] obtieneCatalogoDestinosLTL(string PIN, int idUsuario) {
            obtieneCatalogoDestinosLTLRequest inValue = new obtieneCatalogoDestinosLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoDestinosLTL(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoDestinosLTLResponse> RedpackWSPortType.obtieneCatalogoDestinosLTLAsync(obtieneCatalogoDestinosLTLRequest request) {
            return base.Channel.obtieneCatalogoDestinosLTLAsync(request);
        }
        public Task<obtieneCatalogoDestinosLTLResponse> obtieneCatalogoDestinosLTLAsync(string PIN, int idUsuario) {
            obtieneCatalogoDestinosLTLRequest inValue = new obtieneCatalogoDestinosLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoDestinosLTLAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        generaReferenciaBancariaResponse RedpackWSPortType.generaReferenciaBancaria(generaReferenciaBancariaRequest request) {
            return base.Channel.generaReferenciaBancaria(request);
        }
        public Guia[] generaReferenciaBancaria(string PIN, int idUsuario, Guia[] guias) {
            generaReferenciaBancariaRequest inValue = new generaReferenciaBancariaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaReferenciaBancaria(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<generaReferenciaBancariaResponse> RedpackWSPortType.generaReferenciaBancariaAsync(generaReferenciaBancariaRequest request) {
            return base.Channel.generaReferenciaBancariaAsync(request);
        }
        public Task<generaReferenciaBancariaResponse> generaReferenciaBancariaAsync(string PIN, int idUsuario, Guia[] guias) {
            generaReferenciaBancariaRequest inValue = new generaReferenciaBancariaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaReferenciaBancariaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionGuiaPalexResponse RedpackWSPortType.documentacionGuiaPalex(documentacionGuiaPalexRequest request) {
            return base.Channel.documentacionGuiaPalex(request);
        }
        public Guia[] documentacionGuiaPalex(string PIN, int idUsuario, Guia[] guias) {
            documentacionGuiaPalexRequest inValue = new documentacionGuiaPalexRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionGuiaPalex(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionGuiaPalexResponse> RedpackWSPortType.documentacionGuiaPalexAsync(documentacionGuiaPalexRequest request) {
            return base.Channel.documentacionGuiaPalexAsync(request);
        }
        public Task<documentacionGuiaPalexResponse> documentacionGuiaPalexAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionGuiaPalexRequest inValue = new documentacionGuiaPalexRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionGuiaPalexAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        actualizacionSituacionesResponse RedpackWSPortType.actualizacionSituaciones(actualizacionSituacionesRequest request) {
            return base.Channel.actualizacionSituaciones(request);
        }
        public Guia[] actualizacionSituaciones(string PIN, int idUsuario, Guia[] guias) {
            actualizacionSituacionesRequest inValue = new actualizacionSituacionesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).actualizacionSituaciones(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<actualizacionSituacionesResponse> RedpackWSPortType.actualizacionSituacionesAsync(actualizacionSituacionesRequest request) {
            return base.Channel.actualizacionSituacionesAsync(request);
        }
        public Task<actualizacionSituacionesResponse> actualizacionSituacionesAsync(string PIN, int idUsuario, Guia[] guias) {
            actualizacionSituacionesRequest inValue = new actualizacionSituacionesRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).actualizacionSituacionesAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        rastreoAvanzadoFrontResponse RedpackWSPortType.rastreoAvanzadoFront(rastreoAvanzadoFrontRequest request) {
            return base.Channel.rastreoAvanzadoFront(request);
        }
        public Guia[] rastreoAvanzadoFront(string PIN, int idUsuario, Guia[] guias) {
            rastreoAvanzadoFrontRequest inValue = new rastreoAvanzadoFrontRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoAvanzadoFront(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<rastreoAvanzadoFrontResponse> RedpackWSPortType.rastreoAvanzadoFrontAsync(rastreoAvanzadoFrontRequest request) {
            return base.Channel.rastreoAvanzadoFrontAsync(request);
        }
        public Task<rastreoAvanzadoFrontResponse> rastreoAvanzadoFrontAsync(string PIN, int idUsuario, Guia[] guias) {
            rastreoAvanzadoFrontRequest inValue = new rastreoAvanzadoFrontRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoAvanzadoFrontAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        validaUsuarioRadarResponse RedpackWSPortType.validaUsuarioRadar(validaUsuarioRadarRequest request) {
            return base.Channel.validaUsuarioRadar(request);
        }
        public Guia[] validaUsuarioRadar(string PIN, int idUsuario, Guia[] guias) {
            validaUsuarioRadarRequest inValue = new validaUsuarioRadarRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaUsuarioRadar(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<validaUsuarioRadarResponse> RedpackWSPortType.validaUsuarioRadarAsync(validaUsuarioRadarRequest request) {
            return base.Channel.validaUsuarioRadarAsync(request);
        }
        public Task<validaUsuarioRadarResponse> validaUsuarioRadarAsync(string PIN, int idUsuario, Guia[] guias) {
            validaUsuarioRadarRequest inValue = new validaUsuarioRadarRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).validaUsuarioRadarAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        sucursalesDistribucionCircuitoResponse RedpackWSPortType.sucursalesDistribucionCircuito(sucursalesDistribucionCircuitoRequest request) {
            return base.Channel.sucursalesDistribucionCircuito(request);
        }
        public Guia[] sucursalesDistribucionCircuito(string PIN, int idUsuario, Guia[] guias) {
            sucursalesDistribucionCircuitoRequest inValue = new sucursalesDistribucionCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).sucursalesDistribucionCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<sucursalesDistribucionCircuitoResponse> RedpackWSPortType.sucursalesDistribucionCircuitoAsync(sucursalesDistribucionCircuitoRequest request) {
            return base.Channel.sucursalesDistribucionCircuitoAsync(request);
        }
        public Task<sucursalesDistribucionCircuitoResponse> sucursalesDistribucionCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            sucursalesDistribucionCircuitoRequest inValue = new sucursalesDistribucionCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).sucursalesDistribucionCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionAutomaticaResponse RedpackWSPortType.documentacionAutomatica(documentacionAutomaticaRequest request) {
            return base.Channel.documentacionAutomatica(request);
        }
        public Guia[] documentacionAutomatica(string PIN, int idUsuario, Guia[] guias) {
            documentacionAutomaticaRequest inValue = new documentacionAutomaticaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionAutomatica(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionAutomaticaResponse> RedpackWSPortType.documentacionAutomaticaAsync(documentacionAutomaticaRequest request) {
            return base.Channel.documentacionAutomaticaAsync(request);
        }
        public Task<documentacionAutomaticaResponse> documentacionAutomaticaAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionAutomaticaRequest inValue = new documentacionAutomaticaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionAutomaticaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        altaDireccionGuiaWebResponse RedpackWSPortType.altaDireccionGuiaWeb(altaDireccionGuiaWebRequest request) {
            return base.Channel.altaDireccionGuiaWeb(request);
        }
        public Guia[] altaDireccionGuiaWeb(string PIN, int idUsuario, Guia[] guias) {
            altaDireccionGuiaWebRequest inValue = new altaDireccionGuiaWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).altaDireccionGuiaWeb(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<altaDireccionGuiaWebResponse> RedpackWSPortType.altaDireccionGuiaWebAsync(altaDireccionGuiaWebRequest request) {
            return base.Channel.altaDireccionGuiaWebAsync(request);
        }
        public Task<altaDireccionGuiaWebResponse> altaDireccionGuiaWebAsync(string PIN, int idUsuario, Guia[] guias) {
            altaDireccionGuiaWebRequest inValue = new altaDireccionGuiaWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).altaDireccionGuiaWebAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        direccionRecoleccionClvResponse RedpackWSPortType.direccionRecoleccionClv(direccionRecoleccionClvRequest request) {
            return base.Channel.direccionRecoleccionClv(request);
        }
        public Guia[] direccionRecoleccionClv(string PIN, int idUsuario, Guia[] guias) {
            direccionRecoleccionClvRequest inValue = new direccionRecoleccionClvRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).direccionRecoleccionClv(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<direccionRecoleccionClvResponse> RedpackWSPortType.direccionRecoleccionClvAsync(direccionRecoleccionClvRequest request) {
            return base.Channel.direccionRecoleccionClvAsync(request);
        }
        public Task<direccionRecoleccionClvResponse> direccionRecoleccionClvAsync(string PIN, int idUsuario, Guia[] guias) {
            direccionRecoleccionClvRequest inValue = new direccionRecoleccionClvRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).direccionRecoleccionClvAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneGuiasClienteResponse RedpackWSPortType.obtieneGuiasCliente(obtieneGuiasClienteRequest request) {
            return base.Channel.obtieneGuiasCliente(request);
        }
        public Guia[] obtieneGuiasCliente(string PIN, int idUsuario, Guia[] guias) {
            obtieneGuiasClienteRequest inValue = new obtieneGuiasClienteRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneGuiasCliente(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneGuiasClienteResponse> RedpackWSPortType.obtieneGuiasClienteAsync(obtieneGuiasClienteRequest request) {
            return base.Channel.obtieneGuiasClienteAsync(request);
        }
        public Task<obtieneGuiasClienteResponse> obtieneGuiasClienteAsync(string PIN, int idUsuario, Guia[] guias) {
            obtieneGuiasClienteRequest inValue = new obtieneGuiasClienteRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneGuiasClienteAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTiposIdentificacionResponse RedpackWSPortType.obtieneCatalogoTiposIdentificacion(obtieneCatalogoTiposIdentificacionRequest request) {
            return base.Channel.obtieneCatalogoTiposIdentificacion(request);
        }
        public Guia[] obtieneCatalogoTiposIdentificacion(string PIN, int idUsuario) {
            obtieneCatalogoTiposIdentificacionRequest inValue = new obtieneCatalogoTiposIdentificacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTiposIdentificacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTiposIdentificacionResponse> RedpackWSPortType.obtieneCatalogoTiposIdentificacionAsync(obtieneCatalogoTiposIdentificacionRequest request) {
            return base.Channel.obtieneCatalogoTiposIdentificacionAsync(request);
        }
        public Task<obtieneCatalogoTiposIdentificacionResponse> obtieneCatalogoTiposIdentificacionAsync(string PIN, int idUsuario) {
            obtieneCatalogoTiposIdentificacionRequest inValue = new obtieneCatalogoTiposIdentificacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTiposIdentificacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneFechaResponse RedpackWSPortType.obtieneFecha(obtieneFechaRequest request) {
            return base.Channel.obtieneFecha(request);
        }
        public Guia[] obtieneFecha(string PIN, int idUsuario, Guia[] guias) {
            obtieneFechaRequest inValue = new obtieneFechaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneFecha(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneFechaResponse> RedpackWSPortType.obtieneFechaAsync(obtieneFechaRequest request) {
            return base.Channel.obtieneFechaAsync(request);
        }
        public Task<obtieneFechaResponse> obtieneFechaAsync(string PIN, int idUsuario, Guia[] guias) {
            obtieneFechaRequest inValue = new obtieneFechaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneFechaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTipoGtxResponse RedpackWSPortType.obtieneCatalogoTipoGtx(obtieneCatalogoTipoGtxRequest request) {
            return base.Channel.obtieneCatalogoTipoGtx(request);
        }
        public Guia[] obtieneCatalogoTipoGtx(string PIN, int idUsuario) {
            obtieneCatalogoTipoGtxRequest inValue = new obtieneCatalogoTipoGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTipoGtxResponse> RedpackWSPortType.obtieneCatalogoTipoGtxAsync(obtieneCatalogoTipoGtxRequest request) {
            return base.Channel.obtieneCatalogoTipoGtxAsync(request);
        }
        public Task<obtieneCatalogoTipoGtxResponse> obtieneCatalogoTipoGtxAsync(string PIN, int idUsuario) {
            obtieneCatalogoTipoGtxRequest inValue = new obtieneCatalogoTipoGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoGtxAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitudRecoleccionResponse RedpackWSPortType.solicitudRecoleccion(solicitudRecoleccionRequest request) {
            return base.Channel.solicitudRecoleccion(request);
        }
        public Guia[] solicitudRecoleccion(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionRequest inValue = new solicitudRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitudRecoleccionResponse> RedpackWSPortType.solicitudRecoleccionAsync(solicitudRecoleccionRequest request) {
            return base.Channel.solicitudRecoleccionAsync(request);
        }
        public Task<solicitudRecoleccionResponse> solicitudRecoleccionAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionRequest inValue = new solicitudRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        matrizDistribucionResponse RedpackWSPortType.matrizDistribucion(matrizDistribucionRequest request) {
            return base.Channel.matrizDistribucion(request);
        }
        public Guia[] matrizDistribucion(string PIN, int idUsuario, Guia[] guias) {
            matrizDistribucionRequest inValue = new matrizDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).matrizDistribucion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<matrizDistribucionResponse> RedpackWSPortType.matrizDistribucionAsync(matrizDistribucionRequest request) {
            return base.Channel.matrizDistribucionAsync(request);
        }
        public Task<matrizDistribucionResponse> matrizDistribucionAsync(string PIN, int idUsuario, Guia[] guias) {
            matrizDistribucionRequest inValue = new matrizDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).matrizDistribucionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        guiasCircuitoResponse RedpackWSPortType.guiasCircuito(guiasCircuitoRequest request) {
            return base.Channel.guiasCircuito(request);
        }
        public Guia[] guiasCircuito(string PIN, int idUsuario, Guia[] guias) {
            guiasCircuitoRequest inValue = new guiasCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guiasCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<guiasCircuitoResponse> RedpackWSPortType.guiasCircuitoAsync(guiasCircuitoRequest request) {
            return base.Channel.guiasCircuitoAsync(request);
        }
        public Task<guiasCircuitoResponse> guiasCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            guiasCircuitoRequest inValue = new guiasCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guiasCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoProductosLtlResponse RedpackWSPortType.obtieneCatalogoProductosLtl(obtieneCatalogoProductosLtlRequest request) {
            return base.Channel.obtieneCatalogoProductosLtl(request);
        }
        public Guia[] obtieneCatalogoProductosLtl(string PIN, int idUsuario) {
            obtieneCatalogoProductosLtlRequest inValue = new obtieneCatalogoProductosLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoProductosLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoProductosLtlResponse> RedpackWSPortType.obtieneCatalogoProductosLtlAsync(obtieneCatalogoProductosLtlRequest request) {
            return base.Channel.obtieneCatalogoProductosLtlAsync(request);
        }
        public Task<obtieneCatalogoProductosLtlResponse> obtieneCatalogoProductosLtlAsync(string PIN, int idUsuario) {
            obtieneCatalogoProductosLtlRequest inValue = new obtieneCatalogoProductosLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoProductosLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        calculaCostoSeguroResponse RedpackWSPortType.calculaCostoSeguro(calculaCostoSeguroRequest request) {
            return base.Channel.calculaCostoSeguro(request);
        }
        public Guia[] calculaCostoSeguro(string PIN, int idUsuario, Guia[] guias) {
            calculaCostoSeguroRequest inValue = new calculaCostoSeguroRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).calculaCostoSeguro(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<calculaCostoSeguroResponse> RedpackWSPortType.calculaCostoSeguroAsync(calculaCostoSeguroRequest request) {
            return base.Channel.calculaCostoSeguroAsync(request);
        }
        public Task<calculaCostoSeguroResponse> calculaCostoSeguroAsync(string PIN, int idUsuario, Guia[] guias) {
            calculaCostoSeguroRequest inValue = new calculaCostoSeguroRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).calculaCostoSeguroAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        aseguraEnvioResponse RedpackWSPortType.aseguraEnvio(aseguraEnvioRequest request) {
            return base.Channel.aseguraEnvio(request);
        }
        public Guia[] aseguraEnvio(string PIN, int idUsuario, Guia[] guias) {
            aseguraEnvioRequest inValue = new aseguraEnvioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).aseguraEnvio(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<aseguraEnvioResponse> RedpackWSPortType.aseguraEnvioAsync(aseguraEnvioRequest request) {
            return base.Channel.aseguraEnvioAsync(request);
        }
        public Task<aseguraEnvioResponse> aseguraEnvioAsync(string PIN, int idUsuario, Guia[] guias) {
            aseguraEnvioRequest inValue = new aseguraEnvioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).aseguraEnvioAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        actualizaSituacionResponse RedpackWSPortType.actualizaSituacion(actualizaSituacionRequest request) {
            return base.Channel.actualizaSituacion(request);
        }
        public Guia[] actualizaSituacion(string PIN, int idUsuario, Guia[] guias) {
            actualizaSituacionRequest inValue = new actualizaSituacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).actualizaSituacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<actualizaSituacionResponse> RedpackWSPortType.actualizaSituacionAsync(actualizaSituacionRequest request) {
            return base.Channel.actualizaSituacionAsync(request);
        }
        public Task<actualizaSituacionResponse> actualizaSituacionAsync(string PIN, int idUsuario, Guia[] guias) {
            actualizaSituacionRequest inValue = new actualizaSituacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).actualizaSituacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        registraComentarioContactoResponse RedpackWSPortType.registraComentarioContacto(registraComentarioContactoRequest request) {
            return base.Channel.registraComentarioContacto(request);
        }
        public Guia[] registraComentarioContacto(string PIN, int idUsuario, Guia[] guias) {
            registraComentarioContactoRequest inValue = new registraComentarioContactoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).registraComentarioContacto(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<registraComentarioContactoResponse> RedpackWSPortType.registraComentarioContactoAsync(registraComentarioContactoRequest request) {
            return base.Channel.registraComentarioContactoAsync(request);
        }
        public Task<registraComentarioContactoResponse> registraComentarioContactoAsync(string PIN, int idUsuario, Guia[] guias) {
            registraComentarioContactoRequest inValue = new registraComentarioContactoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).registraComentarioContactoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        rastreoAvanzadoResponse RedpackWSPortType.rastreoAvanzado(rastreoAvanzadoRequest request) {
            return base.Channel.rastreoAvanzado(request);
        }
        public Guia[] rastreoAvanzado(string PIN, int idUsuario, Guia[] guias) {
            rastreoAvanzadoRequest inValue = new rastreoAvanzadoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoAvanzado(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<rastreoAvanzadoResponse> RedpackWSPortType.rastreoAvanzadoAsync(rastreoAvanzadoRequest request) {
            return base.Channel.rastreoAvanzadoAsync(request);
        }
        public Task<rastreoAvanzadoResponse> rastreoAvanzadoAsync(string PIN, int idUsuario, Guia[] guias) {
            rastreoAvanzadoRequest inValue = new rastreoAvanzadoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).rastreoAvanzadoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        historialCargoCombustibleWebResponse RedpackWSPortType.historialCargoCombustibleWeb(historialCargoCombustibleWebRequest request) {
            return base.Channel.historialCargoCombustibleWeb(request);
        }
        public Guia[] historialCargoCombustibleWeb(string PIN, int idUsuario, Guia[] guias) {
            historialCargoCombustibleWebRequest inValue = new historialCargoCombustibleWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).historialCargoCombustibleWeb(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<historialCargoCombustibleWebResponse> RedpackWSPortType.historialCargoCombustibleWebAsync(historialCargoCombustibleWebRequest request) {
            return base.Channel.historialCargoCombustibleWebAsync(request);
        }
        public Task<historialCargoCombustibleWebResponse> historialCargoCombustibleWebAsync(string PIN, int idUsuario, Guia[] guias) {
            historialCargoCombustibleWebRequest inValue = new historialCargoCombustibleWebRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).historialCargoCombustibleWebAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        clienteFacturacionResponse RedpackWSPortType.clienteFacturacion(clienteFacturacionRequest request) {
            return base.Channel.clienteFacturacion(request);
        }
        public Guia[] clienteFacturacion(string PIN, int idUsuario, Guia[] guias) {
            clienteFacturacionRequest inValue = new clienteFacturacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).clienteFacturacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<clienteFacturacionResponse> RedpackWSPortType.clienteFacturacionAsync(clienteFacturacionRequest request) {
            return base.Channel.clienteFacturacionAsync(request);
        }
        public Task<clienteFacturacionResponse> clienteFacturacionAsync(string PIN, int idUsuario, Guia[] guias) {
            clienteFacturacionRequest inValue = new clienteFacturacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).clienteFacturacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        pesoGTXResponse RedpackWSPortType.pesoGTX(pesoGTXRequest request) {
            return base.Channel.pesoGTX(request);
        }
        public Guia[] pesoGTX(string PIN, int idUsuario, Guia[] guias) {
            pesoGTXRequest inValue = new pesoGTXRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pesoGTX(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<pesoGTXResponse> RedpackWSPortType.pesoGTXAsync(pesoGTXRequest request) {
            return base.Channel.pesoGTXAsync(request);
        }
        public Task<pesoGTXResponse> pesoGTXAsync(string PIN, int idUsuario, Guia[] guias) {
            pesoGTXRequest inValue = new pesoGTXRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pesoGTXAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        direccionesRecoleccionResponse RedpackWSPortType.direccionesRecoleccion(direccionesRecoleccionRequest request) {
            return base.Channel.direccionesRecoleccion(request);
        }
        public Guia[] direccionesRecoleccion(string PIN, int idUsuario, Guia[] guias) {
            direccionesRecoleccionRequest inValue = new direccionesRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).direccionesRecoleccion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<direccionesRecoleccionResponse> RedpackWSPortType.direccionesRecoleccionAsync(direccionesRecoleccionRequest request) {
            return base.Channel.direccionesRecoleccionAsync(request);
        }
        public Task<direccionesRecoleccionResponse> direccionesRecoleccionAsync(string PIN, int idUsuario, Guia[] guias) {
            direccionesRecoleccionRequest inValue = new direccionesRecoleccionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).direccionesRecoleccionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaRutaDistribucionResponse RedpackWSPortType.buscaRutaDistribucion(buscaRutaDistribucionRequest request) {
            return base.Channel.buscaRutaDistribucion(request);
        }
        public Guia[] buscaRutaDistribucion(string PIN, int idUsuario, Guia[] guias) {
            buscaRutaDistribucionRequest inValue = new buscaRutaDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaRutaDistribucion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaRutaDistribucionResponse> RedpackWSPortType.buscaRutaDistribucionAsync(buscaRutaDistribucionRequest request) {
            return base.Channel.buscaRutaDistribucionAsync(request);
        }
        public Task<buscaRutaDistribucionResponse> buscaRutaDistribucionAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaRutaDistribucionRequest inValue = new buscaRutaDistribucionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaRutaDistribucionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        EnviaCorreoNotificacionResponse RedpackWSPortType.EnviaCorreoNotificacion(EnviaCorreoNotificacionRequest request) {
            return base.Channel.EnviaCorreoNotificacion(request);
        }
        public Guia[] EnviaCorreoNotificacion(string PIN, int idUsuario, Guia[] guias) {
            EnviaCorreoNotificacionRequest inValue = new EnviaCorreoNotificacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).EnviaCorreoNotificacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<EnviaCorreoNotificacionResponse> RedpackWSPortType.EnviaCorreoNotificacionAsync(EnviaCorreoNotificacionRequest request) {
            return base.Channel.EnviaCorreoNotificacionAsync(request);
        }
        public Task<EnviaCorreoNotificacionResponse> EnviaCorreoNotificacionAsync(string PIN, int idUsuario, Guia[] guias) {
            EnviaCorreoNotificacionRequest inValue = new EnviaCorreoNotificacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).EnviaCorreoNotificacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        guardaCambioOcurreResponse RedpackWSPortType.guardaCambioOcurre(guardaCambioOcurreRequest request) {
            return base.Channel.guardaCambioOcurre(request);
        }
        public Guia[] guardaCambioOcurre(string PIN, int idUsuario, Guia[] guias) {
            guardaCambioOcurreRequest inValue = new guardaCambioOcurreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaCambioOcurre(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<guardaCambioOcurreResponse> RedpackWSPortType.guardaCambioOcurreAsync(guardaCambioOcurreRequest request) {
            return base.Channel.guardaCambioOcurreAsync(request);
        }
        public Task<guardaCambioOcurreResponse> guardaCambioOcurreAsync(string PIN, int idUsuario, Guia[] guias) {
            guardaCambioOcurreRequest inValue = new guardaCambioOcurreRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).guardaCambioOcurreAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        solicitudRecoleccionApiResponse RedpackWSPortType.solicitudRecoleccionApi(solicitudRecoleccionApiRequest request) {
            return base.Channel.solicitudRecoleccionApi(request);
        }
        public Guia[] solicitudRecoleccionApi(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionApiRequest inValue = new solicitudRecoleccionApiRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionApi(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<solicitudRecoleccionApiResponse> RedpackWSPortType.solicitudRecoleccionApiAsync(solicitudRecoleccionApiRequest request) {
            return base.Channel.solicitudRecoleccionApiAsync(request);
        }
        public Task<solicitudRecoleccionApiResponse> solicitudRecoleccionApiAsync(string PIN, int idUsuario, Guia[] guias) {
            solicitudRecoleccionApiRequest inValue = new solicitudRecoleccionApiRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).solicitudRecoleccionApiAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        buscaFacturaResponse RedpackWSPortType.buscaFactura(buscaFacturaRequest request) {
            return base.Channel.buscaFactura(request);
        }
        public Guia[] buscaFactura(string PIN, int idUsuario, Guia[] guias) {
            buscaFacturaRequest inValue = new buscaFacturaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaFactura(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<buscaFacturaResponse> RedpackWSPortType.buscaFacturaAsync(buscaFacturaRequest request) {
            return base.Channel.buscaFacturaAsync(request);
        }
        public Task<buscaFacturaResponse> buscaFacturaAsync(string PIN, int idUsuario, Guia[] guias) {
            buscaFacturaRequest inValue = new buscaFacturaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).buscaFacturaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        facturasAbiertasResponse RedpackWSPortType.facturasAbiertas(facturasAbiertasRequest request) {
            return base.Channel.facturasAbiertas(request);
        }
        public Guia[] facturasAbiertas(string PIN, int idUsuario, Guia[] guias) {
            facturasAbiertasRequest inValue = new facturasAbiertasRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).facturasAbiertas(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<facturasAbiertasResponse> RedpackWSPortType.facturasAbiertasAsync(facturasAbiertasRequest request) {
            return base.Channel.facturasAbiertasAsync(request);
        }
        public Task<facturasAbiertasResponse> facturasAbiertasAsync(string PIN, int idUsuario, Guia[] guias) {
            facturasAbiertasRequest inValue = new facturasAbiertasRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).facturasAbiertasAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionGuiaLTLResponse RedpackWSPortType.documentacionGuiaLTL(documentacionGuiaLTLRequest request) {
            return base.Channel.documentacionGuiaLTL(request);
        }
        public Guia[] documentacionGuiaLTL(string PIN, int idUsuario, Guia[] guias) {
            documentacionGuiaLTLRequest inValue = new documentacionGuiaLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionGuiaLTL(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionGuiaLTLResponse> RedpackWSPortType.documentacionGuiaLTLAsync(documentacionGuiaLTLRequest request) {
            return base.Channel.documentacionGuiaLTLAsync(request);
        }
        public Task<documentacionGuiaLTLResponse> documentacionGuiaLTLAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionGuiaLTLRequest inValue = new documentacionGuiaLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionGuiaLTLAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cotizacionNacionalResponse RedpackWSPortType.cotizacionNacional(cotizacionNacionalRequest request) {
            return base.Channel.cotizacionNacional(request);
        }
        public Guia[] cotizacionNacional(string PIN, int idUsuario, Guia[] guias) {
            cotizacionNacionalRequest inValue = new cotizacionNacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionNacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cotizacionNacionalResponse> RedpackWSPortType.cotizacionNacionalAsync(cotizacionNacionalRequest request) {
            return base.Channel.cotizacionNacionalAsync(request);
        }
        public Task<cotizacionNacionalResponse> cotizacionNacionalAsync(string PIN, int idUsuario, Guia[] guias) {
            cotizacionNacionalRequest inValue = new cotizacionNacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionNacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        generaEtiquetaLogisticaResponse RedpackWSPortType.generaEtiquetaLogistica(generaEtiquetaLogisticaRequest request) {
            return base.Channel.generaEtiquetaLogistica(request);
        }
        public Guia[] generaEtiquetaLogistica(string PIN, int idUsuario, Guia[] guias) {
            generaEtiquetaLogisticaRequest inValue = new generaEtiquetaLogisticaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaEtiquetaLogistica(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<generaEtiquetaLogisticaResponse> RedpackWSPortType.generaEtiquetaLogisticaAsync(generaEtiquetaLogisticaRequest request) {
            return base.Channel.generaEtiquetaLogisticaAsync(request);
        }
        public Task<generaEtiquetaLogisticaResponse> generaEtiquetaLogisticaAsync(string PIN, int idUsuario, Guia[] guias) {
            generaEtiquetaLogisticaRequest inValue = new generaEtiquetaLogisticaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).generaEtiquetaLogisticaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoEstadosResponse RedpackWSPortType.obtieneCatalogoEstados(obtieneCatalogoEstadosRequest request) {
            return base.Channel.obtieneCatalogoEstados(request);
        }
        public Guia[] obtieneCatalogoEstados(string PIN, int idUsuario) {
            obtieneCatalogoEstadosRequest inValue = new obtieneCatalogoEstadosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoEstados(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoEstadosResponse> RedpackWSPortType.obtieneCatalogoEstadosAsync(obtieneCatalogoEstadosRequest request) {
            return base.Channel.obtieneCatalogoEstadosAsync(request);
        }
        public Task<obtieneCatalogoEstadosResponse> obtieneCatalogoEstadosAsync(string PIN, int idUsuario) {
            obtieneCatalogoEstadosRequest inValue = new obtieneCatalogoEstadosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoEstadosAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneCatalogoTipoEnvioResponse RedpackWSPortType.obtieneCatalogoTipoEnvio(obtieneCatalogoTipoEnvioRequest request) {
            return base.Channel.obtieneCatalogoTipoEnvio(request);
        }
        public Guia[] obtieneCatalogoTipoEnvio(string PIN, int idUsuario) {
            obtieneCatalogoTipoEnvioRequest inValue = new obtieneCatalogoTipoEnvioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEnvio(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneCatalogoTipoEnvioResponse> RedpackWSPortType.obtieneCatalogoTipoEnvioAsync(obtieneCatalogoTipoEnvioRequest request) {
            return base.Channel.obtieneCatalogoTipoEnvioAsync(request);
        }
        public Task<obtieneCatalogoTipoEnvioResponse> obtieneCatalogoTipoEnvioAsync(string PIN, int idUsuario) {
            obtieneCatalogoTipoEnvioRequest inValue = new obtieneCatalogoTipoEnvioRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            return ((RedpackWSPortType)(this)).obtieneCatalogoTipoEnvioAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentaLtlAutomaticoResponse RedpackWSPortType.documentaLtlAutomatico(documentaLtlAutomaticoRequest request) {
            return base.Channel.documentaLtlAutomatico(request);
        }
        public Guia[] documentaLtlAutomatico(string PIN, int idUsuario, Guia[] guias) {
            documentaLtlAutomaticoRequest inValue = new documentaLtlAutomaticoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaLtlAutomatico(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentaLtlAutomaticoResponse> RedpackWSPortType.documentaLtlAutomaticoAsync(documentaLtlAutomaticoRequest request) {
            return base.Channel.documentaLtlAutomaticoAsync(request);
        }
        public Task<documentaLtlAutomaticoResponse> documentaLtlAutomaticoAsync(string PIN, int idUsuario, Guia[] guias) {
            documentaLtlAutomaticoRequest inValue = new documentaLtlAutomaticoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentaLtlAutomaticoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        calculaFleteLtlResponse RedpackWSPortType.calculaFleteLtl(calculaFleteLtlRequest request) {
            return base.Channel.calculaFleteLtl(request);
        }
        public Guia[] calculaFleteLtl(string PIN, int idUsuario, Guia[] guias) {
            calculaFleteLtlRequest inValue = new calculaFleteLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).calculaFleteLtl(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<calculaFleteLtlResponse> RedpackWSPortType.calculaFleteLtlAsync(calculaFleteLtlRequest request) {
            return base.Channel.calculaFleteLtlAsync(request);
        }
        public Task<calculaFleteLtlResponse> calculaFleteLtlAsync(string PIN, int idUsuario, Guia[] guias) {
            calculaFleteLtlRequest inValue = new calculaFleteLtlRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).calculaFleteLtlAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        consultaDepositosBancariosResponse RedpackWSPortType.consultaDepositosBancarios(consultaDepositosBancariosRequest request) {
            return base.Channel.consultaDepositosBancarios(request);
        }
        public Guia[] consultaDepositosBancarios(string PIN, int idUsuario, Guia[] guias) {
            consultaDepositosBancariosRequest inValue = new consultaDepositosBancariosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).consultaDepositosBancarios(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<consultaDepositosBancariosResponse> RedpackWSPortType.consultaDepositosBancariosAsync(consultaDepositosBancariosRequest request) {
            return base.Channel.consultaDepositosBancariosAsync(request);
        }
        public Task<consultaDepositosBancariosResponse> consultaDepositosBancariosAsync(string PIN, int idUsuario, Guia[] guias) {
            consultaDepositosBancariosRequest inValue = new consultaDepositosBancariosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).consultaDepositosBancariosAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        descargaFacturaResponse RedpackWSPortType.descargaFactura(descargaFacturaRequest request) {
            return base.Channel.descargaFactura(request);
        }
        public Guia[] descargaFactura(string PIN, int idUsuario, Guia[] guias) {
            descargaFacturaRequest inValue = new descargaFacturaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).descargaFactura(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<descargaFacturaResponse> RedpackWSPortType.descargaFacturaAsync(descargaFacturaRequest request) {
            return base.Channel.descargaFacturaAsync(request);
        }
        public Task<descargaFacturaResponse> descargaFacturaAsync(string PIN, int idUsuario, Guia[] guias) {
            descargaFacturaRequest inValue = new descargaFacturaRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).descargaFacturaAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        busquedaCodigoPostalResponse RedpackWSPortType.busquedaCodigoPostal(busquedaCodigoPostalRequest request) {
            return base.Channel.busquedaCodigoPostal(request);
        }
        public Guia[] busquedaCodigoPostal(string PIN, int idUsuario, Guia[] guias) {
            busquedaCodigoPostalRequest inValue = new busquedaCodigoPostalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).busquedaCodigoPostal(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<busquedaCodigoPostalResponse> RedpackWSPortType.busquedaCodigoPostalAsync(busquedaCodigoPostalRequest request) {
            return base.Channel.busquedaCodigoPostalAsync(request);
        }
        public Task<busquedaCodigoPostalResponse> busquedaCodigoPostalAsync(string PIN, int idUsuario, Guia[] guias) {
            busquedaCodigoPostalRequest inValue = new busquedaCodigoPostalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).busquedaCodigoPostalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        coberturaNacionalResponse RedpackWSPortType.coberturaNacional(coberturaNacionalRequest request) {
            return base.Channel.coberturaNacional(request);
        }
        public Guia[] coberturaNacional(string PIN, int idUsuario, Guia[] guias) {
            coberturaNacionalRequest inValue = new coberturaNacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).coberturaNacional(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<coberturaNacionalResponse> RedpackWSPortType.coberturaNacionalAsync(coberturaNacionalRequest request) {
            return base.Channel.coberturaNacionalAsync(request);
        }
        public Task<coberturaNacionalResponse> coberturaNacionalAsync(string PIN, int idUsuario, Guia[] guias) {
            coberturaNacionalRequest inValue = new coberturaNacionalRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).coberturaNacionalAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        cotizacionLTLResponse RedpackWSPortType.cotizacionLTL(cotizacionLTLRequest request) {
            return base.Channel.cotizacionLTL(request);
        }
        public Guia[] cotizacionLTL(string PIN, int idUsuario, Guia[] guias) {
            cotizacionLTLRequest inValue = new cotizacionLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionLTL(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<cotizacionLTLResponse> RedpackWSPortType.cotizacionLTLAsync(cotizacionLTLRequest request) {
            return base.Channel.cotizacionLTLAsync(request);
        }
        public Task<cotizacionLTLResponse> cotizacionLTLAsync(string PIN, int idUsuario, Guia[] guias) {
            cotizacionLTLRequest inValue = new cotizacionLTLRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).cotizacionLTLAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        pesoCircuitoResponse RedpackWSPortType.pesoCircuito(pesoCircuitoRequest request) {
            return base.Channel.pesoCircuito(request);
        }
        public Guia[] pesoCircuito(string PIN, int idUsuario, Guia[] guias) {
            pesoCircuitoRequest inValue = new pesoCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pesoCircuito(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<pesoCircuitoResponse> RedpackWSPortType.pesoCircuitoAsync(pesoCircuitoRequest request) {
            return base.Channel.pesoCircuitoAsync(request);
        }
        public Task<pesoCircuitoResponse> pesoCircuitoAsync(string PIN, int idUsuario, Guia[] guias) {
            pesoCircuitoRequest inValue = new pesoCircuitoRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).pesoCircuitoAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        envioSinDatosResponse RedpackWSPortType.envioSinDatos(envioSinDatosRequest request) {
            return base.Channel.envioSinDatos(request);
        }
        public Guia[] envioSinDatos(string PIN, int idUsuario, Guia[] guias) {
            envioSinDatosRequest inValue = new envioSinDatosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).envioSinDatos(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<envioSinDatosResponse> RedpackWSPortType.envioSinDatosAsync(envioSinDatosRequest request) {
            return base.Channel.envioSinDatosAsync(request);
        }
        public Task<envioSinDatosResponse> envioSinDatosAsync(string PIN, int idUsuario, Guia[] guias) {
            envioSinDatosRequest inValue = new envioSinDatosRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).envioSinDatosAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        documentacionResponse RedpackWSPortType.documentacion(documentacionRequest request) {
            return base.Channel.documentacion(request);
        }
        public Guia[] documentacion(string PIN, int idUsuario, Guia[] guias) {
            documentacionRequest inValue = new documentacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacion(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<documentacionResponse> RedpackWSPortType.documentacionAsync(documentacionRequest request) {
            return base.Channel.documentacionAsync(request);
        }
        public Task<documentacionResponse> documentacionAsync(string PIN, int idUsuario, Guia[] guias) {
            documentacionRequest inValue = new documentacionRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).documentacionAsync(inValue);
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        obtieneDetalleGtxResponse RedpackWSPortType.obtieneDetalleGtx(obtieneDetalleGtxRequest request) {
            return base.Channel.obtieneDetalleGtx(request);
        }
        public Guia[] obtieneDetalleGtx(string PIN, int idUsuario, Guia[] guias) {
            obtieneDetalleGtxRequest inValue = new obtieneDetalleGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneDetalleGtx(inValue).@return;
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<obtieneDetalleGtxResponse> RedpackWSPortType.obtieneDetalleGtxAsync(obtieneDetalleGtxRequest request) {
            return base.Channel.obtieneDetalleGtxAsync(request);
        }
        public Task<obtieneDetalleGtxResponse> obtieneDetalleGtxAsync(string PIN, int idUsuario, Guia[] guias) {
            obtieneDetalleGtxRequest inValue = new obtieneDetalleGtxRequest();
            inValue.PIN = PIN;
            inValue.idUsuario = idUsuario;
            inValue.guias = guias;
            return ((RedpackWSPortType)(this)).obtieneDetalleGtxAsync(inValue);
        }
    }
}

#pragma warning restore 1591
