using System.Collections.Generic;

namespace DrariLix.WebService.Estafeta.RestResponse
{
    /*****************************************************
     * 
     * 
     * JSON de respuesta de Estafeta al generar guías
     * 
     * 
     * *****************************************************/
    public class EstafetaLabelResponse
    {
        /// <summary>
        /// Base64 text of the PDF with every label. Null when the service made no label; the
        /// reason is then in labelPetitionResult.result.description.
        /// </summary>
        public string data { get; set; }
        public EstafetaLabelResponse.LabelPetitionResult labelPetitionResult { get; set; }

        public class Element
        {
            public string wayBill { get; set; }
        }

        public class LabelPetitionResult
        {
            public EstafetaLabelResponse.Result result { get; set; }
            /// <summary>
            /// One element per label, in the order of the packages.
            /// </summary>
            public List<EstafetaLabelResponse.Element> elements { get; set; }
        }

        public class Result
        {
            public string description { get; set; }
        }
    }
}
