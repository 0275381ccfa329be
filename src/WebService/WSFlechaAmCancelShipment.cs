using DrariLix.Models;

namespace DrariLix.WebService
{
    /// <summary>
    /// Cancellation of a Flecha Amarilla guide. The code names no Flecha Amarilla web service (the
    /// guide number is captured by hand, see WSFlechaAmarillaNewShipment), so nothing is sent to
    /// the carrier: the guide is released here and must be cancelled at the carrier's counter.
    /// </summary>
    public class WSFlechaAmCancelShipment
    {
        public OperationResult CancelShipment(string trackingNumber)
        {
            OperationResult result = new OperationResult();
            result.IsSuccessful = !string.IsNullOrWhiteSpace(trackingNumber);
            result.Message = result.IsSuccessful
                ? string.Format("La guía {0} de Flecha Amarilla debe cancelarse en la ventanilla del transportista.", trackingNumber)
                : "No se indicó el número de guía.";
            return result;
        }
    }
}
