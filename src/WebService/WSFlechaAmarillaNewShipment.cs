using DrariLix.DAL;
using DrariLix.Models;
using DrariLix.Utilities;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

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
        /// Draws the label format (letter-size PDF) with the guide number, sender, recipient and
        /// packages, saves it as the label file of the guide and shows it when show is true.
        /// </summary>
        public Label GenerateLabelFormat(Shipment shipment, string trackingNumber, bool show)
        {
            Label label = new Label();
            try
            {
                byte[] pdf = DrawLabelFormat(shipment, trackingNumber);
                label = utilShipmentLabel.ObtenerEtiquetaDelEnvio(trackingNumber, pdf, true, shipment.ShipmentId, labelOutputFormat);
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

        private byte[] DrawLabelFormat(Shipment shipment, string trackingNumber)
        {
            // PDFsharp (Core build) needs a font source; under Windows it may use the system fonts.
            if (GlobalFontSettings.FontResolver == null && !GlobalFontSettings.UseWindowsFontsUnderWindows)
                GlobalFontSettings.UseWindowsFontsUnderWindows = true;

            PdfDocument document = new PdfDocument();
            PdfPage page = document.AddPage();
            page.Size = PdfSharp.PageSize.Letter;

            XFont titleFont = new XFont("Arial", 20, XFontStyleEx.Bold);
            XFont headerFont = new XFont("Arial", 12, XFontStyleEx.Bold);
            XFont textFont = new XFont("Arial", 10, XFontStyleEx.Regular);
            XFont guideFont = new XFont("Arial", 26, XFontStyleEx.Bold);

            using (XGraphics gfx = XGraphics.FromPdfPage(page))
            {
                double x = 40;
                double y = 50;
                double width = page.Width.Point - 2 * x;

                gfx.DrawString(_ConstSistema.STRING_PROVEEDOR_FLECHA_AM, titleFont, XBrushes.Black, new XRect(x, y, width, 24), XStringFormats.TopLeft);
                gfx.DrawString("Fecha: " + shipment.ShipmentDate.ToString("dd/MM/yyyy"), textFont, XBrushes.Black, new XRect(x, y + 6, width, 14), XStringFormats.TopRight);
                y += 40;

                gfx.DrawRectangle(XPens.Black, x, y, width, 50);
                gfx.DrawString("GUÍA: " + trackingNumber, guideFont, XBrushes.Black, new XRect(x, y, width, 50), XStringFormats.Center);
                y += 70;

                y = DrawContact(gfx, "REMITENTE", shipment.Sender, x, y, width, headerFont, textFont);
                y += 15;
                y = DrawContact(gfx, "DESTINATARIO", shipment.Recipient, x, y, width, headerFont, textFont);
                y += 15;

                gfx.DrawString("PAQUETES: " + shipment.Packages.Count, headerFont, XBrushes.Black, x, y);
                y += 18;
                for (int i = 0; i < shipment.Packages.Count; i++)
                {
                    Package package = shipment.Packages[i];
                    string line = string.Format("{0}. {1} kg  {2} x {3} x {4} cm  Contenido: {5}  Referencia: {6}",
                        i + 1, package.Weight, package.Length, package.Width, package.Height, package.Content, package.Reference);
                    gfx.DrawString(line, textFont, XBrushes.Black, x, y);
                    y += 14;
                }
            }

            using (MemoryStream stream = new MemoryStream())
            {
                document.Save(stream, false);
                return stream.ToArray();
            }
        }

        private double DrawContact(XGraphics gfx, string title, Contact contact, double x, double y, double width, XFont headerFont, XFont textFont)
        {
            gfx.DrawString(title, headerFont, XBrushes.Black, x, y);
            y += 18;
            if (contact == null)
                return y;

            string[] lines =
            {
                contact.ContactName,
                contact.Company,
                contact.StreetLine1,
                contact.StreetLine2,
                string.Format("C.P. {0}  {1}, {2}, {3}", contact.ZipCode, contact.City, contact.State, contact.Country),
                string.Format("Tel. {0} {1}", contact.Phone1, contact.Ext1)
            };
            foreach (string line in lines.Where(l => !string.IsNullOrWhiteSpace(l)))
            {
                gfx.DrawString(line, textFont, XBrushes.Black, x, y);
                y += 14;
            }
            return y;
        }
    }
}
