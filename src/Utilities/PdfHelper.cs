using PdfSharp.Pdf;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;
using PdfSharp.Pdf.IO;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace DrariLix.Utilities
{
    public static class PdfHelper
    {
        /// <summary>
        /// Replaces a text shown on the pages of a PDF (e.g. an account number printed on a carrier
        /// label) by editing the page content streams: the string operands of the text operators
        /// Tj, ', " and TJ (a TJ array is read as one text). Text drawn with a font whose codes are
        /// not the characters themselves (e.g. Identity-H glyph ids) is not found. Bytes that are
        /// not a PDF (e.g. a PNG thermal label), or a PDF where the text is not found, come back
        /// unchanged.
        /// </summary>
        public static byte[] ReplaceTextOfPdf(byte[] pdf, string textToFind, string replacement)
        {
            if (pdf == null || pdf.Length < 5 || string.IsNullOrEmpty(textToFind) || Encoding.ASCII.GetString(pdf, 0, 5) != "%PDF-")
            {
                return pdf;
            }

            replacement = replacement ?? string.Empty;

            try
            {
                using (var input = new MemoryStream(pdf))
                using (PdfDocument document = PdfReader.Open(input, PdfDocumentOpenMode.Modify))
                {
                    bool changed = false;
                    foreach (PdfPage page in document.Pages)
                    {
                        CSequence content = ContentReader.ReadContent(page);
                        if (ReplaceInSequence(content, textToFind, replacement))
                        {
                            page.Contents.ReplaceContent(content);
                            changed = true;
                        }
                    }

                    if (!changed)
                    {
                        return pdf;
                    }

                    using (var output = new MemoryStream())
                    {
                        document.Save(output, false);
                        return output.ToArray();
                    }
                }
            }
            catch (Exception)
            {
                // A PDF that PDFsharp cannot read or write is returned as it came.
                return pdf;
            }
        }

        private static bool ReplaceInSequence(CSequence sequence, string textToFind, string replacement)
        {
            bool changed = false;
            foreach (CObject obj in sequence)
            {
                if (obj is COperator op)
                {
                    if (op.Name == "Tj" || op.Name == "'" || op.Name == "\"")
                    {
                        foreach (CString text in op.Operands.OfType<CString>())
                        {
                            if (text.Value != null && text.Value.Contains(textToFind))
                            {
                                text.Value = text.Value.Replace(textToFind, replacement);
                                changed = true;
                            }
                        }
                    }
                    else if (op.Name == "TJ")
                    {
                        foreach (CArray array in op.Operands.OfType<CArray>())
                        {
                            string joined = string.Concat(array.OfType<CString>().Select(s => s.Value));
                            if (joined.Contains(textToFind))
                            {
                                // The pieces become one string; the kerning between them is lost.
                                CString first = array.OfType<CString>().First();
                                first.Value = joined.Replace(textToFind, replacement);
                                array.Clear();
                                array.Add(first);
                                changed = true;
                            }
                        }
                    }
                }
                else if (obj is CSequence inner && !(obj is CArray))
                {
                    changed |= ReplaceInSequence(inner, textToFind, replacement);
                }
            }
            return changed;
        }
    }
}
