namespace DrariLix.RedpackWS {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="obtieneCatalogoTipoEnvioCorreo", WrapperNamespace="http://ws.redpack.com", IsWrapped=true)]
    public partial class obtieneCatalogoTipoEnvioCorreoRequest {
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PIN;
        
        [MessageBodyMemberAttribute(Namespace="http://ws.redpack.com", Order=1)]
        public int idUsuario;
        
        public obtieneCatalogoTipoEnvioCorreoRequest() {
        }
        
        public obtieneCatalogoTipoEnvioCorreoRequest(string PIN, int idUsuario) {
            this.PIN = PIN;
            this.idUsuario = idUsuario;
        }
    }
}
