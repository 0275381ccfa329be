/*
 * Classes that a JSON reply from the Obritor tracking service is deserialized into. The reply
 * nests three levels deep: the root, then WsRastreoResponse, then WS_RastreoResponse.
 * WS_RastreoResponse holds a result string, one guide summary and a list of history entries. Each
 * constructor creates its nested objects, so a newly built instance never has a null nested
 * member.
 */
using System.Collections.Generic;

namespace DrariLix.WebService.Obritor.Response
{
    /// <summary>
    /// Root of the Obritor tracking reply; the nesting WsRastreoResponse, then
    /// WS_RastreoResponse, mirrors the service's JSON and must be kept to deserialize.
    /// </summary>
    public class ObritorTrackingResponse
    {
        public WsRastreoResponse WsRastreoResponse { get; set; }
    }

    /// <summary>
    /// Summary of one guide. Every value is kept as text, including codes and states.
    /// </summary>
    public class WS_Guia_Simple
    {
        public string K_Oficina_Origen { get; set; }
        public string K_Guia { get; set; }
        public string C_Oficina { get; set; }
        public string D_Tipo_Guia { get; set; }
        public string D_Tipo_Envio { get; set; }
        public string D_Tipo_Entrega { get; set; }
        public string Estado_de_la_Guia { get; set; }
    }

    /// <summary>
    /// One entry in a guide's history. F_Historia stays a string, so the code here never parses it
    /// as a date.
    /// </summary>
    public class WS_Historia_Guia
    {
        public string K_Estado_Guia { get; set; }
        public string D_Estado_Guia { get; set; }
        public string K_Oficina { get; set; }
        public string D_Oficina { get; set; }
        public string F_Historia { get; set; }
        public string K_Historia_Guia { get; set; }
    }

    public class WS_Historia
    {
        /// <summary>
        /// This property has the same name as its element type. The list holds the history entries
        /// in the order the reply gives them.
        /// </summary>
        public List<WS_Historia_Guia> WS_Historia_Guia { get; set; }
        public WS_Historia()
        {
            // Starts as an empty list, so callers can enumerate it without a null check when the
            // reply has no history.
            this.WS_Historia_Guia = new List<WS_Historia_Guia>();
        }
    }

    public class WS_RastreoResponse
    {
        /// <summary>
        /// The service's result kept as plain text. Nothing in these classes interprets it.
        /// </summary>
        public string result { get; set; }
        public WS_Guia_Simple WS_Guia_Simple { get; set; }
        public WS_Historia WS_Historia { get; set; }

        public WS_RastreoResponse()
        {
            // Both sections are created up front, so reading WS_Guia_Simple or WS_Historia on a
            // new instance does not throw.
            this.WS_Guia_Simple = new WS_Guia_Simple();
            this.WS_Historia = new WS_Historia();
        }
    }

    public class WsRastreoResponse
    {
        public WS_RastreoResponse WS_RastreoResponse { get; set; }
        public WsRastreoResponse()
        {
            this.WS_RastreoResponse = new WS_RastreoResponse();
        }
    }

}
