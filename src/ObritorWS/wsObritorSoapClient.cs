using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Threading.Tasks;

namespace DrariLix.ObritorWS
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]

    public class wsObritorSoapClient : ClientBase<wsObritorSoap>,
        wsObritorSoap
    {
        public wsObritorSoapClient()
        {
        }

        public wsObritorSoapClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public wsObritorSoapClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public wsObritorSoapClient(string endpointConfigurationName, EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public wsObritorSoapClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsTestResponse wsObritorSoap.wsTest(wsTestRequest request)
        {
            return base.Channel.wsTest(request);
        }

        public WS_TESTResponse wsTest(string Nombre, string imagen)
        {
            wsTestRequest wsTestRequest = new wsTestRequest();
            wsTestRequest.Nombre = Nombre;
            wsTestRequest.imagen = imagen;
            wsTestResponse retVal = ((wsObritorSoap)(this)).wsTest(wsTestRequest);
            return retVal.WS_TESTResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsTestResponse> wsObritorSoap.wsTestAsync(wsTestRequest request)
        {
            return base.Channel.wsTestAsync(request);
        }

        public Task<wsTestResponse> wsTestAsync(string Nombre, string imagen)
        {
            wsTestRequest wsTestRequest = new wsTestRequest();
            wsTestRequest.Nombre = Nombre;
            wsTestRequest.imagen = imagen;
            return ((wsObritorSoap)(this)).wsTestAsync(wsTestRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsGetImgGuiasResponse wsObritorSoap.wsGetImgGuias(wsGetImgGuiasRequest request)
        {
            return base.Channel.wsGetImgGuias(request);
        }

        public WS_ImagenResponse wsGetImgGuias(string Nombre, string Code)
        {
            wsGetImgGuiasRequest wsGetImgGuiasRequest = new wsGetImgGuiasRequest();
            wsGetImgGuiasRequest.Nombre = Nombre;
            wsGetImgGuiasRequest.Code = Code;
            wsGetImgGuiasResponse retVal = ((wsObritorSoap)(this)).wsGetImgGuias(wsGetImgGuiasRequest);
            return retVal.WS_ImagenResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsGetImgGuiasResponse> wsObritorSoap.wsGetImgGuiasAsync(wsGetImgGuiasRequest request)
        {
            return base.Channel.wsGetImgGuiasAsync(request);
        }

        public Task<wsGetImgGuiasResponse> wsGetImgGuiasAsync(string Nombre, string Code)
        {
            wsGetImgGuiasRequest wsGetImgGuiasRequest = new wsGetImgGuiasRequest();
            wsGetImgGuiasRequest.Nombre = Nombre;
            wsGetImgGuiasRequest.Code = Code;
            return ((wsObritorSoap)(this)).wsGetImgGuiasAsync(wsGetImgGuiasRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wPutImgGuiasResponse wsObritorSoap.wPutImgGuias(wPutImgGuiasRequest request)
        {
            return base.Channel.wPutImgGuias(request);
        }

        public WS_ImagenResponse wPutImgGuias(string Cadena, int K_Oficina_Digitalizo, int K_Usuario, string PC_Name, string Code)
        {
            wPutImgGuiasRequest wPutImgGuiasRequest = new wPutImgGuiasRequest();
            wPutImgGuiasRequest.Cadena = Cadena;
            wPutImgGuiasRequest.K_Oficina_Digitalizo = K_Oficina_Digitalizo;
            wPutImgGuiasRequest.K_Usuario = K_Usuario;
            wPutImgGuiasRequest.PC_Name = PC_Name;
            wPutImgGuiasRequest.Code = Code;
            wPutImgGuiasResponse retVal = ((wsObritorSoap)(this)).wPutImgGuias(wPutImgGuiasRequest);
            return retVal.WS_ImagenResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wPutImgGuiasResponse> wsObritorSoap.wPutImgGuiasAsync(wPutImgGuiasRequest request)
        {
            return base.Channel.wPutImgGuiasAsync(request);
        }

        public Task<wPutImgGuiasResponse> wPutImgGuiasAsync(string Cadena, int K_Oficina_Digitalizo, int K_Usuario, string PC_Name, string Code)
        {
            wPutImgGuiasRequest wPutImgGuiasRequest = new wPutImgGuiasRequest();
            wPutImgGuiasRequest.Cadena = Cadena;
            wPutImgGuiasRequest.K_Oficina_Digitalizo = K_Oficina_Digitalizo;
            wPutImgGuiasRequest.K_Usuario = K_Usuario;
            wPutImgGuiasRequest.PC_Name = PC_Name;
            wPutImgGuiasRequest.Code = Code;
            return ((wsObritorSoap)(this)).wPutImgGuiasAsync(wPutImgGuiasRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsCiudadResponse wsObritorSoap.wsCiudad(wsCiudadRequest request)
        {
            return base.Channel.wsCiudad(request);
        }

        public WS_CiudadResponse wsCiudad(string Ciudad)
        {
            wsCiudadRequest wsCiudadRequest = new wsCiudadRequest();
            wsCiudadRequest.Ciudad = Ciudad;
            wsCiudadResponse retVal = ((wsObritorSoap)(this)).wsCiudad(wsCiudadRequest);
            return retVal.WS_CiudadResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsCiudadResponse> wsObritorSoap.wsCiudadAsync(wsCiudadRequest request)
        {
            return base.Channel.wsCiudadAsync(request);
        }

        public Task<wsCiudadResponse> wsCiudadAsync(string Ciudad)
        {
            wsCiudadRequest wsCiudadRequest = new wsCiudadRequest();
            wsCiudadRequest.Ciudad = Ciudad;
            return ((wsObritorSoap)(this)).wsCiudadAsync(wsCiudadRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsColoniaResponse wsObritorSoap.wsColonia(wsColoniaRequest request)
        {
            return base.Channel.wsColonia(request);
        }

        public WS_ColoniaResponse wsColonia(string Colonia, string K_Ciudad, string K_Estado)
        {
            wsColoniaRequest wsColoniaRequest = new wsColoniaRequest();
            wsColoniaRequest.Colonia = Colonia;
            wsColoniaRequest.K_Ciudad = K_Ciudad;
            wsColoniaRequest.K_Estado = K_Estado;
            wsColoniaResponse retVal = ((wsObritorSoap)(this)).wsColonia(wsColoniaRequest);
            return retVal.WS_ColoniaResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsColoniaResponse> wsObritorSoap.wsColoniaAsync(wsColoniaRequest request)
        {
            return base.Channel.wsColoniaAsync(request);
        }

        public Task<wsColoniaResponse> wsColoniaAsync(string Colonia, string K_Ciudad, string K_Estado)
        {
            wsColoniaRequest wsColoniaRequest = new wsColoniaRequest();
            wsColoniaRequest.Colonia = Colonia;
            wsColoniaRequest.K_Ciudad = K_Ciudad;
            wsColoniaRequest.K_Estado = K_Estado;
            return ((wsObritorSoap)(this)).wsColoniaAsync(wsColoniaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsGeneraGuiaResponse wsObritorSoap.wsGeneraGuia(wsGeneraGuiaRequest request)
        {
            return base.Channel.wsGeneraGuia(request);
        }

        public WS_GuiasResponse wsGeneraGuia(int K_Tipo_Entrega, int K_Usuario_Documento, string Remitente, string Calle_Remitente, string CP_Remitente, string Telefono_Remitente, int K_Cliente_Destinatario, string Destinatario, int CP_Destinatario, string Calle_Destinatario, string Telefono_Destinatario, string DetallePaquete, string Referencia, string ID_Sesion)
        {
            wsGeneraGuiaRequest wsGeneraGuiaRequest = new wsGeneraGuiaRequest();
            wsGeneraGuiaRequest.K_Tipo_Entrega = K_Tipo_Entrega;
            wsGeneraGuiaRequest.K_Usuario_Documento = K_Usuario_Documento;
            wsGeneraGuiaRequest.Remitente = Remitente;
            wsGeneraGuiaRequest.Calle_Remitente = Calle_Remitente;
            wsGeneraGuiaRequest.CP_Remitente = CP_Remitente;
            wsGeneraGuiaRequest.Telefono_Remitente = Telefono_Remitente;
            wsGeneraGuiaRequest.K_Cliente_Destinatario = K_Cliente_Destinatario;
            wsGeneraGuiaRequest.Destinatario = Destinatario;
            wsGeneraGuiaRequest.CP_Destinatario = CP_Destinatario;
            wsGeneraGuiaRequest.Calle_Destinatario = Calle_Destinatario;
            wsGeneraGuiaRequest.Telefono_Destinatario = Telefono_Destinatario;
            wsGeneraGuiaRequest.DetallePaquete = DetallePaquete;
            wsGeneraGuiaRequest.Referencia = Referencia;
            wsGeneraGuiaRequest.ID_Sesion = ID_Sesion;
            wsGeneraGuiaResponse retVal = ((wsObritorSoap)(this)).wsGeneraGuia(wsGeneraGuiaRequest);
            return retVal.WS_GuiasResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsGeneraGuiaResponse> wsObritorSoap.wsGeneraGuiaAsync(wsGeneraGuiaRequest request)
        {
            return base.Channel.wsGeneraGuiaAsync(request);
        }

        public Task<wsGeneraGuiaResponse> wsGeneraGuiaAsync(int K_Tipo_Entrega, int K_Usuario_Documento, string Remitente, string Calle_Remitente, string CP_Remitente, string Telefono_Remitente, int K_Cliente_Destinatario, string Destinatario, int CP_Destinatario, string Calle_Destinatario, string Telefono_Destinatario, string DetallePaquete, string Referencia, string ID_Sesion)
        {
            wsGeneraGuiaRequest wsGeneraGuiaRequest = new wsGeneraGuiaRequest();
            wsGeneraGuiaRequest.K_Tipo_Entrega = K_Tipo_Entrega;
            wsGeneraGuiaRequest.K_Usuario_Documento = K_Usuario_Documento;
            wsGeneraGuiaRequest.Remitente = Remitente;
            wsGeneraGuiaRequest.Calle_Remitente = Calle_Remitente;
            wsGeneraGuiaRequest.CP_Remitente = CP_Remitente;
            wsGeneraGuiaRequest.Telefono_Remitente = Telefono_Remitente;
            wsGeneraGuiaRequest.K_Cliente_Destinatario = K_Cliente_Destinatario;
            wsGeneraGuiaRequest.Destinatario = Destinatario;
            wsGeneraGuiaRequest.CP_Destinatario = CP_Destinatario;
            wsGeneraGuiaRequest.Calle_Destinatario = Calle_Destinatario;
            wsGeneraGuiaRequest.Telefono_Destinatario = Telefono_Destinatario;
            wsGeneraGuiaRequest.DetallePaquete = DetallePaquete;
            wsGeneraGuiaRequest.Referencia = Referencia;
            wsGeneraGuiaRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsGeneraGuiaAsync(wsGeneraGuiaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsObtienePrecioPublicoResponse wsObritorSoap.wsObtienePrecioPublico(wsObtienePrecioPublicoRequest request)
        {
            return base.Channel.wsObtienePrecioPublico(request);
        }

        public WS_CotizaResponse wsObtienePrecioPublico(int K_Tipo_Entrega, int K_Estado_Origen, int K_Ciudad_Origen, int K_Estado_Destino, int K_Ciudad_Destino, string K_Colonia_Destino, string DetallePaquete, string ID_Sesion)
        {
            wsObtienePrecioPublicoRequest wsObtienePrecioPublicoRequest = new wsObtienePrecioPublicoRequest();
            wsObtienePrecioPublicoRequest.K_Tipo_Entrega = K_Tipo_Entrega;
            wsObtienePrecioPublicoRequest.K_Estado_Origen = K_Estado_Origen;
            wsObtienePrecioPublicoRequest.K_Ciudad_Origen = K_Ciudad_Origen;
            wsObtienePrecioPublicoRequest.K_Estado_Destino = K_Estado_Destino;
            wsObtienePrecioPublicoRequest.K_Ciudad_Destino = K_Ciudad_Destino;
            wsObtienePrecioPublicoRequest.K_Colonia_Destino = K_Colonia_Destino;
            wsObtienePrecioPublicoRequest.DetallePaquete = DetallePaquete;
            wsObtienePrecioPublicoRequest.ID_Sesion = ID_Sesion;
            wsObtienePrecioPublicoResponse retVal = ((wsObritorSoap)(this)).wsObtienePrecioPublico(wsObtienePrecioPublicoRequest);
            return retVal.WS_CotizaResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsObtienePrecioPublicoResponse> wsObritorSoap.wsObtienePrecioPublicoAsync(wsObtienePrecioPublicoRequest request)
        {
            return base.Channel.wsObtienePrecioPublicoAsync(request);
        }

        public Task<wsObtienePrecioPublicoResponse> wsObtienePrecioPublicoAsync(int K_Tipo_Entrega, int K_Estado_Origen, int K_Ciudad_Origen, int K_Estado_Destino, int K_Ciudad_Destino, string K_Colonia_Destino, string DetallePaquete, string ID_Sesion)
        {
            wsObtienePrecioPublicoRequest wsObtienePrecioPublicoRequest = new wsObtienePrecioPublicoRequest();
            wsObtienePrecioPublicoRequest.K_Tipo_Entrega = K_Tipo_Entrega;
            wsObtienePrecioPublicoRequest.K_Estado_Origen = K_Estado_Origen;
            wsObtienePrecioPublicoRequest.K_Ciudad_Origen = K_Ciudad_Origen;
            wsObtienePrecioPublicoRequest.K_Estado_Destino = K_Estado_Destino;
            wsObtienePrecioPublicoRequest.K_Ciudad_Destino = K_Ciudad_Destino;
            wsObtienePrecioPublicoRequest.K_Colonia_Destino = K_Colonia_Destino;
            wsObtienePrecioPublicoRequest.DetallePaquete = DetallePaquete;
            wsObtienePrecioPublicoRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsObtienePrecioPublicoAsync(wsObtienePrecioPublicoRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsEtiquetaGuiaResponse wsObritorSoap.wsEtiquetaGuia(wsEtiquetaGuiaRequest request)
        {
            return base.Channel.wsEtiquetaGuia(request);
        }

        public WS_EtiquetaResponse wsEtiquetaGuia(int Origen, string CadenaGuias, string ID_Sesion)
        {
            wsEtiquetaGuiaRequest wsEtiquetaGuiaRequest = new wsEtiquetaGuiaRequest();
            wsEtiquetaGuiaRequest.Origen = Origen;
            wsEtiquetaGuiaRequest.CadenaGuias = CadenaGuias;
            wsEtiquetaGuiaRequest.ID_Sesion = ID_Sesion;
            wsEtiquetaGuiaResponse retVal = ((wsObritorSoap)(this)).wsEtiquetaGuia(wsEtiquetaGuiaRequest);
            return retVal.WS_EtiquetaResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsEtiquetaGuiaResponse> wsObritorSoap.wsEtiquetaGuiaAsync(wsEtiquetaGuiaRequest request)
        {
            return base.Channel.wsEtiquetaGuiaAsync(request);
        }

        public Task<wsEtiquetaGuiaResponse> wsEtiquetaGuiaAsync(int Origen, string CadenaGuias, string ID_Sesion)
        {
            wsEtiquetaGuiaRequest wsEtiquetaGuiaRequest = new wsEtiquetaGuiaRequest();
            wsEtiquetaGuiaRequest.Origen = Origen;
            wsEtiquetaGuiaRequest.CadenaGuias = CadenaGuias;
            wsEtiquetaGuiaRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsEtiquetaGuiaAsync(wsEtiquetaGuiaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsOficinaResponse wsObritorSoap.wsOficina(wsOficinaRequest request)
        {
            return base.Channel.wsOficina(request);
        }

        public WS_OficinaResponse wsOficina(string K_Oficina, string ID_Sesion)
        {
            wsOficinaRequest wsOficinaRequest = new wsOficinaRequest();
            wsOficinaRequest.K_Oficina = K_Oficina;
            wsOficinaRequest.ID_Sesion = ID_Sesion;
            wsOficinaResponse retVal = ((wsObritorSoap)(this)).wsOficina(wsOficinaRequest);
            return retVal.WS_OficinaResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsOficinaResponse> wsObritorSoap.wsOficinaAsync(wsOficinaRequest request)
        {
            return base.Channel.wsOficinaAsync(request);
        }

        public Task<wsOficinaResponse> wsOficinaAsync(string K_Oficina, string ID_Sesion)
        {
            wsOficinaRequest wsOficinaRequest = new wsOficinaRequest();
            wsOficinaRequest.K_Oficina = K_Oficina;
            wsOficinaRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsOficinaAsync(wsOficinaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsOficinasResponse wsObritorSoap.wsOficinas(wsOficinasRequest request)
        {
            return base.Channel.wsOficinas(request);
        }

        public WS_OficinasResponse wsOficinas(string K_Oficina)
        {
            wsOficinasRequest wsOficinasRequest = new wsOficinasRequest();
            wsOficinasRequest.K_Oficina = K_Oficina;
            wsOficinasResponse retVal = ((wsObritorSoap)(this)).wsOficinas(wsOficinasRequest);
            return retVal.WS_OficinasResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsOficinasResponse> wsObritorSoap.wsOficinasAsync(wsOficinasRequest request)
        {
            return base.Channel.wsOficinasAsync(request);
        }

        public Task<wsOficinasResponse> wsOficinasAsync(string K_Oficina)
        {
            wsOficinasRequest wsOficinasRequest = new wsOficinasRequest();
            wsOficinasRequest.K_Oficina = K_Oficina;
            return ((wsObritorSoap)(this)).wsOficinasAsync(wsOficinasRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsLoginResponse wsObritorSoap.wsLogin(wsLoginRequest request)
        {
            return base.Channel.wsLogin(request);
        }

        public WS_LogonResponse wsLogin(string Login, string Contrasenia)
        {
            wsLoginRequest wsLoginRequest = new wsLoginRequest();
            wsLoginRequest.Login = Login;
            wsLoginRequest.Contrasenia = Contrasenia;
            wsLoginResponse retVal = ((wsObritorSoap)(this)).wsLogin(wsLoginRequest);
            return retVal.LogonResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsLoginResponse> wsObritorSoap.wsLoginAsync(wsLoginRequest request)
        {
            return base.Channel.wsLoginAsync(request);
        }

        public Task<wsLoginResponse> wsLoginAsync(string Login, string Contrasenia)
        {
            wsLoginRequest wsLoginRequest = new wsLoginRequest();
            wsLoginRequest.Login = Login;
            wsLoginRequest.Contrasenia = Contrasenia;
            return ((wsObritorSoap)(this)).wsLoginAsync(wsLoginRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsLogOutResponse wsObritorSoap.wsLogOut(wsLogOutRequest request)
        {
            return base.Channel.wsLogOut(request);
        }

        public WS_LogOutResponse wsLogOut(string ID_Sesion)
        {
            wsLogOutRequest wsLogOutRequest = new wsLogOutRequest();
            wsLogOutRequest.ID_Sesion = ID_Sesion;
            wsLogOutResponse retVal = ((wsObritorSoap)(this)).wsLogOut(wsLogOutRequest);
            return retVal.LogOutResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsLogOutResponse> wsObritorSoap.wsLogOutAsync(wsLogOutRequest request)
        {
            return base.Channel.wsLogOutAsync(request);
        }

        public Task<wsLogOutResponse> wsLogOutAsync(string ID_Sesion)
        {
            wsLogOutRequest wsLogOutRequest = new wsLogOutRequest();
            wsLogOutRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsLogOutAsync(wsLogOutRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsCambiaPasswordResponse wsObritorSoap.wsCambiaPassword(wsCambiaPasswordRequest request)
        {
            return base.Channel.wsCambiaPassword(request);
        }

        public WS_CambiaPasswordResponse wsCambiaPassword(int K_Cliente, string OldPass, string NewPass, string ID_Sesion)
        {
            wsCambiaPasswordRequest wsCambiaPasswordRequest = new wsCambiaPasswordRequest();
            wsCambiaPasswordRequest.K_Cliente = K_Cliente;
            wsCambiaPasswordRequest.OldPass = OldPass;
            wsCambiaPasswordRequest.NewPass = NewPass;
            wsCambiaPasswordRequest.ID_Sesion = ID_Sesion;
            wsCambiaPasswordResponse retVal = ((wsObritorSoap)(this)).wsCambiaPassword(wsCambiaPasswordRequest);
            return retVal.WS_CambiaPassword;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsCambiaPasswordResponse> wsObritorSoap.wsCambiaPasswordAsync(wsCambiaPasswordRequest request)
        {
            return base.Channel.wsCambiaPasswordAsync(request);
        }

        public Task<wsCambiaPasswordResponse> wsCambiaPasswordAsync(int K_Cliente, string OldPass, string NewPass, string ID_Sesion)
        {
            wsCambiaPasswordRequest wsCambiaPasswordRequest = new wsCambiaPasswordRequest();
            wsCambiaPasswordRequest.K_Cliente = K_Cliente;
            wsCambiaPasswordRequest.OldPass = OldPass;
            wsCambiaPasswordRequest.NewPass = NewPass;
            wsCambiaPasswordRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsCambiaPasswordAsync(wsCambiaPasswordRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsRastreoGuiaResponse wsObritorSoap.wsRastreoGuia(wsRastreoGuiaRequest request)
        {
            return base.Channel.wsRastreoGuia(request);
        }

        public WS_RastreoResponse wsRastreoGuia(string K_Oficina, string K_Guia, string Referencia_Externa, string ID_Sesion)
        {
            wsRastreoGuiaRequest wsRastreoGuiaRequest = new wsRastreoGuiaRequest();
            wsRastreoGuiaRequest.K_Oficina = K_Oficina;
            wsRastreoGuiaRequest.K_Guia = K_Guia;
            wsRastreoGuiaRequest.Referencia_Externa = Referencia_Externa;
            wsRastreoGuiaRequest.ID_Sesion = ID_Sesion;
            wsRastreoGuiaResponse retVal = ((wsObritorSoap)(this)).wsRastreoGuia(wsRastreoGuiaRequest);
            return retVal.WS_RastreoResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsRastreoGuiaResponse> wsObritorSoap.wsRastreoGuiaAsync(wsRastreoGuiaRequest request)
        {
            return base.Channel.wsRastreoGuiaAsync(request);
        }

        public Task<wsRastreoGuiaResponse> wsRastreoGuiaAsync(string K_Oficina, string K_Guia, string Referencia_Externa, string ID_Sesion)
        {
            wsRastreoGuiaRequest wsRastreoGuiaRequest = new wsRastreoGuiaRequest();
            wsRastreoGuiaRequest.K_Oficina = K_Oficina;
            wsRastreoGuiaRequest.K_Guia = K_Guia;
            wsRastreoGuiaRequest.Referencia_Externa = Referencia_Externa;
            wsRastreoGuiaRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsRastreoGuiaAsync(wsRastreoGuiaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsObtieneGuiasxClienteResponse wsObritorSoap.wsObtieneGuiasxCliente(wsObtieneGuiasxClienteRequest request)
        {
            return base.Channel.wsObtieneGuiasxCliente(request);
        }

        public WS_ObtieneGuiasResponse wsObtieneGuiasxCliente(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneGuiasxClienteRequest wsObtieneGuiasxClienteRequest = new wsObtieneGuiasxClienteRequest();
            wsObtieneGuiasxClienteRequest.ID_Sesion = ID_Sesion;
            wsObtieneGuiasxClienteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneGuiasxClienteRequest.Fecha_Final = Fecha_Final;
            wsObtieneGuiasxClienteResponse retVal = ((wsObritorSoap)(this)).wsObtieneGuiasxCliente(wsObtieneGuiasxClienteRequest);
            return retVal.ObtieneGuiasResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsObtieneGuiasxClienteResponse> wsObritorSoap.wsObtieneGuiasxClienteAsync(wsObtieneGuiasxClienteRequest request)
        {
            return base.Channel.wsObtieneGuiasxClienteAsync(request);
        }

        public Task<wsObtieneGuiasxClienteResponse> wsObtieneGuiasxClienteAsync(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneGuiasxClienteRequest wsObtieneGuiasxClienteRequest = new wsObtieneGuiasxClienteRequest();
            wsObtieneGuiasxClienteRequest.ID_Sesion = ID_Sesion;
            wsObtieneGuiasxClienteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneGuiasxClienteRequest.Fecha_Final = Fecha_Final;
            return ((wsObritorSoap)(this)).wsObtieneGuiasxClienteAsync(wsObtieneGuiasxClienteRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsObtieneGuiasxRemitenteResponse wsObritorSoap.wsObtieneGuiasxRemitente(wsObtieneGuiasxRemitenteRequest request)
        {
            return base.Channel.wsObtieneGuiasxRemitente(request);
        }

        public WS_ObtieneGuiasRResponse wsObtieneGuiasxRemitente(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneGuiasxRemitenteRequest wsObtieneGuiasxRemitenteRequest = new wsObtieneGuiasxRemitenteRequest();
            wsObtieneGuiasxRemitenteRequest.ID_Sesion = ID_Sesion;
            wsObtieneGuiasxRemitenteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneGuiasxRemitenteRequest.Fecha_Final = Fecha_Final;
            wsObtieneGuiasxRemitenteResponse retVal = ((wsObritorSoap)(this)).wsObtieneGuiasxRemitente(wsObtieneGuiasxRemitenteRequest);
            return retVal.ObtieneGuiasRResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsObtieneGuiasxRemitenteResponse> wsObritorSoap.wsObtieneGuiasxRemitenteAsync(wsObtieneGuiasxRemitenteRequest request)
        {
            return base.Channel.wsObtieneGuiasxRemitenteAsync(request);
        }

        public Task<wsObtieneGuiasxRemitenteResponse> wsObtieneGuiasxRemitenteAsync(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneGuiasxRemitenteRequest wsObtieneGuiasxRemitenteRequest = new wsObtieneGuiasxRemitenteRequest();
            wsObtieneGuiasxRemitenteRequest.ID_Sesion = ID_Sesion;
            wsObtieneGuiasxRemitenteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneGuiasxRemitenteRequest.Fecha_Final = Fecha_Final;
            return ((wsObritorSoap)(this)).wsObtieneGuiasxRemitenteAsync(wsObtieneGuiasxRemitenteRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsObtieneRecoleccionxClienteResponse wsObritorSoap.wsObtieneRecoleccionxCliente(wsObtieneRecoleccionxClienteRequest request)
        {
            return base.Channel.wsObtieneRecoleccionxCliente(request);
        }

        public WS_ObtieneRecoleccionResponse wsObtieneRecoleccionxCliente(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneRecoleccionxClienteRequest wsObtieneRecoleccionxClienteRequest = new wsObtieneRecoleccionxClienteRequest();
            wsObtieneRecoleccionxClienteRequest.ID_Sesion = ID_Sesion;
            wsObtieneRecoleccionxClienteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneRecoleccionxClienteRequest.Fecha_Final = Fecha_Final;
            wsObtieneRecoleccionxClienteResponse retVal = ((wsObritorSoap)(this)).wsObtieneRecoleccionxCliente(wsObtieneRecoleccionxClienteRequest);
            return retVal.ObtieneRecoleccionResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsObtieneRecoleccionxClienteResponse> wsObritorSoap.wsObtieneRecoleccionxClienteAsync(wsObtieneRecoleccionxClienteRequest request)
        {
            return base.Channel.wsObtieneRecoleccionxClienteAsync(request);
        }

        public Task<wsObtieneRecoleccionxClienteResponse> wsObtieneRecoleccionxClienteAsync(string ID_Sesion, string Fecha_Inicial, string Fecha_Final)
        {
            wsObtieneRecoleccionxClienteRequest wsObtieneRecoleccionxClienteRequest = new wsObtieneRecoleccionxClienteRequest();
            wsObtieneRecoleccionxClienteRequest.ID_Sesion = ID_Sesion;
            wsObtieneRecoleccionxClienteRequest.Fecha_Inicial = Fecha_Inicial;
            wsObtieneRecoleccionxClienteRequest.Fecha_Final = Fecha_Final;
            return ((wsObritorSoap)(this)).wsObtieneRecoleccionxClienteAsync(wsObtieneRecoleccionxClienteRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsAcuseResponse wsObritorSoap.wsAcuse(wsAcuseRequest request)
        {
            return base.Channel.wsAcuse(request);
        }

        public WS_AcuseResponse wsAcuse(string K_Oficina, string K_Guia, string mail, string Referencia_Externa, string ID_Sesion)
        {
            wsAcuseRequest wsAcuseRequest = new wsAcuseRequest();
            wsAcuseRequest.K_Oficina = K_Oficina;
            wsAcuseRequest.K_Guia = K_Guia;
            wsAcuseRequest.mail = mail;
            wsAcuseRequest.Referencia_Externa = Referencia_Externa;
            wsAcuseRequest.ID_Sesion = ID_Sesion;
            wsAcuseResponse retVal = ((wsObritorSoap)(this)).wsAcuse(wsAcuseRequest);
            return retVal.AcuseResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsAcuseResponse> wsObritorSoap.wsAcuseAsync(wsAcuseRequest request)
        {
            return base.Channel.wsAcuseAsync(request);
        }

        public Task<wsAcuseResponse> wsAcuseAsync(string K_Oficina, string K_Guia, string mail, string Referencia_Externa, string ID_Sesion)
        {
            wsAcuseRequest wsAcuseRequest = new wsAcuseRequest();
            wsAcuseRequest.K_Oficina = K_Oficina;
            wsAcuseRequest.K_Guia = K_Guia;
            wsAcuseRequest.mail = mail;
            wsAcuseRequest.Referencia_Externa = Referencia_Externa;
            wsAcuseRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsAcuseAsync(wsAcuseRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsLiquidacionesResponse wsObritorSoap.wsLiquidaciones(wsLiquidacionesRequest request)
        {
            return base.Channel.wsLiquidaciones(request);
        }

        public WS_LiquidacionesResponse wsLiquidaciones(string K_Liquidacion, string K_Oficina, string F_Liquidacion, string CODE)
        {
            wsLiquidacionesRequest wsLiquidacionesRequest = new wsLiquidacionesRequest();
            wsLiquidacionesRequest.K_Liquidacion = K_Liquidacion;
            wsLiquidacionesRequest.K_Oficina = K_Oficina;
            wsLiquidacionesRequest.F_Liquidacion = F_Liquidacion;
            wsLiquidacionesRequest.CODE = CODE;
            wsLiquidacionesResponse retVal = ((wsObritorSoap)(this)).wsLiquidaciones(wsLiquidacionesRequest);
            return retVal.WS_LiquidacionesResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsLiquidacionesResponse> wsObritorSoap.wsLiquidacionesAsync(wsLiquidacionesRequest request)
        {
            return base.Channel.wsLiquidacionesAsync(request);
        }

        public Task<wsLiquidacionesResponse> wsLiquidacionesAsync(string K_Liquidacion, string K_Oficina, string F_Liquidacion, string CODE)
        {
            wsLiquidacionesRequest wsLiquidacionesRequest = new wsLiquidacionesRequest();
            wsLiquidacionesRequest.K_Liquidacion = K_Liquidacion;
            wsLiquidacionesRequest.K_Oficina = K_Oficina;
            wsLiquidacionesRequest.F_Liquidacion = F_Liquidacion;
            wsLiquidacionesRequest.CODE = CODE;
            return ((wsObritorSoap)(this)).wsLiquidacionesAsync(wsLiquidacionesRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsPosicionesLiquidacionResponse wsObritorSoap.wsPosicionesLiquidacion(wsPosicionesLiquidacionRequest request)
        {
            return base.Channel.wsPosicionesLiquidacion(request);
        }

        public WS_PosicionesLiqResponse wsPosicionesLiquidacion(string K_Liquidacion, string CODE)
        {
            wsPosicionesLiquidacionRequest wsPosicionesLiquidacionRequest = new wsPosicionesLiquidacionRequest();
            wsPosicionesLiquidacionRequest.K_Liquidacion = K_Liquidacion;
            wsPosicionesLiquidacionRequest.CODE = CODE;
            wsPosicionesLiquidacionResponse retVal = ((wsObritorSoap)(this)).wsPosicionesLiquidacion(wsPosicionesLiquidacionRequest);
            return retVal.WS_PosicionesLiqResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsPosicionesLiquidacionResponse> wsObritorSoap.wsPosicionesLiquidacionAsync(wsPosicionesLiquidacionRequest request)
        {
            return base.Channel.wsPosicionesLiquidacionAsync(request);
        }

        public Task<wsPosicionesLiquidacionResponse> wsPosicionesLiquidacionAsync(string K_Liquidacion, string CODE)
        {
            wsPosicionesLiquidacionRequest wsPosicionesLiquidacionRequest = new wsPosicionesLiquidacionRequest();
            wsPosicionesLiquidacionRequest.K_Liquidacion = K_Liquidacion;
            wsPosicionesLiquidacionRequest.CODE = CODE;
            return ((wsObritorSoap)(this)).wsPosicionesLiquidacionAsync(wsPosicionesLiquidacionRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsPosicionesLiquidacion_CompletaResponse wsObritorSoap.wsPosicionesLiquidacion_Completa(wsPosicionesLiquidacion_CompletaRequest request)
        {
            return base.Channel.wsPosicionesLiquidacion_Completa(request);
        }

        public WS_PosicionesLiqResponse wsPosicionesLiquidacion_Completa(string K_Liquidacion, string CODE)
        {
            wsPosicionesLiquidacion_CompletaRequest wsPosicionesLiquidacion_CompletaRequest = new wsPosicionesLiquidacion_CompletaRequest();
            wsPosicionesLiquidacion_CompletaRequest.K_Liquidacion = K_Liquidacion;
            wsPosicionesLiquidacion_CompletaRequest.CODE = CODE;
            wsPosicionesLiquidacion_CompletaResponse retVal = ((wsObritorSoap)(this)).wsPosicionesLiquidacion_Completa(wsPosicionesLiquidacion_CompletaRequest);
            return retVal.WS_PosicionesLiqResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsPosicionesLiquidacion_CompletaResponse> wsObritorSoap.wsPosicionesLiquidacion_CompletaAsync(wsPosicionesLiquidacion_CompletaRequest request)
        {
            return base.Channel.wsPosicionesLiquidacion_CompletaAsync(request);
        }

        public Task<wsPosicionesLiquidacion_CompletaResponse> wsPosicionesLiquidacion_CompletaAsync(string K_Liquidacion, string CODE)
        {
            wsPosicionesLiquidacion_CompletaRequest wsPosicionesLiquidacion_CompletaRequest = new wsPosicionesLiquidacion_CompletaRequest();
            wsPosicionesLiquidacion_CompletaRequest.K_Liquidacion = K_Liquidacion;
            wsPosicionesLiquidacion_CompletaRequest.CODE = CODE;
            return ((wsObritorSoap)(this)).wsPosicionesLiquidacion_CompletaAsync(wsPosicionesLiquidacion_CompletaRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsUltimasPosicionesResponse wsObritorSoap.wsUltimasPosiciones(wsUltimasPosicionesRequest request)
        {
            return base.Channel.wsUltimasPosiciones(request);
        }

        public WS_UltimasPosicionesResponse wsUltimasPosiciones(string K_Oficina, string CODE)
        {
            wsUltimasPosicionesRequest wsUltimasPosicionesRequest = new wsUltimasPosicionesRequest();
            wsUltimasPosicionesRequest.K_Oficina = K_Oficina;
            wsUltimasPosicionesRequest.CODE = CODE;
            wsUltimasPosicionesResponse retVal = ((wsObritorSoap)(this)).wsUltimasPosiciones(wsUltimasPosicionesRequest);
            return retVal.WS_UltimasPosicionesResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsUltimasPosicionesResponse> wsObritorSoap.wsUltimasPosicionesAsync(wsUltimasPosicionesRequest request)
        {
            return base.Channel.wsUltimasPosicionesAsync(request);
        }

        public Task<wsUltimasPosicionesResponse> wsUltimasPosicionesAsync(string K_Oficina, string CODE)
        {
            wsUltimasPosicionesRequest wsUltimasPosicionesRequest = new wsUltimasPosicionesRequest();
            wsUltimasPosicionesRequest.K_Oficina = K_Oficina;
            wsUltimasPosicionesRequest.CODE = CODE;
            return ((wsObritorSoap)(this)).wsUltimasPosicionesAsync(wsUltimasPosicionesRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsEntregasLiquidacionResponse wsObritorSoap.wsEntregasLiquidacion(wsEntregasLiquidacionRequest request)
        {
            return base.Channel.wsEntregasLiquidacion(request);
        }

        public WS_EntregasLiqResponse wsEntregasLiquidacion(string K_Liquidacion, string CODE)
        {
            wsEntregasLiquidacionRequest wsEntregasLiquidacionRequest = new wsEntregasLiquidacionRequest();
            wsEntregasLiquidacionRequest.K_Liquidacion = K_Liquidacion;
            wsEntregasLiquidacionRequest.CODE = CODE;
            wsEntregasLiquidacionResponse retVal = ((wsObritorSoap)(this)).wsEntregasLiquidacion(wsEntregasLiquidacionRequest);
            return retVal.WS_EntregasLiqResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsEntregasLiquidacionResponse> wsObritorSoap.wsEntregasLiquidacionAsync(wsEntregasLiquidacionRequest request)
        {
            return base.Channel.wsEntregasLiquidacionAsync(request);
        }

        public Task<wsEntregasLiquidacionResponse> wsEntregasLiquidacionAsync(string K_Liquidacion, string CODE)
        {
            wsEntregasLiquidacionRequest wsEntregasLiquidacionRequest = new wsEntregasLiquidacionRequest();
            wsEntregasLiquidacionRequest.K_Liquidacion = K_Liquidacion;
            wsEntregasLiquidacionRequest.CODE = CODE;
            return ((wsObritorSoap)(this)).wsEntregasLiquidacionAsync(wsEntregasLiquidacionRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsConsultaRegistrosResponse wsObritorSoap.wsConsultaRegistros(wsConsultaRegistrosRequest request)
        {
            return base.Channel.wsConsultaRegistros(request);
        }

        public WS_RegistroResponse wsConsultaRegistros(string ID_Sesion)
        {
            wsConsultaRegistrosRequest wsConsultaRegistrosRequest = new wsConsultaRegistrosRequest();
            wsConsultaRegistrosRequest.ID_Sesion = ID_Sesion;
            wsConsultaRegistrosResponse retVal = ((wsObritorSoap)(this)).wsConsultaRegistros(wsConsultaRegistrosRequest);
            return retVal.WS_RegistroResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsConsultaRegistrosResponse> wsObritorSoap.wsConsultaRegistrosAsync(wsConsultaRegistrosRequest request)
        {
            return base.Channel.wsConsultaRegistrosAsync(request);
        }

        public Task<wsConsultaRegistrosResponse> wsConsultaRegistrosAsync(string ID_Sesion)
        {
            wsConsultaRegistrosRequest wsConsultaRegistrosRequest = new wsConsultaRegistrosRequest();
            wsConsultaRegistrosRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsConsultaRegistrosAsync(wsConsultaRegistrosRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsCapturaRegistrosResponse wsObritorSoap.wsCapturaRegistros(wsCapturaRegistrosRequest request)
        {
            return base.Channel.wsCapturaRegistros(request);
        }

        public WS_CapRegistroResponse wsCapturaRegistros(string Cadena_Registros, string ID_Sesion)
        {
            wsCapturaRegistrosRequest wsCapturaRegistrosRequest = new wsCapturaRegistrosRequest();
            wsCapturaRegistrosRequest.Cadena_Registros = Cadena_Registros;
            wsCapturaRegistrosRequest.ID_Sesion = ID_Sesion;
            wsCapturaRegistrosResponse retVal = ((wsObritorSoap)(this)).wsCapturaRegistros(wsCapturaRegistrosRequest);
            return retVal.WS_CapRegistroResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsCapturaRegistrosResponse> wsObritorSoap.wsCapturaRegistrosAsync(wsCapturaRegistrosRequest request)
        {
            return base.Channel.wsCapturaRegistrosAsync(request);
        }

        public Task<wsCapturaRegistrosResponse> wsCapturaRegistrosAsync(string Cadena_Registros, string ID_Sesion)
        {
            wsCapturaRegistrosRequest wsCapturaRegistrosRequest = new wsCapturaRegistrosRequest();
            wsCapturaRegistrosRequest.Cadena_Registros = Cadena_Registros;
            wsCapturaRegistrosRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsCapturaRegistrosAsync(wsCapturaRegistrosRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsLimpiaRegistrosResponse wsObritorSoap.wsLimpiaRegistros(wsLimpiaRegistrosRequest request)
        {
            return base.Channel.wsLimpiaRegistros(request);
        }

        public WS_LimpRegistroResponse wsLimpiaRegistros(string ID_Sesion)
        {
            wsLimpiaRegistrosRequest wsLimpiaRegistrosRequest = new wsLimpiaRegistrosRequest();
            wsLimpiaRegistrosRequest.ID_Sesion = ID_Sesion;
            wsLimpiaRegistrosResponse retVal = ((wsObritorSoap)(this)).wsLimpiaRegistros(wsLimpiaRegistrosRequest);
            return retVal.WS_LimpRegistroResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsLimpiaRegistrosResponse> wsObritorSoap.wsLimpiaRegistrosAsync(wsLimpiaRegistrosRequest request)
        {
            return base.Channel.wsLimpiaRegistrosAsync(request);
        }

        public Task<wsLimpiaRegistrosResponse> wsLimpiaRegistrosAsync(string ID_Sesion)
        {
            wsLimpiaRegistrosRequest wsLimpiaRegistrosRequest = new wsLimpiaRegistrosRequest();
            wsLimpiaRegistrosRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsLimpiaRegistrosAsync(wsLimpiaRegistrosRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsGeneraGRegistrosResponse wsObritorSoap.wsGeneraGRegistros(wsGeneraGRegistrosRequest request)
        {
            return base.Channel.wsGeneraGRegistros(request);
        }

        public WS_GeneraGResponse wsGeneraGRegistros(string ID_Sesion)
        {
            wsGeneraGRegistrosRequest wsGeneraGRegistrosRequest = new wsGeneraGRegistrosRequest();
            wsGeneraGRegistrosRequest.ID_Sesion = ID_Sesion;
            wsGeneraGRegistrosResponse retVal = ((wsObritorSoap)(this)).wsGeneraGRegistros(wsGeneraGRegistrosRequest);
            return retVal.WS_GeneraGResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsGeneraGRegistrosResponse> wsObritorSoap.wsGeneraGRegistrosAsync(wsGeneraGRegistrosRequest request)
        {
            return base.Channel.wsGeneraGRegistrosAsync(request);
        }

        public Task<wsGeneraGRegistrosResponse> wsGeneraGRegistrosAsync(string ID_Sesion)
        {
            wsGeneraGRegistrosRequest wsGeneraGRegistrosRequest = new wsGeneraGRegistrosRequest();
            wsGeneraGRegistrosRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsGeneraGRegistrosAsync(wsGeneraGRegistrosRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsConsultaRegistros_DetalladoResponse wsObritorSoap.wsConsultaRegistros_Detallado(wsConsultaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsConsultaRegistros_Detallado(request);
        }

        public WS_RegistroResponse wsConsultaRegistros_Detallado(string ID_Sesion)
        {
            wsConsultaRegistros_DetalladoRequest wsConsultaRegistros_DetalladoRequest = new wsConsultaRegistros_DetalladoRequest();
            wsConsultaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            wsConsultaRegistros_DetalladoResponse retVal = ((wsObritorSoap)(this)).wsConsultaRegistros_Detallado(wsConsultaRegistros_DetalladoRequest);
            return retVal.WS_RegistroResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsConsultaRegistros_DetalladoResponse> wsObritorSoap.wsConsultaRegistros_DetalladoAsync(wsConsultaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsConsultaRegistros_DetalladoAsync(request);
        }

        public Task<wsConsultaRegistros_DetalladoResponse> wsConsultaRegistros_DetalladoAsync(string ID_Sesion)
        {
            wsConsultaRegistros_DetalladoRequest wsConsultaRegistros_DetalladoRequest = new wsConsultaRegistros_DetalladoRequest();
            wsConsultaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsConsultaRegistros_DetalladoAsync(wsConsultaRegistros_DetalladoRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsCapturaRegistros_DetalladoResponse wsObritorSoap.wsCapturaRegistros_Detallado(wsCapturaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsCapturaRegistros_Detallado(request);
        }

        public WS_CapRegistroDetalladoResponse wsCapturaRegistros_Detallado(string Cadena_Registros, string ID_Sesion)
        {
            wsCapturaRegistros_DetalladoRequest wsCapturaRegistros_DetalladoRequest = new wsCapturaRegistros_DetalladoRequest();
            wsCapturaRegistros_DetalladoRequest.Cadena_Registros = Cadena_Registros;
            wsCapturaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            wsCapturaRegistros_DetalladoResponse retVal = ((wsObritorSoap)(this)).wsCapturaRegistros_Detallado(wsCapturaRegistros_DetalladoRequest);
            return retVal.WS_CapRegistroDetalladoResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsCapturaRegistros_DetalladoResponse> wsObritorSoap.wsCapturaRegistros_DetalladoAsync(wsCapturaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsCapturaRegistros_DetalladoAsync(request);
        }

        public Task<wsCapturaRegistros_DetalladoResponse> wsCapturaRegistros_DetalladoAsync(string Cadena_Registros, string ID_Sesion)
        {
            wsCapturaRegistros_DetalladoRequest wsCapturaRegistros_DetalladoRequest = new wsCapturaRegistros_DetalladoRequest();
            wsCapturaRegistros_DetalladoRequest.Cadena_Registros = Cadena_Registros;
            wsCapturaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsCapturaRegistros_DetalladoAsync(wsCapturaRegistros_DetalladoRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsLimpiaRegistros_DetalladoResponse wsObritorSoap.wsLimpiaRegistros_Detallado(wsLimpiaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsLimpiaRegistros_Detallado(request);
        }

        public WS_LimpRegistroDetalladoResponse wsLimpiaRegistros_Detallado(string ID_Sesion)
        {
            wsLimpiaRegistros_DetalladoRequest wsLimpiaRegistros_DetalladoRequest = new wsLimpiaRegistros_DetalladoRequest();
            wsLimpiaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            wsLimpiaRegistros_DetalladoResponse retVal = ((wsObritorSoap)(this)).wsLimpiaRegistros_Detallado(wsLimpiaRegistros_DetalladoRequest);
            return retVal.WS_LimpRegistroDetalladoResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsLimpiaRegistros_DetalladoResponse> wsObritorSoap.wsLimpiaRegistros_DetalladoAsync(wsLimpiaRegistros_DetalladoRequest request)
        {
            return base.Channel.wsLimpiaRegistros_DetalladoAsync(request);
        }

        public Task<wsLimpiaRegistros_DetalladoResponse> wsLimpiaRegistros_DetalladoAsync(string ID_Sesion)
        {
            wsLimpiaRegistros_DetalladoRequest wsLimpiaRegistros_DetalladoRequest = new wsLimpiaRegistros_DetalladoRequest();
            wsLimpiaRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsLimpiaRegistros_DetalladoAsync(wsLimpiaRegistros_DetalladoRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsGeneraGRegistros_DetalladoResponse wsObritorSoap.wsGeneraGRegistros_Detallado(wsGeneraGRegistros_DetalladoRequest request)
        {
            return base.Channel.wsGeneraGRegistros_Detallado(request);
        }

        public WS_GeneraGDetalladoResponse wsGeneraGRegistros_Detallado(string ID_Sesion)
        {
            wsGeneraGRegistros_DetalladoRequest wsGeneraGRegistros_DetalladoRequest = new wsGeneraGRegistros_DetalladoRequest();
            wsGeneraGRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            wsGeneraGRegistros_DetalladoResponse retVal = ((wsObritorSoap)(this)).wsGeneraGRegistros_Detallado(wsGeneraGRegistros_DetalladoRequest);
            return retVal.WS_GeneraGDetalladoResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsGeneraGRegistros_DetalladoResponse> wsObritorSoap.wsGeneraGRegistros_DetalladoAsync(wsGeneraGRegistros_DetalladoRequest request)
        {
            return base.Channel.wsGeneraGRegistros_DetalladoAsync(request);
        }

        public Task<wsGeneraGRegistros_DetalladoResponse> wsGeneraGRegistros_DetalladoAsync(string ID_Sesion)
        {
            wsGeneraGRegistros_DetalladoRequest wsGeneraGRegistros_DetalladoRequest = new wsGeneraGRegistros_DetalladoRequest();
            wsGeneraGRegistros_DetalladoRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsGeneraGRegistros_DetalladoAsync(wsGeneraGRegistros_DetalladoRequest);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        wsGetPegoteResponse wsObritorSoap.wsGetPegote(wsGetPegoteRequest request)
        {
            return base.Channel.wsGetPegote(request);
        }

        public WS_PegoteResponse wsGetPegote(string K_Oficina, string K_Guia, string Referencia, string ID_Sesion)
        {
            wsGetPegoteRequest wsGetPegoteRequest = new wsGetPegoteRequest();
            wsGetPegoteRequest.K_Oficina = K_Oficina;
            wsGetPegoteRequest.K_Guia = K_Guia;
            wsGetPegoteRequest.Referencia = Referencia;
            wsGetPegoteRequest.ID_Sesion = ID_Sesion;
            wsGetPegoteResponse retVal = ((wsObritorSoap)(this)).wsGetPegote(wsGetPegoteRequest);
            return retVal.PegoteResponse;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        Task<wsGetPegoteResponse> wsObritorSoap.wsGetPegoteAsync(wsGetPegoteRequest request)
        {
            return base.Channel.wsGetPegoteAsync(request);
        }

        public Task<wsGetPegoteResponse> wsGetPegoteAsync(string K_Oficina, string K_Guia, string Referencia, string ID_Sesion)
        {
            wsGetPegoteRequest wsGetPegoteRequest = new wsGetPegoteRequest();
            wsGetPegoteRequest.K_Oficina = K_Oficina;
            wsGetPegoteRequest.K_Guia = K_Guia;
            wsGetPegoteRequest.Referencia = Referencia;
            wsGetPegoteRequest.ID_Sesion = ID_Sesion;
            return ((wsObritorSoap)(this)).wsGetPegoteAsync(wsGetPegoteRequest);
        }
    }
}
