/*
 * Documents a shipment with Redpack. NewShipment turns the sender and recipient into Redpack
 * addresses and asks GetRedpackTempClasses to split the packages into groups; each group has a
 * reserved prepaid tracking number, credentials and a Redpack piece list. It then sends one guia
 * per group and saves a label for each piece. Groups are sent in order, and the counter contador
 * walks shipment.Packages across all of them, so group order must match package order. Prepaid
 * numbers are marked used before any call is made and are released again on the failure paths. If
 * the loop ends in success, the labels are merged into one file and written to the database;
 * otherwise only the packages documented before the failure are stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.Models;
using DrariLix.DAL;
using DrariLix.Utilities;
using RedpackRef = DrariLix.RedpackWS;

namespace DrariLix.WebService
{
    public class WSRedpackNuevoEnvio
    {
        #region Private members

        RedpackRef.RedpackWSPortTypeClient servicio = new RedpackRef.RedpackWSPortTypeClient();
        UtilShipmentLabel utilEtiquetaDeLaGuia = new UtilShipmentLabel();
        CtrlPrepaidInventory ctrlPrepaidInventory = new CtrlPrepaidInventory();
        CtrlShipment ctrlShipment = new CtrlShipment();
        CtrlLabel ctrlLabel = new CtrlLabel();
        /// <summary>
        /// Output format passed both when each piece label is built and when the labels are merged,
        /// so both steps use one format value.
        /// </summary>
        string labelOutputFormat = "PDF TAMAÑO CARTA";

        #endregion

        #region Private constants

        /// <summary>
        /// Multipieza applies only when both limits hold: at most 15 packages and a summed
        /// MaxWeight of at most 40. For example, 3 packages of 12 kg (36 in total) go as one guia,
        /// while 3 packages of 15 kg (45) get one guia each.
        /// </summary>
        private static readonly decimal MAX_NUMBER_OF_PACKAGES_FOR_USING_MULTIPIEZA = 15;
        private static readonly decimal MAX_TOTAL_WEIGHT_FOR_USING_MULTIPIEZA = 40;

        /// <summary>
        /// Upper bounds of the weight bands that choose the prepaid label size: up to 8 uses the 5
        /// kg label, above 8 and up to 49 the 30 kg label, and above 49 the 70 kg label.
        /// </summary>
        private static readonly decimal MAX_WEIGHT_FOR_USING_REDPACK_LABEL_5KG = 8;
        private static readonly decimal MAX_WEIGHT_FOR_USING_REDPACK_LABEL_30KG = 49;

        /// <summary>
        /// Weight included in each prepaid label size; weight above it is charged per kg at the
        /// matching price below.
        /// </summary>
        private static readonly decimal REDPACK_LABEL_1KG = 1;
        private static readonly decimal REDPACK_LABEL_5KG = 5;
        private static readonly decimal REDPACK_LABEL_30KG = 30;
        private static readonly decimal REDPACK_LABEL_70KG = 70;

        /// <summary>
        /// Price per kg over the label's included weight. For example, 7 kg on the 5 kg label adds
        /// 2 × 8.75 = 17.50 to the purchase price.
        /// </summary>
        private static readonly decimal REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_1KG = 60.93M;
        private static readonly decimal REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_5KG = 8.75M;
        private static readonly decimal REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_30KG = 9.01M;
        private static readonly decimal REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_70KG = 5.29M;

        private const int REDPACK_ESTATUS_GUIA_PREDOCUMENTADA = 58; // Código del estatus de guía predocumentada (solo tiene PDF y no ZPL Térmica)
        private const int MAX_DIMENSION_IN_CM = 120; // Limitation of 120 cm per dimension in Redpack

        #endregion

        /// <summary>
        /// Consumes the REDPACK Documentacion service  to get the label an ready for use the shipment
        /// </summary>
        /// <param name="shipment">Contains the sender and recipient and packages</param>
        /// <param name="reference">Tracking number sent from intelisis</param>
        /// <param name="showLabel">Flag that let's to open the label</param>
        /// <returns name="label">Label with the format and bytes</returns>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel)
        {
            // The returned object carries the failure message on every early exit and is replaced
            // by the merged label on success.
            Label label = new Label();
            List<Label> labels = new List<Label>();
            // This check also keeps shipment.Packages[0], which is read later for the service id,
            // in range.
            if (shipment.Packages.Count == 0) // It can't be documented without packages
            {
                label.Message = "El envío debe contener por lo menos un paquete.";
                return label;
            }

            #region Sender Address and Recipient Address

            // The sender and recipient objects are built once and shared by every group's guia, so
            // changes made to them in the pallet branch carry into later groups. Convert.ToInt32
            // throws on a non-numeric zip code outside any try, so the exception reaches the
            // caller before any prepaid number is reserved.
            RedpackRef.Direccion sender = new RedpackRef.Direccion();
            sender.calle = shipment.Sender.StreetLine1;
            sender.numeroExterior = "";
            sender.ciudad = shipment.Sender.City;
            sender.codigoPostal = Convert.ToInt32(shipment.Sender.ZipCode);
            sender.codigoPostalSpecified = true;
            sender.colonia_Asentamiento = shipment.Sender.StreetLine2;
            sender.contacto = shipment.Sender.ContactName;
            sender.estado = shipment.Sender.State;
            sender.nombre_Compania = shipment.Sender.Company;
            sender.pais = shipment.Sender.Country;
            sender.referenciaUbicacion = shipment.Sender.Notes;
            sender.telefonos = new RedpackRef.Telefono[]
            {
                new RedpackRef.Telefono{ telefono = shipment.Sender.Phone1 }
            };

            RedpackRef.Direccion recipient = new RedpackRef.Direccion();
            recipient.calle = shipment.Recipient.StreetLine1;
            recipient.numeroExterior = "";
            recipient.ciudad = shipment.Recipient.City;
            recipient.codigoPostal = Convert.ToInt32(shipment.Recipient.ZipCode);
            recipient.codigoPostalSpecified = true;
            recipient.colonia_Asentamiento = shipment.Recipient.StreetLine2;
            recipient.contacto = shipment.Recipient.ContactName;
            recipient.estado = shipment.Recipient.State;
            recipient.nombre_Compania = shipment.Recipient.Company;
            recipient.pais = shipment.Recipient.Country;
            recipient.referenciaUbicacion = shipment.Recipient.Notes;
            recipient.telefonos = new RedpackRef.Telefono[]
            {
                new RedpackRef.Telefono(){ telefono = shipment.Recipient.Phone1 }
            };

            #endregion

            #region Calculate redpack objects and labels

            List<RedpackTempClass> redpackTempClasses = GetRedpackTempClasses(shipment); // Create a temp class with the needed objects to be sent to Redpack and mark the prepaid tracking numbers as used

            // An empty tracking number means no prepaid number was found for some group. The other
            // groups' numbers are already marked used, so every group's number is released and the
            // shipment is refused before any Redpack call.
            if (redpackTempClasses.Where(r => r.PrepaidInventory.TrackingNumber == null || r.PrepaidInventory.TrackingNumber == "").Count() > 0)
            {
                foreach (RedpackTempClass redpack in redpackTempClasses)
                {
                    ctrlPrepaidInventory.SetIsUsedByTrackingNumber(redpack.PrepaidInventory.TrackingNumber, false);
                }
                
                label.Message = "No hay guías disponibles para realizar el envío.";
                return label;
            }

            // contador indexes shipment.Packages across all groups and ends as the count of
            // labelled packages. gruposEnviados counts the groups attempted, including the one
            // that fails, so Skip(gruposEnviados) later reaches only groups never sent.
            // isSuccessful holds the outcome of the latest group.
            int contador = 0;
            int gruposEnviados = 0;
            bool isSuccessful = false;
            foreach (RedpackTempClass redpack in redpackTempClasses)
            {
                gruposEnviados++;
                #region Use the GuiaParaNuevoEnvio and DocumentacionWS methods

                RedpackRef.Guia guia = new RedpackRef.Guia();
                guia.referencia = reference;
                guia.flag = 0; //No cotizacion, flag 1 cotizacion
                guia.flagSpecified = true;
                guia.moneda = redpack.Radar; //radar
                guia.numeroDeGuia = redpack.PrepaidInventory.TrackingNumber; // Tracking Number
                guia.remitente = sender;
                guia.consignatario = recipient;
                guia.valorDeclarado = redpack.ValorDeclaradoRedpack;
                guia.valorDeclaradoSpecified = true;
                guia.auxiliar = null;
                guia.tipoEntrega = new RedpackRef.IdDesc // DOMICILIO
                {
                    auxiliar = new string[1] { "" },
                    descripcion = "DOMICILIO",
                    equivalencia = "DOM",
                    id = 2,
                    idSpecified = true
                };
                guia.tipoEnvio = new RedpackRef.IdDesc
                {
                    auxiliar = new string[1] { "" },
                    descripcion = "PACKAGE",
                    equivalencia = "PAQ",
                    id = 1,
                    idSpecified = true
                };
                // The service type comes from the first package's service for every group: id 13
                // gives EXPRESS (1), and any other id gives ECOEXPRESS (2).
                guia.tipoServicio = new RedpackRef.IdDesc // EXPRESS or ECOEXPRESS
                {
                    auxiliar = new string[1] { "" },
                    descripcion = shipment.Packages[0].Service.ServiceId == 13 ? "EXPRESS" : "ECOEXPRESS",
                    equivalencia = "",
                    id = shipment.Packages[0].Service.ServiceId == 13 ? 1 : 2,
                    idSpecified = true
                };
                guia.tipoIdentificacion = new RedpackRef.IdDesc // Clave de tipo de identificación
                {
                    descripcion = "0",
                    id = 0,
                    idSpecified = true
                };
                // A multipieza group carries all pieces in one guia; otherwise the array holds a
                // single piece.
                guia.paquetes = redpack.RedpackPaquetes.ToArray();

                RedpackRef.RedpackWSPortTypeClient cliente = null;
                List<RedpackRef.Guia> respuesta = null;

                try
                {
                    cliente = new RedpackRef.RedpackWSPortTypeClient();

                    if (shipment.Packages[0].Service.ServiceId == 29) // Pallet shipments use the LTL documentation
                    {
                        // Pallet shipments overwrite the regular values. flag, moneda and
                        // tipoEnvio are replaced, and numeroDeGuia is emptied and read back from
                        // the response below. Fixed credentials are used instead of the group's
                        // PIN and IdUsuario.
                        guia.flag = 1;

                        guia.moneda = "120600";
                        guia.numeroDeGuia = string.Empty;
                        guia.tipoEnvio = null;

                        guia.tipoServicio.descripcion = string.Empty;

                        guia.remitente.email = null;
                        guia.consignatario.email = null;

                        guia.remitente.estado = "AAA010101AAA";
                        guia.consignatario.estado = "AAA010101AAA";

                        guia.tipoIdentificacion = new RedpackRef.IdDesc
                        {
                            descripcion = "TARIMA",
                            id = 2,
                            idSpecified = true
                        };

                        // Every piece gets the same fixed description and one auxiliary entry,
                        // replacing the package content set in GetRedpackTempClasses.
                        for (int i = 0; i < guia.paquetes.Length; i++)
                        {
                            guia.paquetes[i].descripcion = "1A1";
                            guia.paquetes[i].auxiliar = new RedpackRef.IdDesc[1]
                            {
                                new RedpackRef.IdDesc
                                {
                                    auxiliar = new string[] { "10101500", "1", "100", "PEDIMENTO 1" },
                                    descripcion = "IMPORT"
                                }
                            };
                        }

                        respuesta = cliente.documentaLtlAutomatico("PROD YOUR_REDPACK_PIN_LTL", 2617, new RedpackRef.Guia[] { guia }).ToList();
                    }
                    else
                    {
                        // Regular shipments authenticate with the credentials chosen for the
                        // group's label size.
                        respuesta = cliente.documentacion(redpack.PIN, redpack.IdUsuario, new RedpackRef.Guia[] { guia }).ToList();
                    }
                }
                catch (Exception e)
                {
                    // An exception ends the loop as an error answer does: the group's prepaid
                    // number is released and no later group is sent.
                    label.Message = e.Message;
                    isSuccessful = false;
                    ctrlPrepaidInventory.SetIsUsedByTrackingNumber(redpack.PrepaidInventory.TrackingNumber, false);
                    break;
                }
                #endregion

                #region Save the labels as objects in the right order

                // A label counts as present only when the first returned guia has a first package
                // with a formatoEtiqueta. A response matching neither this branch nor the error
                // branch below leaves isSuccessful as it was, keeps the prepaid number marked used
                // and moves on to the next group.
                if (cliente != null && respuesta != null && respuesta.Count > 0 && respuesta[0].paquetes != null && respuesta[0].paquetes.Count() > 0 && respuesta[0].paquetes[0] != null && respuesta[0].paquetes[0].formatoEtiqueta != null)
                {
                    if (shipment.Packages[0].Service.ServiceId == 29) // Set the respuesta guia numero de guia to get the real TrackingNumber
                    {
                        guia.numeroDeGuia = respuesta[0].numeroDeGuia;
                    }

                    // Each piece i of the group is paired with the next unlabelled shipment
                    // package and with respuesta[0].paquetes[i], so piece order in the request
                    // decides which package receives which label.
                    for (int i = 0; i < redpack.RedpackPaquetes.Count; i++)
                    {
                        shipment.Packages[contador].TrackingNumber = guia.numeroDeGuia; // Set the Redpack generated tracking number
                        shipment.Packages[contador].Label = utilEtiquetaDeLaGuia.ObtenerEtiquetaDelEnvio(shipment.Packages[contador].TrackingNumber, respuesta[0].paquetes[i].formatoEtiqueta, true, shipment.ShipmentId, labelOutputFormat); // Save the label into file system
                        labels.Add(shipment.Packages[contador].Label); // Add the label to the list

                        // The group's cost, the prepaid price plus the extra kg, is split evenly
                        // across its pieces. For example, a price of 100 plus 17.50 extra over 2
                        // pieces gives 58.75 each.
                        shipment.Packages[contador].PurchasePrice.Amount = (redpack.PrepaidInventory.PurchasePrice + redpack.AdditionalKgPurchasePrice) / redpack.RedpackPaquetes.Count; // Save it in the database in based of the PurchasePrice + AdditionalKgPurchasePrice

                        contador++;
                    }

                    isSuccessful = true;
                }
                else if (cliente != null && respuesta != null && respuesta.Count > 0 && respuesta[0].resultadoConsumoWS.Count() > 0 && !string.IsNullOrWhiteSpace(respuesta[0].resultadoConsumoWS[0].descripcion)) // Set the message of the reason why it couldn't be solved and break from loop
                {
                    // The prepaid number is appended to Redpack's description so the message names
                    // the guide that failed.
                    label.Message = $"{respuesta[0].resultadoConsumoWS[0].descripcion} {redpack.PrepaidInventory.TrackingNumber}";

                    isSuccessful = false;

                    // A predocumented status keeps the prepaid number marked used; any other error
                    // status releases it. Either way the loop stops.
                    if (respuesta[0].resultadoConsumoWS[0].estatus == REDPACK_ESTATUS_GUIA_PREDOCUMENTADA)
                    {
                        break;
                    }
                    else
                    {
                        ctrlPrepaidInventory.SetIsUsedByTrackingNumber(redpack.PrepaidInventory.TrackingNumber, false);
                    }

                    break; // Break here since we don't want to keep using the numbers since there might have been some exception on the Redpack side
                }

                #endregion
            }

            #endregion

            #region Merge labels

            // An exception or an error answer ends the loop with isSuccessful false; the groups
            // after it were not sent, and their prepaid numbers are released.
            if (!isSuccessful)
            {
                // If the loop ran to the end but the last group returned neither a label nor an
                // error, gruposEnviados equals the group count and nothing is released here.
                foreach (RedpackTempClass redpack in redpackTempClasses.Skip(gruposEnviados))
                {
                    ctrlPrepaidInventory.SetIsUsedByTrackingNumber(redpack.PrepaidInventory.TrackingNumber, false);
                }
            }

            // isSuccessful reflects the last group processed, and labels from every group that
            // succeeded are merged into one file.
            if (isSuccessful && labels.Count > 0)
            {
                // The merged file is named after the first label's tracking number and shipment
                // id. The merged label replaces the first package's own label, so it is the record
                // the database writes receive for package 0.
                label = utilEtiquetaDeLaGuia.ObtenerEtiquetaCombinada(labels, labels[0].TrackingNumber, labels[0].ShipmentId, labelOutputFormat);
                label.IsMainMergedFile = true;
                shipment.Packages[0].Label = label;

                if (showLabel) // Open the label if there was no exception
                {
                    // The label is opened only after merging, so one file shows every piece.
                    utilEtiquetaDeLaGuia.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_REDPACK);
                }

                // Both writes must succeed. Because of ||, InsertEtiquetasDeLaGuia is skipped when
                // the package update fails. In either failure IsSuccessful stays false, and the
                // merged label is returned with the message.
                if (!ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_REDPACK) || !ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages)) // Save the information on the database
                {
                    label.Message = "No se ha podido actualizar la información de la guía generada en la base de datos.";
                    return label;
                }

                label.IsSuccessful = true;
            }
            else if (labels.Count > 0) // The groups documented before the failure keep their guides and labels
            {
                // The labelled packages are the first contador entries of shipment.Packages, so
                // Take(contador) selects exactly those. Their labels are stored only if the
                // package update succeeds, and the returned label keeps the failure message.
                List<Package> documentedPackages = shipment.Packages.Take(contador).ToList();
                if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(documentedPackages, _ConstSistema.ID_PROVEEDOR_REDPACK))
                    ctrlLabel.InsertEtiquetasDeLaGuia(documentedPackages);
            }

            #endregion

            return label;
        }

        /// <summary>
        /// Gets the list of objects we need to call Redpack service to documenta
        /// </summary>
        /// <param name="shipment"> Contains the recipient and sender and the packages sizes </param>
        /// <returns name="redpackTempClasses"> List of objects to use Redpack </returns>
        private List<RedpackTempClass> GetRedpackTempClasses(Shipment shipment)
        {
            // Builds the groups NewShipment sends and reserves a prepaid number for each.
            // Multipieza gives one group holding every package; otherwise there is one group per
            // package. The label size comes from pesoSiguienteEtiqueta, which is the summed
            // MaxWeight in multipieza and the package's own MaxWeight otherwise. Any weight above
            // the label's included weight sets AdditionalKgPurchasePrice.
            List<RedpackTempClass> redpackTempClasses = new List<RedpackTempClass>();

            bool cumpleRestriccionesMultipieza = false;

            // The summed MaxWeight drives both the multipieza check and, in multipieza, the label
            // size; the pieces themselves send Weight.
            decimal pesoTotal = shipment.Packages.Sum(p => p.MaxWeight);
            if (pesoTotal <= MAX_TOTAL_WEIGHT_FOR_USING_MULTIPIEZA && shipment.Packages.Count <= MAX_NUMBER_OF_PACKAGES_FOR_USING_MULTIPIEZA)
            {
                cumpleRestriccionesMultipieza = true; // This is a max of 15 packages that can go in one multipieza
            }

            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                RedpackTempClass redpack = new RedpackTempClass();

                // Default Redpack credentials
                redpack.PIN = "PROD YOUR_REDPACK_PIN_DEFAULT";
                // These credentials are used for the 1 kg and 30 kg labels; the 5 kg and 70 kg
                // branches override them.
                redpack.IdUsuario = 750;

                decimal pesoSiguienteEtiqueta = -1; // Used to determine the next label to use
                // In multipieza only the first package is stored here, since the loop breaks after
                // one pass.
                redpack.Package = shipment.Packages[i];

                if (cumpleRestriccionesMultipieza) // Use multipieza with 1 label for all pieces
                {
                    pesoSiguienteEtiqueta = pesoTotal;

                    redpack.ValorDeclaradoRedpack = (float)shipment.Packages.Sum(p => p.DeclaredValue.Amount); // Send the whole declared value since its added in the weights 

                    for (int j = 0; j < shipment.Packages.Count; j++)
                    {
                        // Length and height above 120 are sent as 120 (150 becomes 120). The width
                        // is halved and passed through Math.Ceiling, so 40 becomes 20.
                        RedpackRef.Paquete redpackPackage = new RedpackRef.Paquete
                        {
                            peso = (float)shipment.Packages[j].Weight,
                            largo = shipment.Packages.ElementAt(j).Length> MAX_DIMENSION_IN_CM ? MAX_DIMENSION_IN_CM : Convert.ToInt32(shipment.Packages.ElementAt(j).Length), 
                            alto = shipment.Packages.ElementAt(j).Height > MAX_DIMENSION_IN_CM ? MAX_DIMENSION_IN_CM : Convert.ToInt32(shipment.Packages.ElementAt(j).Height),
                            ancho = Convert.ToInt32(Math.Ceiling(shipment.Packages.ElementAt(j).Width / 2)),
                            pesoSpecified = true,
                            largoSpecified = true,
                            altoSpecified = true,
                            anchoSpecified = true,
                            descripcion = shipment.Packages[j].Content
                        };

                        redpack.RedpackPaquetes.Add(redpackPackage);
                    }
                }
                else
                {
                    pesoSiguienteEtiqueta = shipment.Packages[i].MaxWeight;
                    redpack.ValorDeclaradoRedpack = (float)shipment.Packages[i].DeclaredValue.Amount;
                    // Same piece mapping as in the multipieza branch, for this package alone.
                    var redpackPackage = new RedpackRef.Paquete
                    {
                        peso = (float)shipment.Packages[i].Weight,
                        largo = shipment.Packages.ElementAt(i).Length > MAX_DIMENSION_IN_CM ? MAX_DIMENSION_IN_CM : Convert.ToInt32(shipment.Packages.ElementAt(i).Length),
                        alto = shipment.Packages.ElementAt(i).Height > MAX_DIMENSION_IN_CM ? MAX_DIMENSION_IN_CM : Convert.ToInt32(shipment.Packages.ElementAt(i).Height),
                        ancho = Convert.ToInt32(Math.Ceiling(shipment.Packages.ElementAt(i).Width / 2)),
                        pesoSpecified = true,
                        largoSpecified = true,
                        altoSpecified = true,
                        anchoSpecified = true,
                        descripcion = shipment.Packages[i].Content
                    };
                    redpack.RedpackPaquetes.Add(redpackPackage);
                }

                // Service id 13 takes the 1 kg label whatever the weight; other services go by
                // weight band. For example, 20 kg falls in the 30 kg band with no extra charge,
                // and 55 kg takes the 70 kg label, also with none, since 55 − 70 is negative.
                if (shipment.Packages[0].Service.ServiceId == 13) // Use the 1 kg label
                {
                    redpack.PrepaidInventory = ctrlPrepaidInventory.GetPrepaidInventoryByServiceAndCarrier(7, 13, REDPACK_LABEL_1KG);
    
                    // For example, 3 kg gives 2 extra kg, 2 × 60.93 = 121.86. A weight at or under
                    // 1 leaves AdditionalKgPurchasePrice at zero.
                    decimal pesoExtra = pesoSiguienteEtiqueta - REDPACK_LABEL_1KG;
                    if (pesoExtra > 0)
                    {
                        redpack.AdditionalKgPurchasePrice = pesoExtra * REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_1KG;
                    }

                    redpack.Radar = "105283";
                }
                else if (pesoSiguienteEtiqueta <= MAX_WEIGHT_FOR_USING_REDPACK_LABEL_5KG) // Use the 5 kg label
                {
                    redpack.PrepaidInventory = ctrlPrepaidInventory.GetPrepaidInventoryByServiceAndCarrier(7, 10, REDPACK_LABEL_5KG);

                    decimal pesoExtra = pesoSiguienteEtiqueta - REDPACK_LABEL_5KG;
                    if (pesoExtra > 0)
                    {
                        redpack.AdditionalKgPurchasePrice = pesoExtra * REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_5KG;
                    }

                    redpack.Radar = "106977";
                    redpack.PIN = "PROD YOUR_REDPACK_PIN_5KG";
                    redpack.IdUsuario = 945;
                }
                else if (pesoSiguienteEtiqueta <= MAX_WEIGHT_FOR_USING_REDPACK_LABEL_30KG) // Use the 30 kg label
                {
                    redpack.PrepaidInventory = ctrlPrepaidInventory.GetPrepaidInventoryByServiceAndCarrier(7, 10, REDPACK_LABEL_30KG);

                    decimal pesoExtra = pesoSiguienteEtiqueta - REDPACK_LABEL_30KG;
                    if (pesoExtra > 0)
                    {
                        redpack.AdditionalKgPurchasePrice = pesoExtra * REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_30KG;
                    }

                    redpack.Radar = "105283";
                }
                else // Use the 70 kg label
                {
                    redpack.PrepaidInventory = ctrlPrepaidInventory.GetPrepaidInventoryByServiceAndCarrier(7, 10, REDPACK_LABEL_70KG);

                    decimal pesoExtra = pesoSiguienteEtiqueta - REDPACK_LABEL_70KG;
                    if (pesoExtra > 0)
                    {
                        redpack.AdditionalKgPurchasePrice = pesoExtra * REDPACK_PURCHASE_PRICE_ADDITIONAL_KG_70KG;
                    }

                    redpack.Radar = "105286";
                    redpack.PIN = "PROD YOUR_REDPACK_PIN_70KG";
                    redpack.IdUsuario = 766;
                }

                redpackTempClasses.Add(redpack);

                // The number is reserved at once, before any Redpack call, and NewShipment
                // releases it on its failure paths. This runs even when the selected inventory has
                // an empty tracking number.
                ctrlPrepaidInventory.SetIsUsedByTrackingNumber(redpack.PrepaidInventory.TrackingNumber, true); // Set the prepaid's IsUsed = "1"

                if (cumpleRestriccionesMultipieza)
                {
                    break; // Break since it doesn't need to iterate for more labels if it uses multipieza
                }
            }

            return redpackTempClasses;
        }

        /// <summary>
        /// Temp class for NewShipment
        /// </summary>
        private class RedpackTempClass
		{
            /// <summary>
            /// Prepaid guide reserved for the group. Its TrackingNumber becomes the guia number,
            /// and its PurchasePrice feeds the per-piece cost.
            /// </summary>
            public PrepaidInventory PrepaidInventory { get; set; }
            public Package Package { get; set; }
            /// <summary>
            /// Pieces sent in one guia; their order decides which shipment package each returned
            /// label belongs to.
            /// </summary>
            public List<RedpackRef.Paquete> RedpackPaquetes { get; set; }

            public float ValorDeclaradoRedpack { get; set; }

            /// <summary>
            /// Zero unless the group's weight exceeds the label's included weight.
            /// </summary>
            public decimal AdditionalKgPurchasePrice { get; set; }

            /// <summary>
            /// PIN and IdUsuario are the credentials passed to documentacion; pallet shipments use
            /// fixed values instead.
            /// </summary>
            public string PIN { get; set; }

            /// <summary>
            /// Sent as guia.moneda.
            /// </summary>
            public string Radar { get; set; }

            public int IdUsuario { get; set; }

            /// <summary>
            /// Starts with an empty piece list so GetRedpackTempClasses can append to it directly.
            /// </summary>
            public RedpackTempClass()
            {
                this.PrepaidInventory = new PrepaidInventory();
                this.Package = new Package();
                this.RedpackPaquetes = new List<RedpackRef.Paquete>();
            }
        }
    }
}
