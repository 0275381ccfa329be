/*
 * Builds a shipping label request from a Shipment, posts it to the carrier's REST label endpoint,
 * and turns the base64 PDF in the reply into per-package tracking numbers and label files.
 * NewShipment is the entry point. It first sets the instance sender fields, then picks
 * CreateParcelShipment or CreateLTLShipment by the first package's service id, so those fields
 * must be set before either builder runs. Both builders cut addresses to a 30-character field
 * limit, add an insurance block when the declared total is positive, and call the endpoint with a
 * bearer token and API key from WSEstafetaToken. On success they write tracking data back into
 * shipment.Packages, merge the first package's label, save the packages through CtrlShipment and
 * CtrlLabel, and can display the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using DrariLix.Helpers;
using DrariLix.WebService.Estafeta.RestRequest;
using DrariLix.WebService.Estafeta.RestResponse;

namespace DrariLix.WebService
{
    /// <summary>
    /// Holds per-instance state. The sender fields written by NewShipment are read later by the
    /// builders, so a call's sender values stay in effect on this instance until the next
    /// NewShipment call.
    /// </summary>
    public class WSEstafetaCreateLabel
    {
        /// <summary>
        /// These sender defaults are instance fields, not constants, because NewShipment may
        /// overwrite them. NewShipment sets them back to these values when no override applies.
        /// </summary>
        string DEFAULT_SENDER_CORPORATE_NAME = "FENBEVEL TECHNOLOGIES";
        /// <summary>
        /// Sent as contactName in every sender contact block. In the parcel path it is also the
        /// text passed to the PDF text replacement, so whatever NewShipment stores here is the text
        /// replaced in the parcel PDF.
        /// </summary>
        string DEFAULT_SENDER_CONTACT_NAME = "FENBEVEL TECHNOLOGIES";
        /// <summary>
        /// Sent as the waybill content, the pallet generic content and the insurance content
        /// description in both request types.
        /// </summary>
        const string DEFAULT_CONTENT = "ENVIO";
        /// <summary>
        /// Sent as the sender cellPhone in every sender contact block of both request types.
        /// </summary>
        string DEFAULT_SENDER_PHONE = "5550100199";

        // Comportamiento de las guías de Estafeta
        string labelOutputFormat = "PDF TAMAÑO CARTA";

        // Límite de Campos de Direccion
        const int ESTAFETA_FIELDS_MAX_LENGTH = 30;

        /// <summary>
        /// Builds per-package label objects from PDF bytes, merges the collected labels into one
        /// file and displays it.
        /// </summary>
        UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        /// <summary>
        /// Supplies the bearer token and the apikey header value on every POST; both are fetched
        /// with the argument "label".
        /// </summary>
        WSEstafetaToken wsEstafetaToken = new WSEstafetaToken();
        /// <summary>
        /// Its UpdateInfoGuiasDetallePaquetes is the first of the two database writes made after a
        /// label is produced.
        /// </summary>
        CtrlShipment ctrlShipment = new CtrlShipment();
        /// <summary>
        /// Its InsertEtiquetasDeLaGuia is the second database write, and it runs only when the
        /// first one returns true.
        /// </summary>
        CtrlLabel ctrlLabel = new CtrlLabel();

        /// <summary>
        /// Returns the builder's Label, or a fresh empty Label when the first package's service id
        /// matches none of the three handled ids. It needs at least one package, because First()
        /// runs outside any try block and throws on an empty list. showLabel is passed through and
        /// decides whether the merged label is displayed.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label label = new Label();

            // Sender override rule: when the sum of DeclaredValue.Amount is above zero, or the
            // subaccount id is one of the two listed, the shipment's own sender company, contact
            // and phone go on the label; otherwise the fixed defaults are used. For example, two
            // packages declared at 0 and 500 sum to 500, so the real sender is printed for any
            // subaccount.
            if (shipment.Packages.Sum(p => p.DeclaredValue.Amount) > 0 || shipment.Subaccount.SubaccountId == 1225 || shipment.Subaccount.SubaccountId == 3335)
            {
                DEFAULT_SENDER_CORPORATE_NAME = shipment.Sender.Company;
                DEFAULT_SENDER_CONTACT_NAME = shipment.Sender.ContactName;
                DEFAULT_SENDER_PHONE = shipment.Sender.Phone1;
            }
            else
            {
                // Restoring the defaults is needed because the fields are instance state: without
                // this branch, the sender from an earlier call on the same instance would carry
                // over into this shipment.
                DEFAULT_SENDER_CORPORATE_NAME = "FENBEVEL TECHNOLOGIES";
                DEFAULT_SENDER_CONTACT_NAME = "FENBEVEL TECHNOLOGIES";
                DEFAULT_SENDER_PHONE = "5550100199";
            }

            // Routing looks only at the first package's service. The two parcel ids pass weight 1
            // and their own service type code to the parcel endpoint setting.
            if (shipment.Packages.First().Service.ServiceId == 13)
            {
                label = CreateParcelShipment(shipment, reference, showLabel, 1, "68", Properties.Settings.Default.EstafetaLabel_Url);
            }
            else if (shipment.Packages.First().Service.ServiceId == 10)
            {
                label = CreateParcelShipment(shipment, reference, showLabel, 1, "70", Properties.Settings.Default.EstafetaLabel_Url);
            }
            else if (shipment.Packages.First().Service.ServiceId == 29)
            {
                // Only this branch uses the LTL endpoint setting and a non-integer weight, which
                // the LTL builder sends without rounding.
                label = CreateLTLShipment(shipment, reference, showLabel, 999.99, "L0", Properties.Settings.Default.EstafetaLabelLTL_Url);
            }

            return label;
        }

        /// <summary>
        /// Builds and posts a parcel label request, then maps the reply onto shipment.Packages.
        /// defaultWeight is converted with Convert.ToInt32, which rounds half to even, so 1 stays 1
        /// while 2.5 would become 2.
        /// </summary>
        private Label CreateParcelShipment(Shipment shipment, string reference, bool showLabel, double defaultWeight, string serviceTypeId, string endpoint)
        {
            Label label = new Label();
            List<Label> labels = new List<Label>();
            // Set once a package's PDF has been decoded. It gates the merge and save steps below,
            // so a failed call leaves the returned Label carrying only a message.
            bool labelsCreated = false;

            try
            {
                // By default the two street lines are kept as entered. Only when StreetLine1 is
                // over 30 characters are both lines joined with a space and re-split by
                // StringHelper.SplitByLength at that length. The first piece becomes roadName and
                // the second, when present, settlementName. StreetLine2 alone is not
                // length-checked when StreetLine1 fits.
                var senderStreetLines = new string[] { shipment.Sender.StreetLine1, shipment.Sender.StreetLine2 };
                if (shipment.Sender.StreetLine1.Count() > ESTAFETA_FIELDS_MAX_LENGTH)
                {
                    senderStreetLines = StringHelper.SplitByLength(shipment.Sender.StreetLine1 + " " + shipment.Sender.StreetLine2, ESTAFETA_FIELDS_MAX_LENGTH);
                }

                // The recipient address follows the same splitting rule, and its pieces fill the
                // destination roadName and settlementName.
                var recipientStreetLines = new string[] { shipment.Recipient.StreetLine1, shipment.Recipient.StreetLine2 };
                if (shipment.Recipient.StreetLine1.Count() > ESTAFETA_FIELDS_MAX_LENGTH)
                {
                    recipientStreetLines = StringHelper.SplitByLength(shipment.Recipient.StreetLine1 + " " + shipment.Recipient.StreetLine2, ESTAFETA_FIELDS_MAX_LENGTH);
                }

                // The effective date is 30 days after the local current time, written as eight
                // digits in year, month, day order.
                string ConvertedDate = DateTime.Now.AddDays(30).ToString("yyyyMMdd");

                // Most values are fixed: all three dimensions are 1, parcelId is 4, currency is
                // MXN, the country fields are constant, and unused address parts are a single
                // space. Only the reference, service type, weight, label count, zip codes, names,
                // phones, street pieces, county and state come from the inputs.
                EstafetaLabelRequest oShipmentRequest = new EstafetaLabelRequest()
                {
                    identification = new EstafetaLabelRequest.Identification()
                    {
                        customerNumber = "<CUSTOMER_NUMBER>",
                        suscriberId = "UO",
                    },
                    systemInformation = new EstafetaLabelRequest.SystemInformation()
                    {
                        id = "AP01",
                        name = "AP01",
                        version = "1.10.20",
                    },
                    labelDefinition = new EstafetaLabelRequest.LabelDefinition()
                    {
                        wayBillDocument = new EstafetaLabelRequest.WayBillDocument()
                        {
                            content = DEFAULT_CONTENT,
                            referenceNumber = reference,
                            pallet = new EstafetaLabelRequest.Pallet()
                            {
                                merchandise = "NATIONAL",
                                genericContent = DEFAULT_CONTENT,
                                type = "1"
                            }
                        },
                        itemDescription = new EstafetaLabelRequest.ItemDescription()
                        {
                            parcelId = 4,
                            weight = Convert.ToInt32(defaultWeight),
                            height = 1,
                            length = 1,
                            width = 1,
                            merchandises = new EstafetaLabelRequest.Merchandises()
                            {
                                merchandise = new List<EstafetaLabelRequest.Merchandise>()
                                {
                                    new EstafetaLabelRequest.Merchandise()
                                    {
                                        // The declared total across all packages is sent in string
                                        // form in the single merchandise entry. For example,
                                        // amounts 100 and 250 sum to 350.
                                        merchandiseValue = shipment.Packages.Sum(p => p.DeclaredValue.Amount).ToString(),
                                        currency = "MXN",
                                        productServiceCode = "20121445",
                                        merchandiseQuantity = "1.0",
                                        measurementUnitCode = "H87",
                                        IsInternational = false,
                                        IsImport = false,
                                        IsHazardousMaterial = false,
                                        petition = "21 17 1613 9000001"
                                    },
                                }
                            }
                        },
                        serviceConfiguration = new EstafetaLabelRequest.ServiceConfiguration()
                        {
                            quantityOfLabels = shipment.Packages.Count.ToString(),
                            serviceTypeId = serviceTypeId,
                            salesOrganization = "781",
                            effectiveDate = ConvertedDate,
                            originZipCodeForRouting = shipment.Sender.ZipCode,
                            isInsurance = shipment.Packages.Sum(p => p.DeclaredValue.Amount) > 0 ? true : false,
                            isReturnDocument = false
                        },
                        location = new EstafetaLabelRequest.Location()
                        {
                            origin = new EstafetaLabelRequest.Origin
                            {
                                contact = new EstafetaLabelRequest.Contact()
                                {
                                    corporateName = DEFAULT_SENDER_CORPORATE_NAME,
                                    contactName = DEFAULT_SENDER_CONTACT_NAME,
                                    cellPhone = DEFAULT_SENDER_PHONE
                                },
                                address = new EstafetaLabelRequest.Address()
                                {
                                    bUsedCode = false,
                                    roadTypeAbbName = "C",
                                    roadName = senderStreetLines[0],
                                    townshipName = shipment.Sender.County,
                                    settlementTypeAbbName = "Col",
                                    settlementName = senderStreetLines.Count() > 1 ? senderStreetLines[1] : senderStreetLines[0],
                                    stateAbbName = StringHelper.SplitByLength(shipment.Sender.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                    zipCode = shipment.Sender.ZipCode,
                                    countryCode = "000",
                                    countryName = "MEX",
                                    addressReference = " ",
                                    betweenRoadName1 = " ",
                                    betweenRoadName2 = " ",
                                    externalNum = " ",
                                    indoorInformation = " ",
                                    nave = " ",
                                    platform = " ",
                                }
                            },
                            destination = new EstafetaLabelRequest.Destination()
                            {
                                isDeliveryToPUDO = false,
                                deliveryPUDOCode = "567",
                                homeAddress = new EstafetaLabelRequest.HomeAddress()
                                {
                                    contact = new EstafetaLabelRequest.Contact()
                                    {
                                        corporateName = shipment.Recipient.Company == "" ? StringHelper.SplitByLength(shipment.Recipient.ContactName, ESTAFETA_FIELDS_MAX_LENGTH)[0] : shipment.Recipient.Company,
                                        contactName = StringHelper.SplitByLength(shipment.Recipient.ContactName, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                        cellPhone = shipment.Recipient.Phone1
                                    },
                                    address = new EstafetaLabelRequest.Address()
                                    {
                                        bUsedCode = false,
                                        roadTypeAbbName = "C",
                                        roadName = recipientStreetLines[0],
                                        townshipName = shipment.Recipient.County,
                                        settlementTypeAbbName = "Col",
                                        settlementName = recipientStreetLines.Count() > 1 ? recipientStreetLines[1] : recipientStreetLines[0],
                                        stateAbbName = StringHelper.SplitByLength(shipment.Recipient.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                        zipCode = shipment.Recipient.ZipCode,
                                        countryCode = "000",
                                        countryName = "MEX",
                                        addressReference = " ",
                                        betweenRoadName1 = " ",
                                        betweenRoadName2 = " ",
                                        externalNum = " ",
                                        indoorInformation = " ",
                                        nave = " ",
                                        platform = " ",
                                    }
                                }
                            }
                        }
                    }
                };

                if (oShipmentRequest.labelDefinition.serviceConfiguration.isInsurance)
                {
                    oShipmentRequest.labelDefinition.serviceConfiguration.insurance = new EstafetaLabelRequest.Insurance()
                    {
                        contentDescription = DEFAULT_CONTENT,
                        declaredValue = Convert.ToDouble(shipment.Packages.Sum(p => p.DeclaredValue.Amount) / shipment.Packages.Count()) + 0.1
                    };
                }

                WSRest wSRest = new WSRest();
                // Posts the request with a bearer token and an apikey header, both fetched for
                // "label". The query string differs from the LTL call only in outputType.
                // result.Key carries the call's success flag and message, and result.Value the
                // parsed reply.
                var result = wSRest.POST<EstafetaLabelResponse, EstafetaLabelRequest, object>(endpoint, "outputType=FILE_PDF_SC&outputGroup=REQUEST&responseMode=SYNC_INLINE&printingTemplate=NORMAL_TIPO7_ZEBRAORI", oShipmentRequest, true, "Bearer", wsEstafetaToken.GetEstafetaToken("label"), true, new Dictionary<string, string> { { "apikey", wsEstafetaToken.GetEstafetaApiKey("label") } }, false);

                if (result.Key.IsSuccessful)
                {
                    // Runs once per package against the same reply. Package i takes the i-th
                    // waybill from labelPetitionResult.elements. If elements has fewer entries
                    // than there are packages, ElementAt throws and the catch block returns that
                    // message.
                    for (int i = 0; i < shipment.Packages.Count; i++)
                    {
                        // A successful call with no data payload is treated as a failed label. The
                        // reply's result description is used as the message when present;
                        // otherwise a fixed Spanish message is used. Returning here skips the
                        // merge and database steps entirely.
                        if (result.Value == null || result.Value.data == null)
                        {
                            label.IsSuccessful = false;
                            if (result.Value != null && result.Value.labelPetitionResult != null && result.Value.labelPetitionResult.result != null)
                            {
                                label.Message = result.Value.labelPetitionResult.result.description;
                            }
                            else
                            {
                                label.Message = "El servicio web no regresó el archivo de la guía. Verifique la disponibilidad de guías en Comando.";
                            }

                            return label;
                        }

                        // data holds the PDF as base64. Malformed text makes FromBase64String
                        // throw a FormatException, which the catch block reports as the label
                        // message.
                        byte[] _rawByte = Convert.FromBase64String(result.Value.data);
                        // The PDF is passed through PdfHelper.ReplaceTextOfPdf with the current
                        // sender contact name and an empty replacement before any label object is
                        // built from it; the LTL path has no such step.
                        _rawByte = PdfHelper.ReplaceTextOfPdf(_rawByte, DEFAULT_SENDER_CONTACT_NAME, "");
                        labelsCreated = true;

                        // Asignación de número de Tracking e Imagen de guía a cada paquete
                        shipment.Packages[i].TrackingNumber = result.Value.labelPetitionResult.elements.ElementAt(i).wayBill;
                        // Each package gets its own label object, built from the same decoded
                        // bytes plus its own tracking number and the shipment id.
                        shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(
                            shipment.Packages[i].TrackingNumber, _rawByte, true, shipment.ShipmentId, labelOutputFormat);

                        // Only the first package's label is collected, so the merge below works on
                        // a single label.
                        if (i == 0)
                        {
                            labels.Add(shipment.Packages[i].Label);
                        }
                    }
                }
                else
                {
                    // On a failed call only the message is copied. IsSuccessful keeps its default
                    // and labelsCreated stays false, so nothing is saved or shown.
                    label.Message = result.Key.Message;
                }

                if (labelsCreated && labels.Count > 0)
                {
                    // The merged label takes its tracking number and shipment id from the first
                    // collected label. It is flagged as the main merged file and replaces package
                    // 0's own label.
                    label = utilShipmentLabel.ObtenerEtiquetaCombinada(labels, labels[0].TrackingNumber, labels[0].ShipmentId, labelOutputFormat);
                    label.IsMainMergedFile = true;
                    shipment.Packages[0].Label = label; // Asginación de la imagen de guia combinada para el primer paquete. Este paquete es que el se almacenará en base de datos
                    // The || short-circuits, so InsertEtiquetasDeLaGuia runs only if the package
                    // update returns true. If either write fails, a database message is set, but
                    // IsSuccessful is still set to true below. Callers must check Message to
                    // notice a failed save.
                    if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_ESTAFETA) ||
                        !ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages))
                    {
                        label.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    }

                    // Displays the merged file through utilShipmentLabel only when the caller
                    // passed showLabel as true.
                    if (labelsCreated && label != null && showLabel)
                    {
                        utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_ESTAFETA);
                    };

                    label.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, posting, decoding or saving ends here. The returned
                // Label carries the exception message with IsSuccessful false. Packages already
                // updated before the throw keep their new tracking numbers and labels.
                label.IsSuccessful = false;
                label.Message = ex.Message;
            }

            return label;
        }

        /// <summary>
        /// Builds and posts the LTL form of the request. The three sender-derived location blocks
        /// are DRAAlternative, notified residence and origin. Dimensions are fixed at 100, and the
        /// weight passed in (999.99 from NewShipment) is sent unrounded as both the item weight and
        /// the total gross weight. Reply handling follows the parcel path, except that the decoded
        /// PDF goes on without the text replacement step.
        /// </summary>
        private Label CreateLTLShipment(Shipment shipment, string reference, bool showLabel, double defaultWeight, string serviceTypeId, string endpoint)
        {
            Label label = new Label();
            List<Label> labels = new List<Label>();
            bool labelsCreated = false;

            try
            {
                // Uses the same 30-character street splitting as the parcel path.
                // senderStreetLines feeds all three sender address blocks.
                var senderStreetLines = new string[] { shipment.Sender.StreetLine1, shipment.Sender.StreetLine2 };
                if (shipment.Sender.StreetLine1.Count() > ESTAFETA_FIELDS_MAX_LENGTH)
                {
                    senderStreetLines = StringHelper.SplitByLength(shipment.Sender.StreetLine1 + " " + shipment.Sender.StreetLine2, ESTAFETA_FIELDS_MAX_LENGTH);
                }

                var recipientStreetLines = new string[] { shipment.Recipient.StreetLine1, shipment.Recipient.StreetLine2 };
                if (shipment.Recipient.StreetLine1.Count() > ESTAFETA_FIELDS_MAX_LENGTH)
                {
                    recipientStreetLines = StringHelper.SplitByLength(shipment.Recipient.StreetLine1 + " " + shipment.Recipient.StreetLine2, ESTAFETA_FIELDS_MAX_LENGTH);
                }

                // Uses the same effective date, 30 days ahead, as the parcel request.
                string ConvertedDate = DateTime.Now.AddDays(30).ToString("yyyyMMdd");

                // Unlike the parcel request, quantityOfLabels is an int and merchandiseQuantity is
                // a number. The waybill also carries fixed cost center and additional info values,
                // with null customer and group shipment ids. The recipient phone is sent as
                // telephone, with its spaces removed.
                EstafetaLabelLTLRequest oShipmentRequest = new EstafetaLabelLTLRequest()
                {
                    identification = new EstafetaLabelLTLRequest.Identification()
                    {
                        customerNumber = "<CUSTOMER_NUMBER>",
                        suscriberId = "UO",
                    },
                    systemInformation = new EstafetaLabelLTLRequest.SystemInformation()
                    {
                        id = "AP01",
                        name = "AP01",
                        version = "1.10.20",
                    },
                    labelDefinition = new EstafetaLabelLTLRequest.LabelDefinition()
                    {
                        wayBillDocument = new EstafetaLabelLTLRequest.WayBillDocument()
                        {
                            aditionalInfo = "string",
                            content = DEFAULT_CONTENT,
                            costCenter = "SPMXA12345",
                            customerShipmentId = null,
                            referenceNumber = reference,
                            groupShipmentId = null,
                            pallet = new EstafetaLabelLTLRequest.Pallet()
                            {
                                merchandise = "NATIONAL",
                                genericContent = DEFAULT_CONTENT,
                                type = "SIMPLE"
                            }
                        },
                        itemDescription = new EstafetaLabelLTLRequest.ItemDescription()
                        {
                            parcelId = 5,
                            weight = defaultWeight,
                            height = 100,
                            length = 100,
                            width = 100,
                            merchandises = new EstafetaLabelLTLRequest.Merchandises()
                            {
                                totalGrossWeight = defaultWeight,
                                weightUnitCode = "XLU",
                                merchandise = new List<EstafetaLabelLTLRequest.Merchandise>()
                                {
                                    new EstafetaLabelLTLRequest.Merchandise()
                                    {
                                        // The total declared value plus 0.1 is sent as a double:
                                        // amounts 100 and 250 give 350.1. The parcel request sends
                                        // the bare total in string form instead.
                                        merchandiseValue = Convert.ToDouble(shipment.Packages.Sum(p => p.DeclaredValue.Amount)) + 0.1,
                                        currency = "MXN",
                                        productServiceCode = "20121445",
                                        merchandiseQuantity = 1.1,
                                        measurementUnitCode = "H87",
                                        isInternational = false,
                                        isImport = false,
                                        isHazardousMaterial = false,
                                        packagingCode = "4A"
                                    },
                                }
                            }
                        },
                        serviceConfiguration = new EstafetaLabelLTLRequest.ServiceConfiguration()
                        {
                            quantityOfLabels = shipment.Packages.Count,
                            serviceTypeId = serviceTypeId,
                            salesOrganization = "781",
                            effectiveDate = ConvertedDate,
                            originZipCodeForRouting = shipment.Sender.ZipCode,
                            isInsurance = shipment.Packages.Sum(p => p.DeclaredValue.Amount) > 0 ? true : false,
                            isReturnDocument = false
                        },
                        location = new EstafetaLabelLTLRequest.Location()
                        {
                            isDRAAlternative = false,
                            DRAAlternative = new EstafetaLabelLTLRequest.DRAAlternative()
                            {
                                contact = new EstafetaLabelLTLRequest.Contact()
                                {
                                    corporateName = DEFAULT_SENDER_CORPORATE_NAME,
                                    contactName = DEFAULT_SENDER_CONTACT_NAME,
                                    cellPhone = DEFAULT_SENDER_PHONE
                                },
                                address = new EstafetaLabelLTLRequest.Address()
                                {
                                    bUsedCode = false,
                                    roadTypeAbbName = "C",
                                    roadName = senderStreetLines[0],
                                    townshipName = shipment.Sender.County,
                                    settlementTypeAbbName = "Col",
                                    settlementName = senderStreetLines.Count() > 1 ? senderStreetLines[1] : senderStreetLines[0],
                                    stateAbbName = StringHelper.SplitByLength(shipment.Sender.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                    zipCode = shipment.Sender.ZipCode,
                                    countryCode = "000",
                                    countryName = "MEX",
                                    addressReference = " ",
                                    betweenRoadName1 = " ",
                                    betweenRoadName2 = " ",
                                    externalNum = " ",
                                    indoorInformation = " ",
                                    nave = " ",
                                    platform = " ",
                                }
                            },
                            notified = new EstafetaLabelLTLRequest.Notified()
                            {
                                notifiedTaxIdCode = "notifiedTaxCode",
                                notifiedTaxCountry = "MEX",
                                residence = new EstafetaLabelLTLRequest.Residence()
                                {
                                    contact = new EstafetaLabelLTLRequest.Contact()
                                    {
                                        corporateName = DEFAULT_SENDER_CORPORATE_NAME,
                                        contactName = DEFAULT_SENDER_CONTACT_NAME,
                                        cellPhone = DEFAULT_SENDER_PHONE
                                    },
                                    address = new EstafetaLabelLTLRequest.Address()
                                    {
                                        bUsedCode = false,
                                        roadTypeAbbName = "C",
                                        roadName = senderStreetLines[0],
                                        townshipName = shipment.Sender.County,
                                        settlementTypeAbbName = "Col",
                                        settlementName = senderStreetLines.Count() > 1 ? senderStreetLines[1] : senderStreetLines[0],
                                        stateAbbName = StringHelper.SplitByLength(shipment.Sender.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                        zipCode = shipment.Sender.ZipCode,
                                        countryCode = "000",
                                        countryName = "MEX",
                                        addressReference = " ",
                                        betweenRoadName1 = " ",
                                        betweenRoadName2 = " ",
                                        externalNum = " ",
                                        indoorInformation = " ",
                                        nave = " ",
                                        platform = " ",
                                    }
                                }
                            },
                            origin = new EstafetaLabelLTLRequest.Origin()
                            {
                                contact = new EstafetaLabelLTLRequest.Contact()
                                {
                                    corporateName = DEFAULT_SENDER_CORPORATE_NAME,
                                    contactName = DEFAULT_SENDER_CONTACT_NAME,
                                    cellPhone = DEFAULT_SENDER_PHONE
                                },
                                address = new EstafetaLabelLTLRequest.Address()
                                {
                                    bUsedCode = false,
                                    roadTypeAbbName = "C",
                                    roadName = senderStreetLines[0],
                                    townshipName = shipment.Sender.County,
                                    settlementTypeAbbName = "Col",
                                    settlementName = senderStreetLines.Count() > 1 ? senderStreetLines[1] : senderStreetLines[0],
                                    stateAbbName = StringHelper.SplitByLength(shipment.Sender.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                    zipCode = shipment.Sender.ZipCode,
                                    countryCode = "000",
                                    countryName = "MEX",
                                    addressReference = " ",
                                    betweenRoadName1 = " ",
                                    betweenRoadName2 = " ",
                                    externalNum = " ",
                                    indoorInformation = " ",
                                    nave = " ",
                                    platform = " ",
                                }
                            },
                            destination = new EstafetaLabelLTLRequest.Destination()
                            {
                                isDeliveryToPUDO = false,
                                deliveryPUDOCode = "567",
                                homeAddress = new EstafetaLabelLTLRequest.HomeAddress()
                                {
                                    contact = new EstafetaLabelLTLRequest.Contact()
                                    {
                                        corporateName = shipment.Recipient.Company == "" ? StringHelper.SplitByLength(shipment.Recipient.ContactName, ESTAFETA_FIELDS_MAX_LENGTH)[0] : shipment.Recipient.Company,
                                        contactName = StringHelper.SplitByLength(shipment.Recipient.ContactName, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                        telephone = shipment.Recipient.Phone1.Replace(" ", "")
                                    },
                                    address = new EstafetaLabelLTLRequest.Address()
                                    {
                                        bUsedCode = false,
                                        roadTypeAbbName = "C",
                                        roadName = recipientStreetLines[0],
                                        townshipName = shipment.Recipient.County,
                                        settlementTypeAbbName = "Col",
                                        settlementName = recipientStreetLines.Count() > 1 ? recipientStreetLines[1] : recipientStreetLines[0],
                                        stateAbbName = StringHelper.SplitByLength(shipment.Recipient.State, ESTAFETA_FIELDS_MAX_LENGTH)[0],
                                        zipCode = shipment.Recipient.ZipCode,
                                        countryCode = "000",
                                        countryName = "MEX",
                                        addressReference = " ",
                                        betweenRoadName1 = " ",
                                        betweenRoadName2 = " ",
                                        externalNum = " ",
                                        indoorInformation = " ",
                                        nave = " ",
                                        platform = " ",
                                    }
                                }
                            }
                        }
                    }
                };

                // Here declaredValue is the plain per-package average, with no 0.1 added: a total
                // of 1000 over 4 packages gives 250.
                if (oShipmentRequest.labelDefinition.serviceConfiguration.isInsurance)
                {
                    oShipmentRequest.labelDefinition.serviceConfiguration.insurance = new EstafetaLabelLTLRequest.Insurance()
                    {
                        contentDescription = DEFAULT_CONTENT,
                        declaredValue = Convert.ToDouble(shipment.Packages.Sum(p => p.DeclaredValue.Amount) / shipment.Packages.Count())
                    };
                }

                WSRest wSRest = new WSRest();
                // Sends the same token and apikey header as the parcel call; only the endpoint,
                // the request type and outputType differ.
                var result = wSRest.POST<EstafetaLabelResponse, EstafetaLabelLTLRequest, object>(endpoint, "outputType=FILE_PDF&outputGroup=REQUEST&responseMode=SYNC_INLINE&printingTemplate=NORMAL_TIPO7_ZEBRAORI", oShipmentRequest, true, "Bearer", wsEstafetaToken.GetEstafetaToken("label"), true, new Dictionary<string, string> { { "apikey", wsEstafetaToken.GetEstafetaApiKey("label") } }, false);

                if (result.Key.IsSuccessful)
                {
                    // Maps each package the same way as the parcel loop. A null data payload makes
                    // FromBase64String throw, and the catch block turns that into the returned
                    // message.
                    for (int i = 0; i < shipment.Packages.Count; i++)
                    {
                        byte[] _rawByte = Convert.FromBase64String(result.Value.data);
                        labelsCreated = true;

                        // Asignación de número de Tracking e Imagen de guía a cada paquete
                        shipment.Packages[i].TrackingNumber = result.Value.labelPetitionResult.elements.ElementAt(i).wayBill;
                        shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(
                            shipment.Packages[i].TrackingNumber, _rawByte, true, shipment.ShipmentId, labelOutputFormat);

                        // Again only package 0's label is collected, so the merge works on that
                        // single label.
                        if (i == 0)
                        {
                            labels.Add(shipment.Packages[i].Label);
                        }
                    }
                }

                // When the POST fails, this is reached with labelsCreated false, and the returned
                // Label keeps its defaults for both Message and IsSuccessful.
                if (labelsCreated && labels.Count > 0)
                {
                    // The merge, save and display steps match the parcel path. Package 0 holds the
                    // merged label, the insert runs only after a successful update, and a failed
                    // save still ends with IsSuccessful true.
                    label = utilShipmentLabel.ObtenerEtiquetaCombinada(labels, labels[0].TrackingNumber, labels[0].ShipmentId, labelOutputFormat);
                    label.IsMainMergedFile = true;
                    shipment.Packages[0].Label = label; // Asginación de la imagen de guia combinada para el primer paquete. Este paquete es que el se almacenará en base de datos
                    if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_ESTAFETA) ||
                        !ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages))
                    {
                        label.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    }

                    if (labelsCreated && label != null && showLabel)
                    {
                        utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_ESTAFETA);
                    };

                    label.IsSuccessful = true;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including an out-of-range ElementAt or a null payload, are reported
                // through the returned Label rather than thrown to NewShipment's caller.
                label.IsSuccessful = false;
                label.Message = ex.Message;
            }

            return label;
        }
    }
}
