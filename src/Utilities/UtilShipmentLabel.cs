using DrariLix.DAL;
using DrariLix.Models;
using PdfSharp;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace DrariLix.Utilities
{
    /// <summary>
    /// Builds the Label of a carrier label file, merges several labels into one PDF and writes a
    /// label (or invoice) to the carrier's folder and opens it.
    /// </summary>
    public class UtilShipmentLabel
    {
        private const string CONTENT_TYPE_PDF = "application/pdf";

        private readonly CtrlLabel ctrlLabel = new CtrlLabel();

        /// <summary>
        /// Label for one carrier file (a PDF or, for thermal labels, an image), named after the
        /// tracking number. esEtiquetaPrincipal marks the master label of the shipment (false for
        /// the follow-up pieces of a FedEx multi-piece shipment). The format is the label output
        /// format the file was requested in ("PDF TAMAÑO CARTA" or "ETIQUETA TÉRMICA").
        /// </summary>
        public Label ObtenerEtiquetaDelEnvio(string trackingNumber, byte[] image, bool esEtiquetaPrincipal, long shipmentId, string formato)
        {
            string contentType = GetContentType(image);
            var label = new Label(0, shipmentId, trackingNumber, trackingNumber + GetExtension(contentType), contentType, image, esEtiquetaPrincipal, false, true);
            label.IsSuccessful = image != null && image.Length > 0;
            return label;
        }

        /// <summary>
        /// Merges the labels, in list order, into one PDF: PDF labels keep their pages, image
        /// labels get a page each (letter size for "PDF TAMAÑO CARTA", 4x6 in for "ETIQUETA
        /// TÉRMICA"). A label without bytes is read again from the Labels table by shipment and
        /// tracking number. The result is the master label of the shipment, named
        /// "{shipmentId}_{trackingNumber}.pdf".
        /// </summary>
        public Label ObtenerEtiquetaCombinada(List<Label> etiquetas, string trackingNumber, long shipmentId, string formato)
        {
            using (var documentoCombinado = new PdfDocument())
            {
                foreach (Label etiqueta in etiquetas)
                {
                    byte[] bytes = GetBytesDeLaEtiqueta(etiqueta);
                    if (bytes == null || bytes.Length == 0)
                    {
                        continue;
                    }

                    if (GetContentType(bytes) == CONTENT_TYPE_PDF)
                    {
                        using (var ms = new MemoryStream(bytes))
                        using (PdfDocument documento = PdfReader.Open(ms, PdfDocumentOpenMode.Import))
                        {
                            foreach (PdfPage pagina in documento.Pages)
                            {
                                documentoCombinado.AddPage(pagina);
                            }
                        }
                    }
                    else
                    {
                        AgregarImagenComoPagina(documentoCombinado, bytes, formato);
                    }
                }

                if (documentoCombinado.PageCount == 0)
                {
                    throw new InvalidOperationException("No hay etiquetas que combinar.");
                }

                using (var output = new MemoryStream())
                {
                    documentoCombinado.Save(output, false);
                    var label = new Label(0, shipmentId, trackingNumber, string.Format("{0}_{1}.pdf", shipmentId, trackingNumber),
                                          CONTENT_TYPE_PDF, output.ToArray(), true, false, true);
                    label.IsSuccessful = true;
                    return label;
                }
            }
        }

        /// <summary>
        /// Writes the file to the carrier's label folder (invoices, called without a carrier, go to
        /// the invoice folder), replacing a file of the same name, and opens it with its
        /// associated program. Under Mono on Linux the C:\DrariLix\... folder is a relative name.
        /// </summary>
        public void MostrarEtiqueta(string fileName, byte[] bytes, int carrierId = 0)
        {
            string rutaCarpeta = GetRutaDeLaCarpeta(carrierId);
            if (!Directory.Exists(rutaCarpeta))
            {
                Directory.CreateDirectory(rutaCarpeta);
            }

            string ruta = rutaCarpeta + fileName;
            File.WriteAllBytes(ruta, bytes);
            try
            {
                Process.Start(ruta);
            }
            catch (Win32Exception)
            {
                // No program is associated with the file type on this machine; the file stays
                // written in the folder.
            }
        }

        private byte[] GetBytesDeLaEtiqueta(Label etiqueta)
        {
            if (etiqueta == null)
            {
                return null;
            }
            if (etiqueta.FileBytes != null && etiqueta.FileBytes.Length > 0)
            {
                return etiqueta.FileBytes;
            }

            Label guardada = ctrlLabel.GetEtiquetaDeLaGuiaByIdEnvioAndNumeroRastreo(etiqueta.ShipmentId, etiqueta.TrackingNumber);
            return guardada?.FileBytes;
        }

        private static void AgregarImagenComoPagina(PdfDocument documento, byte[] bytes, string formato)
        {
            PdfPage pagina = documento.AddPage();
            if (formato == _ConstSistema.FORMATO_ETIQUETA_TERMICA)
            {
                pagina.Width = XUnit.FromInch(4);
                pagina.Height = XUnit.FromInch(6);
            }
            else
            {
                pagina.Size = PageSize.Letter;
            }

            using (var ms = new MemoryStream(GetImagenCompatible(bytes)))
            using (XImage imagen = XImage.FromStream(ms))
            using (XGraphics gfx = XGraphics.FromPdfPage(pagina))
            {
                // The image is scaled to fit the page, keeping its proportions, and centred.
                double anchoPagina = pagina.Width.Point;
                double altoPagina = pagina.Height.Point;
                double escala = Math.Min(anchoPagina / imagen.PointWidth, altoPagina / imagen.PointHeight);
                double ancho = imagen.PointWidth * escala;
                double alto = imagen.PointHeight * escala;
                gfx.DrawImage(imagen, (anchoPagina - ancho) / 2, (altoPagina - alto) / 2, ancho, alto);
            }
        }

        /// <summary>
        /// PNG and JPEG go to PDFsharp as they are; other images (e.g. the GIF of a UPS label) are
        /// turned into PNG first.
        /// </summary>
        private static byte[] GetImagenCompatible(byte[] bytes)
        {
            string contentType = GetContentType(bytes);
            if (contentType == "image/png" || contentType == "image/jpeg")
            {
                return bytes;
            }

            using (var input = new MemoryStream(bytes))
            using (System.Drawing.Image imagen = System.Drawing.Image.FromStream(input))
            using (var output = new MemoryStream())
            {
                imagen.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                return output.ToArray();
            }
        }

        private static string GetContentType(byte[] bytes)
        {
            if (bytes == null || bytes.Length < 4)
            {
                return "application/octet-stream";
            }
            if (bytes[0] == '%' && bytes[1] == 'P' && bytes[2] == 'D' && bytes[3] == 'F')
            {
                return CONTENT_TYPE_PDF;
            }
            if (bytes[0] == 0x89 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
            {
                return "image/png";
            }
            if (bytes[0] == 0xFF && bytes[1] == 0xD8)
            {
                return "image/jpeg";
            }
            if (bytes[0] == 'G' && bytes[1] == 'I' && bytes[2] == 'F')
            {
                return "image/gif";
            }
            if (bytes[0] == 'B' && bytes[1] == 'M')
            {
                return "image/bmp";
            }
            return "application/octet-stream";
        }

        private static string GetExtension(string contentType)
        {
            switch (contentType)
            {
                case CONTENT_TYPE_PDF: return ".pdf";
                case "image/png": return ".png";
                case "image/jpeg": return ".jpg";
                case "image/gif": return ".gif";
                case "image/bmp": return ".bmp";
                default: return ".bin";
            }
        }

        private static string GetRutaDeLaCarpeta(int carrierId)
        {
            switch (carrierId)
            {
                case 0: return _ConstSistema.INVOICE_PATH;
                case _ConstSistema.ID_PROVEEDOR_FEDEX: return _ConstSistema.FEDEX_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_ESTAFETA: return _ConstSistema.ESTAFETA_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_REDPACK: return _ConstSistema.REDPACK_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_SENDA_EX: return _ConstSistema.SENDEX_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_TUFESA: return _ConstSistema.TUFESA_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_UPS: return _ConstSistema.UPS_LABEL_PATH;
                case _ConstSistema.ID_PROVEEDOR_DHL:
                case _ConstSistema.ID_PROVEEDOR_DHL_FENBEVEL: return _ConstSistema.DHL_LABEL_PATH;
                default: return _ConstSistema.GENERICO_LABEL_PATH;
            }
        }
    }
}
