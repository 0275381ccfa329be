/*
 * Creates a shipment through the carrier's SOAP ship service and stores the resulting labels.
 * NewShipment fills in missing sender and recipient country codes, then maps the Shipment into a
 * ShipmentRequest: shipper, ship-from, ship-to, service code, one PackageType per package, invoice
 * total and label stock. It sends the request with TLS 1.2. On success each package gets its own
 * tracking number and label, the labels are merged into one file that replaces the first package's
 * label, and CtrlShipment and CtrlLabel save the packages and labels. The merged label can then be
 * shown, and exceptions come back as the label's message.
 */
using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using DrariLix.ShipUpsWS;
using System.Net;

namespace DrariLix.WebService
{
    public class WSUpsNewShipment
    {
        #region Attributes
        /// <summary>
        /// Format name used both for each package label and for the merged label.
        /// </summary>
        private string labelOutputFormat = "ETIQUETA TÉRMICA";
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        #endregion

        /// <summary>
        /// Always returns a non-null Label and reports failures through Message. IsSuccessful is
        /// set to true only on the full success path and to false when saving fails. The reference
        /// argument becomes the shipment description.
        /// </summary>
        public Label NewShipment(Shipment shipment, string reference, bool showLabel = true)
        {
            Label lblResult = new Label();
            bool isSuccessful = false;
            List<Label> AuxLabels = new List<Label>();

            try
            {
                // Country codes are looked up from the country names only when blank, and they are
                // written back onto the caller's Shipment. They must be filled first because the
                // state-code lookups and address blocks below use them.
                if (string.IsNullOrWhiteSpace(shipment.Sender.CountryCode))
                {
                    shipment.Sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
                }

                if (string.IsNullOrWhiteSpace(shipment.Recipient.CountryCode))
                {
                    shipment.Recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
                }
                //PARA CREAR NUEVO ENVÍO. SE GENERA UNA PETICION Y UNA RESPUESTA;
                ShipService shipService = new ShipService();

                ShipmentRequest shipmentReq = new ShipmentRequest();

                UPSSecurity accessUps = new UPSSecurity();
                UPSSecurityServiceAccessToken accessTokenUps = new UPSSecurityServiceAccessToken();
                accessTokenUps.AccessLicenseNumber = "<UPS_ACCESS_LICENSE_NUMBER>";
                accessUps.ServiceAccessToken = accessTokenUps;

                UPSSecurityUsernameToken usernameTokenUps = new UPSSecurityUsernameToken();
                usernameTokenUps.Username = "<UPS_USERNAME>";
                usernameTokenUps.Password = "<UPS_PASSWORD>";
                accessUps.UsernameToken = usernameTokenUps;

                shipService.UPSSecurityValue = accessUps; //SE COLOCAN LAS CREDENCIALES DE ACCESO PARA EL WEB SERVICES

                //REQUEST TYPE SE COLOCA EL TIPO DE SOLICITUD QUE SE REQUIERE
                RequestType requestUps = new RequestType();
                string[] requestOptionUps = { "nonvalidate" };

                requestUps.RequestOption = requestOptionUps;
                shipmentReq.Request = requestUps;

                ShipmentType shipmentUps = new ShipmentType();
                shipmentUps.Description = reference;

                //ESTE TIPO CONTIENE LA INFORMACION DE COBRO DEL ENVIO (INDICAR QUIEN ES QUIEN PAGA EL ENVIO, TAMBIEN SE DEFINE SI EL ENVÍO ES FREIGHT COLLECT)
                ShipperType shipperUps = new ShipperType();
                shipperUps.ShipperNumber = "<UPS_ACCOUNT_NUMBER>";
                shipmentUps.Shipper = shipperUps;

                PaymentInfoType paymentInformation = new PaymentInfoType();
                // The payment block holds a single charge that bills the shipper's account.
                ShipmentChargeType shipmentCharge = new ShipmentChargeType();
                BillShipperType billShipper = new BillShipperType();
                billShipper.AccountNumber = "<UPS_ACCOUNT_NUMBER>";
                shipmentCharge.BillShipper = billShipper;
                shipmentCharge.Type = "01";


                ShipmentChargeType[] arrayShipmentCharge = { shipmentCharge };
                paymentInformation.ShipmentCharge = arrayShipmentCharge;
                shipmentUps.PaymentInformation = paymentInformation;

                ShipAddressType shipAddressUps = new ShipAddressType();
                // City is filled from the County field. The state code comes from
                // GlobalUtility.GetCodigoEstado using the zip code, state and country code, which
                // is why the country codes are filled in first.
                shipAddressUps.City = shipment.Sender.County;
                shipAddressUps.PostalCode = shipment.Sender.ZipCode;
                shipAddressUps.StateProvinceCode = GlobalUtility.GetCodigoEstado(shipment.Sender.ZipCode, shipment.Sender.State, shipment.Sender.CountryCode);
                shipAddressUps.CountryCode = shipment.Sender.CountryCode;
                shipAddressUps.AddressLine = new string[] { shipment.Sender.StreetLine1, shipment.Sender.StreetLine2 };
                shipperUps.Address = shipAddressUps;

                shipperUps.Phone = new ShipPhoneType();
                shipperUps.Phone.Number = shipment.Sender.Phone1;
                shipperUps.Phone.Extension = shipment.Sender.Ext1;

                shipperUps.CompanyDisplayableName = shipment.Sender.Company;
                shipperUps.Name = shipment.Sender.ContactName;
                shipperUps.AttentionName = shipment.Sender.ContactName;

                //SE DEFINE LA DIRECCION DEL REMITENTE, PERO SI ES DIFERENTE A LA ASIGNADA EN "ShipperType", ENTONCES SE LLENA LA INFROMACION EN "ShipFrom"
                ShipFromType shipFromUps = new ShipFromType();
                // Ship-from repeats the sender data already placed on the shipper, so both blocks
                // always describe the same address and contact.
                ShipAddressType shipFromAddressUps = new ShipAddressType();
                shipFromAddressUps.City = shipment.Sender.County;
                shipFromAddressUps.PostalCode = shipment.Sender.ZipCode;
                shipFromAddressUps.StateProvinceCode = GlobalUtility.GetCodigoEstado(shipment.Sender.ZipCode, shipment.Sender.State, shipment.Sender.CountryCode);
                shipFromAddressUps.CountryCode = shipment.Sender.CountryCode;
                shipFromAddressUps.AddressLine = new string[] { shipment.Sender.StreetLine1, shipment.Sender.StreetLine2 };
                shipFromUps.Address = shipFromAddressUps;

                shipFromUps.Phone = new ShipPhoneType();
                shipFromUps.Phone.Number = shipment.Sender.Phone1;
                shipFromUps.Phone.Extension = shipment.Sender.Ext1;

                shipFromUps.CompanyDisplayableName = shipment.Sender.Company;
                shipFromUps.Name = shipment.Sender.ContactName;
                shipFromUps.AttentionName = shipment.Sender.ContactName;

                shipmentUps.ShipFrom = shipFromUps;

                //SE DEFINE LA DIRECCIÓN DESTINATARIO EN "ShipTo"
                ShipToType shipToUps = new ShipToType();
                ShipToAddressType shipToAddressUps = new ShipToAddressType();
                shipToAddressUps.City = shipment.Recipient.County;
                shipToAddressUps.PostalCode = shipment.Recipient.ZipCode;
                shipToAddressUps.StateProvinceCode = GlobalUtility.GetCodigoEstado(shipment.Recipient.ZipCode, shipment.Recipient.State, shipment.Recipient.CountryCode);
                shipToAddressUps.CountryCode = shipment.Recipient.CountryCode;
                shipToAddressUps.AddressLine = new string[] { shipment.Recipient.StreetLine1, shipment.Recipient.StreetLine2 };
                shipToUps.Address = shipToAddressUps;

                shipToUps.Phone = new ShipPhoneType();
                shipToUps.Phone.Number = shipment.Recipient.Phone1;
                shipToUps.Phone.Extension = shipment.Recipient.Ext1;

                shipToUps.CompanyDisplayableName = shipment.Recipient.Company;
                shipToUps.Name = shipment.Recipient.ContactName;
                shipToUps.AttentionName = shipment.Recipient.ContactName;

                shipmentUps.ShipTo = shipToUps;

                // The service code is chosen from the first package's service name only. The
                // national and international variants of each tier map to the same code. A name
                // that matches none of the four tiers sends an empty code. An empty package list
                // throws here, and the general catch handles it.
                string serviceCode = "";

                if (shipment.Packages.First().Service.ServiceName == "NACIONAL ECONÓMICO" || shipment.Packages.First().Service.ServiceName == "INTERNACIONAL ECONÓMICO")
                {
                    serviceCode = "11";
                }
                else if(shipment.Packages.First().Service.ServiceName == "NACIONAL EXPRÉS" || shipment.Packages.First().Service.ServiceName == "INTERNACIONAL EXPRÉS")
                {
                    serviceCode = "65";
                }
                else if (shipment.Packages.First().Service.ServiceName == "NACIONAL EXPRÉS PRIORITARIO" || shipment.Packages.First().Service.ServiceName == "INTERNACIONAL EXPRÉS PRIORITARIO")
                {
                    serviceCode = "07";
                }
                else if (shipment.Packages.First().Service.ServiceName == "NACIONAL EXPRÉS PLUS" || shipment.Packages.First().Service.ServiceName == "INTERNACIONAL EXPRÉS PLUS")
                {
                    serviceCode = "54";
                }

                shipmentUps.Service = new DrariLix.ShipUpsWS.ServiceType() { Code = serviceCode };

                List<PackageType> packageType = new List<PackageType>();

                // Each package becomes one PackageType with weight in KGS, dimensions in CM, and
                // declared value in the package's currency, or MXN when that is blank.
                // PackageResults in the reply is later read by the same index, so the order of
                // this list matters.
                foreach (var package in shipment.Packages)
                {
                    var existPackage = new DrariLix.ShipUpsWS.PackageType()
                    {
                        PackageWeight = new PackageWeightType() { Weight = System.Convert.ToString(package.Weight), UnitOfMeasurement = new ShipUnitOfMeasurementType { Code = "KGS" } },
                        Dimensions = new DimensionsType() { Length = System.Convert.ToString(package.Length), Height = System.Convert.ToString(package.Height), Width = System.Convert.ToString(Math.Ceiling(package.Width / 2)), UnitOfMeasurement = new ShipUnitOfMeasurementType() { Code = "CM" } },
                        Packaging = new PackagingType() { Code = "02" },//"02": paquete/caja propia, "2a" o "2b" caja propia UPS.
                        PackageServiceOptions = new PackageServiceOptionsType()
                        {
                            DeclaredValue = new PackageDeclaredValueType() { MonetaryValue = System.Convert.ToString(package.DeclaredValue.Amount), CurrencyCode = string.IsNullOrWhiteSpace(package.DeclaredValue.Currency) ? "MXN" : package.DeclaredValue.Currency }
                        },
                        Description = package.Content
                    };

                    packageType.Add(existPackage);
                }
                shipmentUps.Package = packageType.ToArray(); //SE COLOCAN LOS PAQUETES QUE SE ENVIARAN

                //SE DEFINEN VALORES COMERCIALES
                shipmentUps.InvoiceLineTotal = new CurrencyMonetaryType();
                // The invoice total is the sum of the declared values, with a zero total replaced
                // by "1". Packages declared at 0 and 0 send 1, while 150.50 and 49.50 send 200.00
                // formatted with the current culture. The total's currency comes from the first
                // package.
                decimal total = shipment.Packages.Sum(p => p.DeclaredValue.Amount);
                shipmentUps.InvoiceLineTotal.MonetaryValue = total == 0 ? "1" : total.ToString();
                shipmentUps.InvoiceLineTotal.CurrencyCode = string.IsNullOrWhiteSpace(shipment.Packages[0].DeclaredValue.Currency) ? "MXN" : shipment.Packages[0].DeclaredValue.Currency;


                //SE DECLARA LOS VALORES DE CONFIGURACION QUE SE UTILIZARÁN PARA LA GENERACION DE LA ETIQUETA DEL ENVIO
                LabelSpecificationType labelSpecification = new LabelSpecificationType();
                LabelStockSizeType labelStockSize = new LabelStockSizeType();
                // The label stock is 4 by 6 in GIF format. These images are what
                // ObtenerEtiquetaDelEnvio receives after Base64 decoding.
                labelStockSize.Height = "6";
                labelStockSize.Width = "4";
                labelSpecification.LabelStockSize = labelStockSize;

                LabelImageFormatType labelImageFormat = new LabelImageFormatType();
                labelImageFormat.Code = "GIF";
                labelSpecification.LabelImageFormat = labelImageFormat;

                shipmentReq.LabelSpecification = labelSpecification;

                //SE ASIGNA EL VALOR DEL ENVIO AL REQUEST
                shipmentReq.Shipment = shipmentUps;

                //SE HABILITA EL USO DE TLS 1.2
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

                // A SOAP fault from ProcessShipment surfaces as a SoapException and is handled by
                // the catches below.
                ShipmentResponse shipmentResponse = shipService.ProcessShipment(shipmentReq);

                if (shipmentResponse.Response.ResponseStatus.Description == "Success")
                {
                    // Reads PackageResults at the same index as shipment.Packages, which assumes
                    // one result per package in request order. Fewer results would throw
                    // IndexOutOfRangeException, which the general catch turns into the message.
                    for (int i = 0; i < shipment.Packages.Count; i++)
                    {
                        var responsePackage = shipmentResponse.ShipmentResults.PackageResults[i];
                        byte[] imageBytes = System.Convert.FromBase64String(responsePackage.ShippingLabel.GraphicImage);

                        isSuccessful = true;

                        shipment.Packages[i].TrackingNumber = responsePackage.TrackingNumber;
                        shipment.Packages[i].Label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(shipment.Packages[i].TrackingNumber, imageBytes, true, shipment.ShipmentId, labelOutputFormat);

                        AuxLabels.Add(shipment.Packages[i].Label);
                    }

                    if (isSuccessful && AuxLabels.Count > 0)
                    {
                        // Unlike the per-package labels, the returned label is a combined file
                        // built from all the package labels. It is keyed by the first label's
                        // tracking number and shipment id, and it replaces the first package's own
                        // label before saving.
                        lblResult = utilShipmentLabel.ObtenerEtiquetaCombinada(AuxLabels, AuxLabels[0].TrackingNumber, AuxLabels[0].ShipmentId, labelOutputFormat);
                        lblResult.IsMainMergedFile = true;
                        shipment.Packages[0].Label = lblResult;

                        // Both saves must return true. Because && short-circuits, labels are not
                        // inserted when the package update fails. Either failure returns early
                        // with the database error message and skips showing the label, even though
                        // the carrier shipment already exists.
                        if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages,_ConstSistema.ID_PROVEEDOR_UPS) && ctrlLabel.InsertEtiquetasDeLaGuia(shipment.Packages))
                        {
                            
                        }
                        else
                        {
                            lblResult.IsSuccessful = false;
                            lblResult.Message = "Se generó la guía del proveedor, pero hubo un error al actualizar la información en la base de datos.";
                            return lblResult;
                        }
                    }
                    

                    if ((isSuccessful && lblResult != null) && showLabel)
                    {
                        utilShipmentLabel.MostrarEtiqueta(lblResult.FileName, lblResult.FileBytes,_ConstSistema.ID_PROVEEDOR_UPS);
                    }

                    // IsSuccessful is set only after saving and the optional display. An exception
                    // thrown by the display skips this step and reports the exception's message
                    // instead.
                    if (isSuccessful)
                    {
                        lblResult.IsSuccessful = true;
                    }
                }
            }
            catch (System.Web.Services.Protocols.SoapException ex)
            {
                // The catches only write Message onto the label created at the start, so callers
                // get a Label rather than an exception. SOAP fault detail text is used when it is
                // present.
                lblResult.Message = ex.Detail != null ? ex.Detail.InnerText : ex.Message;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                lblResult.Message = ex.Message;
            }
            catch (Exception ex)
            {
                lblResult.Message = ex.Message;
            }

            return lblResult;
        }
    }
}
