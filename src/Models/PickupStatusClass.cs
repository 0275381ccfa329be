/*
 * Translates pickup status codes between integers and the upper-case Spanish labels shown to
 * users, in both directions.
 */
namespace DrariLix.Models
{
    public class PickupStatusClass
    {
        public static string GetEstatusRecoleccionById(int estatus)
        {

            // The cast accepts any integer. A value with no named PickupStatus member reaches the
            // default branch, where ToString gives the number itself as text.
            PickupStatus match = (PickupStatus)estatus;

            switch (match)
            {
                case PickupStatus.PENDIENTE:
                    return "PENDIENTE";
                case PickupStatus.RECOLECTADO:
                    return "RECOLECTADO";
                case PickupStatus.CANCELADO:
                    return "CANCELADO";
                case PickupStatus.EXCEPCION_OTRA:
                    return "EXCEPCIÓN";
                case PickupStatus.EN_RUTA:
                    return "EN RUTA";
                default:
                    return match.ToString(); // Usamos el enum directamente para reducir redundancia
            }
        }

        public static int GetIdByEstatusRecoleccion(string estatus)
        {
            // Matching is exact and case-sensitive: "EN RUTA" gives 8, while "en ruta", an unknown
            // label or null all give 1, the same as "PENDIENTE".
            switch (estatus)
            {
                case "PENDIENTE":
                    return 1;
                case "RECOLECTADO":
                    return 2;
                case "CANCELADO":
                    return 3;
                case "EXCEPCIÓN":
                    return 4;
                case "EN RUTA":
                    return 8;
                default:
                    return 1;
            }
        }
    }
}
