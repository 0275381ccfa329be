using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Label = DrariLix.Models.Label;

namespace DrariLix.WebService
{
    /// <summary>
    /// Flecha Amarilla guides. The code names no Flecha Amarilla web service, so the guide number
    /// is the one the carrier issued for the shipment, and the label is a format drawn here with the
    /// shipment data and that number.
    /// </summary>
    public class WSFlechaAmarillaNewShipment
    {
        private CtrlShipment ctrlShipment = new CtrlShipment();
        private CtrlLabel ctrlLabel = new CtrlLabel();
        private UtilShipmentLabel utilShipmentLabel = new UtilShipmentLabel();
        private string labelOutputFormat = "PDF TAMAÑO CARTA";

        /// <summary>
        /// Records the carrier's guide number on every package of the shipment, draws the label
        /// format, stores both and optionally shows the label. IsSuccessful is set only when the
        /// database update succeeds.
        /// </summary>
        public Label NewShipment(Shipment shipment, string trackingNumber, bool showLabel = true)
        {
            Label label = new Label();
            if (shipment == null || shipment.Packages.Count == 0 || string.IsNullOrWhiteSpace(trackingNumber))
            {
                label.Message = "Capture el número de guía de Flecha Amarilla para continuar.";
                return label;
            }

            trackingNumber = trackingNumber.Trim();
            foreach (Package package in shipment.Packages)
                package.TrackingNumber = trackingNumber;

            label = GenerateLabelFormat(shipment, trackingNumber, false);
            if (!label.IsSuccessful)
                return label;

            label.IsMainMergedFile = true;
            shipment.Packages.First().Label = label;

            // One label row for the guide: every package carries the same number.
            if (ctrlShipment.UpdateInfoGuiasDetallePaquetes(shipment.Packages, _ConstSistema.ID_PROVEEDOR_FLECHA_AM)
                && ctrlLabel.InsertEtiquetasDeLaGuia(new List<Package>() { shipment.Packages.First() }))
            {
                label.IsSuccessful = true;
                if (showLabel)
                    utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_FLECHA_AM);
            }
            else
            {
                label.IsSuccessful = false;
                label.Message = "No se pudo guardar la guía de Flecha Amarilla en la base de datos.";
            }

            return label;
        }

        /// <summary>
        /// Draws the label format (letter size) with the carrier's name (Flecha Amarilla unless
        /// another is given), the guide number, sender, recipient and packages, makes it the PDF
        /// label of the guide and shows it when show is true.
        /// </summary>
        public Label GenerateLabelFormat(Shipment shipment, string trackingNumber, bool show, string carrierName = _ConstSistema.STRING_PROVEEDOR_FLECHA_AM)
        {
            Label label = new Label();
            try
            {
                if (shipment.Packages.Count == 0)
                    shipment.Packages = ctrlShipment.GetDetallePaquetesByIdEnvio(shipment.ShipmentId);
                Label image = utilShipmentLabel.ObtenerEtiquetaDelEnvio(trackingNumber, DrawLabelFormat(shipment, trackingNumber, carrierName), true, shipment.ShipmentId, labelOutputFormat);
                label = utilShipmentLabel.ObtenerEtiquetaCombinada(new List<Label>() { image }, trackingNumber, shipment.ShipmentId, labelOutputFormat);
                label.IsSuccessful = true;

                if (show)
                    utilShipmentLabel.MostrarEtiqueta(label.FileName, label.FileBytes, _ConstSistema.ID_PROVEEDOR_FLECHA_AM);
            }
            catch (Exception ex)
            {
                label.IsSuccessful = false;
                label.Message = ex.Message;
            }

            return label;
        }

        /// <summary>
        /// Draws the label as a letter-size image (100 dpi); UtilShipmentLabel turns it into the
        /// PDF page.
        /// </summary>
        private byte[] DrawLabelFormat(Shipment shipment, string trackingNumber, string carrierName)
        {
            List<string> lines = new List<string>();
            lines.Add("REMITENTE");
            lines.AddRange(GetContactLines(shipment.Sender));
            lines.Add(string.Empty);
            lines.Add("DESTINATARIO");
            lines.AddRange(GetContactLines(shipment.Recipient));
            lines.Add(string.Empty);
            lines.Add(string.Format("PAQUETES: {0}   TICKET: {1}   FECHA: {2:dd/MM/yyyy}", shipment.Packages.Count, shipment.ShipmentId, shipment.ShipmentDate));
            for (int i = 0; i < shipment.Packages.Count; i++)
            {
                Package p = shipment.Packages[i];
                lines.Add(string.Format("{0}. {1} kg  {2} x {3} x {4} cm  {5}  {6}", i + 1, p.Weight, p.Length, p.Width, p.Height, p.Content, p.Reference));
            }

            using (Bitmap bitmap = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font titleFont = new Font("Arial", 26, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font guideFont = new Font("Arial", 34, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font textFont = new Font("Arial", 16, FontStyle.Regular, GraphicsUnit.Pixel))
            using (MemoryStream stream = new MemoryStream())
            {
                g.Clear(Color.White);
                g.DrawString(carrierName, titleFont, Brushes.Black, 40, 40);
                g.DrawRectangle(Pens.Black, 40, 90, 770, 70);
                g.DrawString("GUÍA: " + trackingNumber, guideFont, Brushes.Black, 60, 105);
                float y = 190;
                foreach (string line in lines)
                {
                    g.DrawString(line, textFont, Brushes.Black, 40, y);
                    y += 22;
                }
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static IEnumerable<string> GetContactLines(Contact contact)
        {
            if (contact == null)
                return new string[0];
            return new string[]
            {
                contact.ContactName,
                contact.Company,
                contact.StreetLine1,
                contact.StreetLine2,
                string.Format("C.P. {0}  {1}, {2}, {3}", contact.ZipCode, contact.City, contact.State, contact.Country),
                string.Format("Tel. {0} {1}", contact.Phone1, contact.Ext1)
            }.Where(l => !string.IsNullOrWhiteSpace(l));
        }
    }
}
