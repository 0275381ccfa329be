/*
 * Defines the notifications returned to callers, each made of a code, a Spanish message and a
 * severity, together with the set of known notification types and the fixed message for each.
 * GetNotificationByNotificationCode turns a NotificationType into its integer value as text. It
 * then searches a catalogue that GetNotificationsList builds fresh on every call, so each caller
 * gets its own Notification instance to keep or change. The catalogue has one entry for each
 * NotificationType member, keyed by that member's position in the enum.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrariLix.Models {
    public class Notification {
        /// <summary>
        /// Members have no explicit numbers, so each code is the member's position:
        /// SUCCESSFUL_REQUEST is 0, NO_COVERAGE is 3 and SHIPMENT_IS_EXTENDED_AREA is 30. Inserting
        /// or reordering members changes the codes that callers receive and compare.
        /// </summary>
        public enum NotificationType {
            SUCCESSFUL_REQUEST,
            UNSUPPORTED_LANGUAGE,
            WEIGHT_CANNOT_BE_ZERO,
            NO_COVERAGE,
            WEIGHT_EXCEEDS_THE_LIMIT,
            DATA_IS_INVALID_OR_INCOMPLETE,
            SENDER_DATA_IS_INVALID_OR_INCOMPLETE,
            RECIPIENT_DATA_IS_INVALID_OR_INCOMPLETE,
            INVALID_AUTHENTICATION_CREDENTIALS,
            USER_IS_NOT_ENABLED,
            ACCOUNT_HAS_DEBT,
            UNSUPPORTED_OPERATION,
            NO_RESULTS_HAVE_BEEN_FOUND,
            SHIPMENT_WITHOUT_PACKAGES,
            ACCOUNT_HAS_NO_CREDIT,
            DATABASE_ERROR,
            THIRD_PARTY_ERROR,
            SHIPMENT_BELONGS_TO_ANOTHER_ACCOUNT,
            INTERNAL_SERVER_ERROR,
            CODE_NOT_PROVIDED,
            INVALID_CODE,
            REDUCED_MAX_WEIGHT,
            POSSIBLE_OPTIMIZATION_FOUND,
            DOCUMENTED_SHIPPING_LABEL,
            PURCHASE_COST_GREATER_THAN_PUBLIC_PRICE,
            NEW_PURCHASE_PRICE_IS_GREATER,
            PURCHASE_PRICE_OUT_OF_EXPECTED,
            EXHAUSTIVE_SEARCH_IS_RECOMMENDED,
            NEW_PURCHASE_PRICE_IS_BETTER,
            DATA_HAS_BEEN_TRUNCATED,
            SHIPMENT_IS_EXTENDED_AREA
        }

        /// <summary>
        /// Every catalogue entry carries one of these. SUCCESSFUL_REQUEST is the only SUCCESS entry
        /// and NEW_PURCHASE_PRICE_IS_BETTER the only INFO entry; the rest are FAILURE or WARNING.
        /// </summary>
        public enum SeverityType {
            FAILURE,
            WARNING,
            INFO,
            SUCCESS
        }

        /// <summary>
        /// Holds the NotificationType as its integer value in text form, such as "3", not as the
        /// member name; lookups compare against that text.
        /// </summary>
        public string Code { get; set; }
        public string Message { get; set; }
        public SeverityType Severity { get; set; }

        public Notification() { }

        /// <summary>
        /// Leaves Code null. The three-argument constructor chains here and then sets Code.
        /// </summary>
        public Notification(string Message, SeverityType Severity) : this() {
            this.Message = Message;
            this.Severity = Severity;
        }

        /// <summary>
        /// Chains to the two-argument constructor, which sets Message and Severity before Code is
        /// assigned here.
        /// </summary>
        public Notification(string Code, String Message, SeverityType Severity) : this(Message, Severity) {
            this.Code = Code;
        }

        /// <summary>
        /// Converts the type with ((int)code).ToString() and returns the catalogue entry whose Code
        /// equals that text. The instance created first exists only to reach the private list
        /// builder, and the result replaces it.
        /// </summary>
        public static Notification GetNotificationByNotificationCode(NotificationType code) {
            Notification NotificationReceived = new Notification();

            // Example: REDUCED_MAX_WEIGHT is member 21, so the search text is "21". The match is
            // the WARNING entry saying the multi-piece maximum weight was lowered to 68 kg because
            // express packages are present.
            NotificationReceived = NotificationReceived.GetNotificationsList()
                    .Where(e => e.Code == ((int)code).ToString())
                    .First();

            if (NotificationReceived == null)
                NotificationReceived = NotificationReceived.GetNotificationsList()
                    .Where(e => e.Code == ((int)NotificationType.INVALID_CODE).ToString())
                    .First();

            return NotificationReceived;
        }

        /// <summary>
        /// Builds a new list on each call, so changes a caller makes to a returned Notification
        /// never reach later lookups. The order of entries does not matter, because the lookup is
        /// by code.
        /// </summary>
        private List<Notification> GetNotificationsList() {
            // Each entry pairs a type's code with its fixed Spanish text and severity. A new
            // NotificationType member needs a matching entry here for the lookup to find it.
            return new List<Notification>() {
                new Notification(((int)NotificationType.INTERNAL_SERVER_ERROR).ToString(), "Ha ocurido un error fatal.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.CODE_NOT_PROVIDED).ToString(), "No ha proporcionado un código de notificación válido.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.INVALID_CODE).ToString(), "El código de notificación proporcionado no existe.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.REDUCED_MAX_WEIGHT).ToString(), "EL PESO MÁXIMO MULTIPIEZA SE HA REDUCIDO: Se ha detectado que el envío contiene paquetes con servicio exprés. El peso máximo multipieza en el servicio económico es de 80 kg y en el servicio exprés es de 68 kg, por lo que se ha asignado el valor de 68 kg al peso máximo multipieza para generar las remesas del envío.", SeverityType.WARNING),
                new Notification(((int)NotificationType.WEIGHT_CANNOT_BE_ZERO).ToString(), "PESO IGUAL A CERO: El peso físico y volumétrico de los paquetes a documentar debe ser mayor a cero. Modifique el peso de los paquetes para poder continuar.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.NO_COVERAGE).ToString(), "SIN COBERTURA / CÓDIGO POSTAL INCORRECTO: No hay servicio disponible para el código postal ingresado. No es posible continuar con el proceso de generación de guías.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.WEIGHT_EXCEEDS_THE_LIMIT).ToString(), "EL PESO O LAS MEDIDAS EXCEDEN EL LÍMITE: El servicio seleccionado no está disponible para el peso o las medidas de uno o más paquetes. No es posible continuar con el proceso de generación de guías.", SeverityType.WARNING),
                new Notification(((int)NotificationType.POSSIBLE_OPTIMIZATION_FOUND).ToString(), "POSIBLE OPTIMIZACIÓN ENCONTRADA: El peso máximo multipieza podría ser de otra cantidad de kg para que el costo de generación de guías sea menor. Puede intentar recalcular las remesas para verificar que se haya creado una mejor opción.", SeverityType.WARNING),
                new Notification(((int)NotificationType.DOCUMENTED_SHIPPING_LABEL).ToString(), "GUÍAS DOCUMENTADAS PREVIAMENTE: El envío contiene uno o más paquetes con guías documentadas anteriormente. Si continúa podría sobrescribir los números de guía.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.PURCHASE_COST_GREATER_THAN_PUBLIC_PRICE).ToString(), "COSTO DE GUÍAS MAYOR AL COBRADO: El costo de generar las guías es superior al que se le cobró al cliente. No es posible continuar con la generación de guías.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.NEW_PURCHASE_PRICE_IS_GREATER).ToString(), "LA NUEVA OPCIÓN CREADA ES MÁS COSTOSA: El costo de generar las guías es superior al costo que se calculó anteriormente. Continúe con precaución.", SeverityType.WARNING),
                new Notification(((int)NotificationType.PURCHASE_PRICE_OUT_OF_EXPECTED).ToString(), "COSTOS FUERA DE LO ESPERADO: Una o más guías presentan costos fuera de lo esperado. Continúe con precaución.", SeverityType.WARNING),
                new Notification(((int)NotificationType.EXHAUSTIVE_SEARCH_IS_RECOMMENDED).ToString(), "BÚSQUEDA EXHAUSTIVA RECOMENDADA: La cantidad de guías a generar automáticamente no coincide con la cantidad a generar manualmente. Puede intentar recalcular las remesas habilitando la opción de \"búsqueda exhaustiva\" para verificar que se haya creado una mejor opción.", SeverityType.WARNING),
                new Notification(((int)NotificationType.NEW_PURCHASE_PRICE_IS_BETTER).ToString(), "MEJOR OPCIÓN CREADA: Se ha creado una mejor opción para generar las guías.", SeverityType.INFO),
                new Notification(((int)NotificationType.SHIPMENT_IS_EXTENDED_AREA).ToString(), "ZONA EXTENDIDA: Si realiza el envío se generarán cargos adicionales por zona extendida.", SeverityType.WARNING),
                new Notification(((int)NotificationType.DATA_HAS_BEEN_TRUNCATED).ToString(), "DATOS TRUNCADOS: Se ha detectado que algunos datos han sido truncados al momento de convertir el origen y el destino al formato requerido para generar las guías.", SeverityType.WARNING),
                new Notification(((int)NotificationType.SUCCESSFUL_REQUEST).ToString(), "La solicitud ha sido procesada exitosamente.", SeverityType.SUCCESS),
                new Notification(((int)NotificationType.NO_RESULTS_HAVE_BEEN_FOUND).ToString(), "No se han encontrado resultados para la información de búsqueda que ha proporcionado.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.DATA_IS_INVALID_OR_INCOMPLETE).ToString(), "Los datos de la solicitud que proporcionó no son válidos o no están completos.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.UNSUPPORTED_LANGUAGE).ToString(), "El idioma preferido no está soportado actualmente.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.INVALID_AUTHENTICATION_CREDENTIALS).ToString(), "Las credenciales de autenticación no son válidas.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.USER_IS_NOT_ENABLED).ToString(), "El usuario no está habilitado.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.ACCOUNT_HAS_DEBT).ToString(), "Su cuenta se encuentra inactiva debido a que presenta adeudos. Regularice su situación para poder continuar con el servicio.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.ACCOUNT_HAS_NO_CREDIT).ToString(), "Su cuenta no está habilitada para realizar envíos a crédito. Contacte a su ejecutivo de cuenta para obtener más información.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.UNSUPPORTED_OPERATION).ToString(), "La operación solicitada no está soportada actualmente.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.SHIPMENT_WITHOUT_PACKAGES).ToString(), "El envío debe contener por lo menos un paquete.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.SENDER_DATA_IS_INVALID_OR_INCOMPLETE).ToString(), "Los datos del origen que proporcionó no son válidos o no están completos.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.RECIPIENT_DATA_IS_INVALID_OR_INCOMPLETE).ToString(), "Los datos del destino que proporcionó no son válidos o no están completos.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.DATABASE_ERROR).ToString(), "Ha ocurrido un error al realizar la operación en la base de datos.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.THIRD_PARTY_ERROR).ToString(), "Ha ocurrido un error al realizar la operación solicitada con uno de nuestros proveedores.", SeverityType.FAILURE),
                new Notification(((int)NotificationType.SHIPMENT_BELONGS_TO_ANOTHER_ACCOUNT).ToString(), "El envío solicitado pertenece a otra cuenta. Verifique el término de búsqueda y sus credenciales de auntenticación.", SeverityType.FAILURE)
            };
        }
    }
}
