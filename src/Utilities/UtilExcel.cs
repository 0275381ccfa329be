/*
 * Turns carrier invoice spreadsheets and shipment upload spreadsheets into CarrierBill and
 * Shipment objects, and writes DataGridView contents out as tab-separated text files. Every reader
 * loads the first sheet through ReadExcel into a DataTable with no header row, then pulls cells by
 * 1-based column numbers (mostly kept in the nested Cols… classes) through GetValue and its typed
 * wrappers. The invoice readers share ProcessCarrierBill, which skips a per-format count of
 * leading rows, builds one bill per row in parallel through a per-format delegate, and turns
 * failing rows into placeholder bills marked ERROR. The shipment readers also process rows in
 * parallel, but they log failing rows to the console and drop them. Date cells go through
 * TryParseDate, which returns the current time when a cell is blank or matches no format.
 */
using ExcelDataReader;
using DrariLix.DAL;
using DrariLix.Models;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Globalization;

namespace DrariLix.Utilities
{
    /// <summary>
    /// Holds no instance state beyond constants, so one instance can serve any number of reads and
    /// exports; all per-call data lives in locals and in the concurrent bags filled by the parallel
    /// loops.
    /// </summary>
    public class UtilExcel
    {

        /// <summary>
        /// Count of leading rows ProcessCarrierBill skips for most invoice formats, also used to
        /// turn a zero-based table index into the 1-based spreadsheet row shown in error messages
        /// (index 0 after one skipped row is reported as row 2).
        /// </summary>
        private const int FIRST_ROW = 1;
        /// <summary>
        /// Six leading rows are skipped before the first data row of this format, so the first
        /// processed row is reported as row 7.
        /// </summary>
        private const int REDPACK_FIRST_ROW = 6;
        /// <summary>
        /// Two leading rows are skipped, so the first processed row is reported as row 3.
        /// </summary>
        private const int DHL_FIRST_ROW = 2;
        /// <summary>
        /// Zero means nothing is skipped: the very first sheet row is handed to the bill builder
        /// and reported as row 1.
        /// </summary>
        private const int ORDER_EXPRESS_FIRST_ROW = 0;

        // Constantes de formato
        private const string UTF16_ENCODING = "windows-1254";
        /// <summary>
        /// Primary exact format for the day.month.year invoice dates; TryParseDate tries it before
        /// the two generic formats below.
        /// </summary>
        private const string DATE_FORMAT_DD_MM_YYYY = "dd.MM.yyyy";
        /// <summary>
        /// This and the next format are tried on every date, after any primary format the caller
        /// passes.
        /// </summary>
        private const string DATE_FORMAT_YYYYMMDD = "yyyyMMdd";
        private const string DATE_FORMAT_DD_MMM_YYYY = "dd-MMM-yyyy";
        /// <summary>
        /// Primary format for the shipment date column, which carries a time of day as well as the
        /// date.
        /// </summary>
        private const string DATE_FORMAT_DD_MM_YYYY_HH_MM_SS = "dd/MM/yyyy HH:mm:ss";

        // Constantes de negocio
        private const int ESTAFETA_CHARGES_OFFSET = 1;
        /// <summary>
        /// Stride between charge columns in the Redpack-style invoice: the charge loop reads every
        /// third column starting at its first charge column.
        /// </summary>
        private const int REDPACK_CHARGES_OFFSET = 3;
        /// <summary>
        /// Multiplier applied to summed charges, adding 16 percent: charges summing to 150 become
        /// 174.00.
        /// </summary>
        private static readonly decimal TAX_RATE = 1.16m;
        /// <summary>
        /// When a contact's looked-up country code equals this code, its country text is replaced
        /// by the standard label on the next line, so differently spelled country cells end up with
        /// one label.
        /// </summary>
        private const string MEXICO_COUNTRY_CODE = "MX";
        private const string MEXICO_COUNTRY = "MÉXICO (MX)";
        /// <summary>
        /// Currency set on customs value and on the zeroed prices of packages built from the
        /// shipment upload sheet.
        /// </summary>
        private const string MEXICO_CURRENCY = "MXN";
        /// <summary>
        /// Volumetric divisor: a 40 × 30 × 20 box gives 24000 / 5000 = 4.8, which competes with the
        /// physical weight in the Estafeta reader; the same value is stored on each uploaded
        /// package as its DivisionRule.
        /// </summary>
        private const int DIVISION_RULE = 5000;
        /// <summary>
        /// A zip code of exactly this length gets ZIP_CODE_PREFIX in front, restoring a leading
        /// zero a spreadsheet stripped by treating the code as a number.
        /// </summary>
        private const int ZIP_CODE_LENGTH = 4;
        private const string ZIP_CODE_PREFIX = "0";

        /// <summary>
        /// Writes only the named columns, in the order given, as a tab-separated file; the names
        /// must match grid column names because header and cell lookups both go through
        /// dGV.Columns[name], and those lookups run outside WriteToFile's try, so a failure there
        /// reaches the caller instead of the returned result.
        /// </summary>
        public OperationResult ExportarColumnasEspecificasDelDgvAXls(List<string> columnasAExportar,
            DataGridView dGV,
            string filename)
        {

            var resultado = new OperationResult();

            var stOutput = new StringBuilder();
            foreach (var columnaName in columnasAExportar)
            {
                // Header text is written as is, each followed by a tab, so every line ends with a
                // trailing tab.
                stOutput.Append(dGV.Columns[columnaName].HeaderText + "\t");
            }
            stOutput.AppendLine();

            // Export data.
            foreach (DataGridViewRow dgvr in dGV.Rows)
            {
                foreach (var columnaName in columnasAExportar)
                {
                    // The column is resolved by name to its position on every row, so cells come
                    // out in the order of columnasAExportar rather than the grid's display order.
                    var columnIndex = dGV.Columns[columnaName].Index;
                    // Wrapping each value as ="value" makes a spreadsheet opening the file show it
                    // as literal text, so a value like 00123 keeps its leading zeros instead of
                    // becoming 123; a null cell is written as ="".
                    stOutput.Append(string.Format("=\"{0}\"\t", dgvr.Cells[columnIndex].Value ?? ""));
                }
                stOutput.AppendLine();
            }

            // The text is built completely in memory before a single write, so nothing reaches
            // disk until every row has been formatted.
            return WriteToFile(filename, stOutput, resultado);
        }

        /// <summary>
        /// Same output shape as the column-filtered export, but every grid column is written in
        /// collection order, with the same ="value" cell wrapping and trailing tabs.
        /// </summary>
        public OperationResult ExportarDgvAXls(DataGridView dGV, string filename)
        {
            var resultado = new OperationResult();

            var stOutput = new StringBuilder();
            foreach (DataGridViewColumn dgvc in dGV.Columns)
            {
                stOutput.Append(dgvc.HeaderText + "\t");
            }
            stOutput.AppendLine();

            // Export data
            foreach (DataGridViewRow dgvr in dGV.Rows)
            {
                foreach (DataGridViewCell dgvcell in dgvr.Cells)
                {
                    // Cells are taken in the row's cell order, which lines up with the header loop
                    // above because both walk the grid's column collection.
                    stOutput.Append(string.Format("=\"{0}\"\t", dgvcell.Value ?? ""));
                }
                stOutput.AppendLine();
            }

            return WriteToFile(filename, stOutput, resultado);
        }

        /// <summary>
        /// Shared write step for both exports: encodes the whole text with the code page named by
        /// UTF16_ENCODING and reports success or the exception message through the OperationResult
        /// the caller created.
        /// </summary>
        private OperationResult WriteToFile(string filename, StringBuilder stOutput, OperationResult resultado)
        {
            try
            {
                // Encoding happens before the file is opened, so an encoding failure leaves any
                // existing file untouched.
                byte[] by = Encoding.GetEncoding(UTF16_ENCODING).GetBytes(stOutput.ToString());
                // FileMode.Create replaces an existing file of the same name rather than
                // appending.
                using (var fs = new FileStream(filename, FileMode.Create))
                {
                    using (var w = new BinaryWriter(fs))
                    {
                        w.Write(by);
                    }
                }
                resultado.IsSuccessful = true;
            }
            catch (Exception ex)
            {
                // Any failure while encoding or writing is reported through the result instead of
                // thrown; the caller must check IsSuccessful and read Message.
                resultado.IsSuccessful = false;
                resultado.Message = ex.Message;
            }
            return resultado;
        }

        /// <summary>
        /// Core cell reader: colIndex is 1-based (column 7 reads row[6]), and for non-string
        /// targets the cell text is cleaned before the converter runs. Any failure is rethrown with
        /// column number, name, row number and raw value, and that message is what ends up in ERROR
        /// bills or console lines.
        /// </summary>
        private T GetValue<T>(DataRow row, int colIndex, int rowIndex, string colName, Func<object, T> converter)
        {
            try
            {
                // Subtracting one maps the 1-based column constants onto the DataTable's
                // zero-based columns.
                var value = row[colIndex - 1];

                // Solo procesar si el valor no es null y el tipo destino no es string
                if (value != null && typeof(T) != typeof(string))
                {
                    // String targets skip this cleanup and reach the converter with the raw cell
                    // object; everything else is converted through its text form, which also turns
                    // a numeric or date cell into culture-formatted text.
                    string strValue = value.ToString();

                    // Procesar caracteres especiales y espacios
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // Reemplazar caracteres especiales comunes
                        strValue = strValue.Replace("\u00A0", ""); // Non-breaking space
                        // Removing the currency sign lets amounts such as $150.00 parse as plain
                        // numbers.
                        strValue = strValue.Replace("$", ""); // Eliminar signo pesos  
                        // After trimming, non-date targets also lose every inner whitespace
                        // character, so "$ 1 234.50" becomes "1234.50"; dates keep inner spaces so
                        // a date and time separated by a space still parse.
                        strValue = strValue.Trim();

                        // Eliminar cualquier otro caracter no visible
                        if (typeof(T) != typeof(DateTime)) strValue = new string(strValue.Where(c => !Char.IsWhiteSpace(c)).ToArray());
                    }

                    // Usar el valor procesado
                    value = strValue;
                }

                // An empty string reaching Convert.ToDecimal, ToInt32 or ToInt64 throws a
                // FormatException, which is why the charge loops and date reads check for blank
                // text first.
                return converter(value);
            }
            catch (Exception ex)
            {
                // Builds a message such as "Columna 12 (PesoInicial), Fila 5, Valor: 'x': …" so
                // the caller can locate the bad cell in the spreadsheet.
                var valueStr = row[colIndex - 1]?.ToString() ?? "NULL";
                throw new Exception($"Columna {colIndex} ({colName}), Fila {rowIndex}, Valor: '{valueStr}': {ex.Message}");
            }
        }

        private string GetStringValue(DataRow row, int colIndex, int rowIndex, string colName)
        {
            // The null-coalescing guarantees callers a non-null string, so they can call ToLower,
            // Substring or Length on the result without a null check.
            return GetValue(row, colIndex, rowIndex, colName, Convert.ToString) ?? string.Empty;
        }

        private decimal GetDecimalValue(DataRow row, int colIndex, int rowIndex, string colName)
        {
            // Convert.ToDecimal on the cleaned text uses the current culture, so decimal and
            // thousands separators are read according to the machine's regional settings.
            return GetValue(row, colIndex, rowIndex, colName, Convert.ToDecimal);
        }

        private DateTime GetDateValue(DataRow row, int colIndex, int rowIndex, string colName, string format = null)
        {
            // The cleaned text is parsed by TryParseDate; a format passed here is tried first, and
            // a blank or unparseable cell yields the current time instead of an error.
            return GetValue(row, colIndex, rowIndex, colName, value =>
                TryParseDate(Convert.ToString(value), format));
        }

        private long GetInt64Value(DataRow row, int colIndex, int rowIndex, string colName)
        {
            return GetValue(row, colIndex, rowIndex, colName, Convert.ToInt64);
        }

        private int GetInt32Value(DataRow row, int colIndex, int rowIndex, string colName)
        {
            return GetValue(row, colIndex, rowIndex, colName, Convert.ToInt32);
        }

        private bool GetBooleanValue(DataRow row, int colIndex, int rowIndex, string colName)
        {
            // True only when the cleaned text is exactly "1"; "0", blank, "true" or "yes" all give
            // false.
            return GetValue(row, colIndex, rowIndex, colName, value => Convert.ToString(value) == "1");
        }


        /// <summary>
        /// Reads one spreadsheet of packages into a single Shipment, using fixed column numbers 1
        /// to 12 and matching each row's carrier text against the carrier list. Rows that fail are
        /// written to the console and left out; a failure outside the row loop empties the package
        /// list.
        /// </summary>
        public Shipment GetShipmentFromXls(string path)
        {
            var shipment = new Shipment();
            // A concurrent bag is needed because the parallel loop adds from several threads;
            // packages end up in the shipment in no particular row order.
            var packages = new ConcurrentBag<Package>();

            try
            {
                // The carrier list is loaded once before the loop so every row matches against the
                // same snapshot instead of querying per row.
                DataTable dt = ReadExcel(path, FIRST_ROW);

                CtrlCarrier ctrlCarrier = new CtrlCarrier();
                var carriers = ctrlCarrier.GetProveedores();

                // No rows are skipped here, so a header row is processed like data and, if its
                // cells fail to convert, is logged and dropped like any bad row; the reported row
                // number is the table index plus 2.
                Parallel.ForEach(dt.AsEnumerable().Select((row, index) => new { row, Index = index + FIRST_ROW + 1 }), item =>
                {
                    try
                    {
                        DataRow row = item.row;
                        int rowIndex = item.Index;

                        // The nested assignments set Amount on price and value objects the Package
                        // already holds instead of creating new ones.
                        var package = new Package
                        {
                            PackageId = GetInt64Value(row, 1, rowIndex, "PackageId"),
                            TrackingNumber = GetStringValue(row, 2, rowIndex, "TrackingNumber"),
                            PublicPrice = { Amount = GetDecimalValue(row, 4, rowIndex, "PublicPrice") },
                            PurchasePrice = { Amount = GetDecimalValue(row, 5, rowIndex, "PurchasePrice") },
                            Weight = GetDecimalValue(row, 6, rowIndex, "Weight"),
                            Length = GetDecimalValue(row, 7, rowIndex, "Length"),
                            Height = GetDecimalValue(row, 8, rowIndex, "Height"),
                            Width = GetDecimalValue(row, 9, rowIndex, "Width"),
                            DeclaredValue = { Amount = GetDecimalValue(row, 11, rowIndex, "DeclaredValue") },
                            IsPickedUp = !GetStringValue(row, 12, rowIndex, "IsPickedUp").ToLower().Contains("no")
                        };

                        // Matching is a case-insensitive substring test: a cell reading "Alpha
                        // Express" matches a carrier named "Alpha". When several carrier names
                        // fit, the first in the list wins, and no match throws so the row is
                        // skipped.
                        string excelCarrier = GetStringValue(row, 3, rowIndex, "Carrier").ToLower();
                        var matchedCarrier = carriers.FirstOrDefault(c => excelCarrier.Contains(c.CarrierName.ToLower()));
                        package.Service.Carrier.CarrierId = matchedCarrier?.CarrierId ?? throw new Exception("Carrier not found");
                        // IsPickedUp above is false only when column 12 contains "no" in any case,
                        // so "No" gives false while "Sí" or a blank cell gives true.
                        packages.Add(package);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine($"Fila {item.Index}: {ex.Message}");
                    }
                });

                // The shipment receives packages only after the whole parallel loop has finished,
                // so it is never touched from worker threads.
                shipment.Packages.AddRange(packages);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Clearing here means a file-level failure, such as the file failing to open,
                // returns a shipment with no packages rather than a partial one.
                shipment.Packages.Clear();
            }

            return shipment;
        }

        /// <summary>
        /// Opens the file read-only and returns the first sheet with every row as data, header
        /// included; firstRow is not used here, so skipping is up to the caller.
        /// </summary>
        private DataTable ReadExcel(string path, int firstRow)
        {
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    // With UseHeaderRow false the columns get generated names and row 0 is the
                    // sheet's first line, which is what keeps the 1-based column constants and the
                    // row skip counts aligned with the sheet.
                    var result = reader.AsDataSet(new ExcelDataSetConfiguration()
                    {
                        ConfigureDataTable = (_) => new ExcelDataTableConfiguration()
                        {
                            UseHeaderRow = false,
                        }
                    });

                    // Only the first worksheet is read; other sheets in the workbook are ignored.
                    return result.Tables[0];
                }
            }
        }


        /// <summary>
        /// Shared invoice pipeline: skips firstRow rows, then calls createBill in parallel with the
        /// row, its 1-based sheet row number, the file name without directory and the whole table.
        /// Each failing row becomes a bill whose NumeroDeFactura carries the error and whose guide
        /// number is ERROR-ERROR, so callers can find failures in the returned list.
        /// </summary>
        private List<CarrierBill> ProcessCarrierBill(string path, int firstRow, Func<DataRow, int, string, DataTable, CarrierBill> createBill)
        {
            // Rows finish in any order across threads, so the returned list is not in spreadsheet
            // order.
            var carrierBills = new ConcurrentBag<CarrierBill>();

            try
            {
                DataTable dt = ReadExcel(path, firstRow);

                // Index restarts at zero after the skip, so adding firstRow + 1 yields the sheet
                // row: with six skipped rows the first processed one is reported as 7.
                Parallel.ForEach(dt.AsEnumerable().Skip(firstRow).Select((row, index) => new { row, Index = index + firstRow + 1 }), item =>
                {
                    try
                    {
                        // The file name is computed per row but is the same for all rows; some
                        // formats store it as the invoice number.
                        carrierBills.Add(createBill(item.row, item.Index, System.IO.Path.GetFileName(path), dt));
                    }
                    catch (Exception ex)
                    {
                        // A per-row failure adds a placeholder instead of stopping the loop, so
                        // one bad row never loses the rest of the file.
                        carrierBills.Add(new CarrierBill
                        {
                            NumeroDeFactura = $"ERROR: Fila {item.Index}, {ex.Message}",
                            NumeroDeGuiaFacturada = "ERROR-ERROR"
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                // A failure before or around the loop, such as an unreadable file, replaces
                // everything with a single error bill.
                carrierBills = new ConcurrentBag<CarrierBill>
                {
                    new CarrierBill
                    {
                        // The reported row is simply the first data row of the format, since no
                        // row was being processed when the error happened.
                        NumeroDeFactura = $"ERROR: Fila {firstRow + 1}, {ex.Message}",
                        NumeroDeGuiaFacturada = "ERROR-ERROR"
                    }
                };
            }

            return carrierBills.ToList();
        }

        /// <summary>
        /// This reader stores the file name as the invoice number, derives physical and volumetric
        /// weight from several columns, and totals a fixed block of charge columns before applying
        /// tax.
        /// </summary>
        public List<CarrierBill> GetFacturaEstafetaFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                // The invoice number comes from the file name, so every bill from one file shares
                // it.
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = fileName,
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVFacturaEstafeta.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVFacturaEstafeta.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVFacturaEstafeta.ServicioFacturado, i, "ServicioFacturado"),
                    FechaDeEnvioFacturada = GetDateValue(row, ColsDGVFacturaEstafeta.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada"),
                    FechaDeEntregaFacturada = GetDateValue(row, ColsDGVFacturaEstafeta.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada"),
                    Largo = GetDecimalValue(row, ColsDGVFacturaEstafeta.Largo, i, "Largo"),
                    Ancho = GetDecimalValue(row, ColsDGVFacturaEstafeta.Ancho, i, "Ancho"),
                    Alto = GetDecimalValue(row, ColsDGVFacturaEstafeta.Alto, i, "Alto")
                };

                var pesoInicial = GetDecimalValue(row, ColsDGVFacturaEstafeta.PesoInicial, i, "PesoInicial");
                var sobrepeso = GetDecimalValue(row, ColsDGVFacturaEstafeta.Sobrepeso, i, "Sobrepeso");

                // Physical weight is initial weight plus overweight, for example 3 + 1 = 4.
                carrierBill.PesoFisico = pesoInicial + sobrepeso;
                // Billed weight is the larger of physical and volumetric weight: with dimensions
                // 40, 30, 20 the volumetric value is 24000 / 5000 = 4.8, which beats a physical
                // weight of 4.
                carrierBill.PesoMaximoFacturado = Math.Max(carrierBill.PesoFisico, (carrierBill.Largo * carrierBill.Ancho * carrierBill.Alto) / DIVISION_RULE);

                // Subtracting and re-adding ESTAFETA_CHARGES_OFFSET cancels out, so the loop reads
                // 1-based columns 20 through 54 inclusive, 35 charge columns in all.
                for (var column = ColsDGVFacturaEstafeta.MontoTotalCobradoDeLaGuiaFacturadaInicio - ESTAFETA_CHARGES_OFFSET; column <= ColsDGVFacturaEstafeta.MontoTotalCobradoDeLaGuiaFacturadaFin - ESTAFETA_CHARGES_OFFSET; column++)
                {
                    // Blank charge cells are skipped before the decimal read, because an empty
                    // string would make the decimal conversion throw and turn the whole row into
                    // an error bill.
                    if (!string.IsNullOrWhiteSpace(GetStringValue(row, column + ESTAFETA_CHARGES_OFFSET, i, $"MontoTotalCobradoDeLaGuiaFacturada_{column + ESTAFETA_CHARGES_OFFSET}")))
                    {
                        carrierBill.MontoTotalRealmenteCobradoDeLaGuiaFacturada +=
                            GetDecimalValue(row, column + ESTAFETA_CHARGES_OFFSET, i, $"MontoTotalCobradoDeLaGuiaFacturada_{column + ESTAFETA_CHARGES_OFFSET}");
                    }
                }
                // Tax is applied once to the summed charges, so charges of 100 and 50 give 150 ×
                // 1.16 = 174.00.
                carrierBill.MontoTotalRealmenteCobradoDeLaGuiaFacturada *= TAX_RATE;
                return carrierBill;
            });
        }

        /// <summary>
        /// This reader takes every value, including the total amount and billed weight, directly
        /// from its own columns; dates are set only when their cells have text.
        /// </summary>
        public List<CarrierBill> GetFacturaFedexFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVFacturaFedex.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVFacturaFedex.NumeroDeGuiaFacturada, i, "NumeroDeFactura"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVFacturaFedex.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVFacturaFedex.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVFacturaFedex.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVFacturaFedex.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVFacturaFedex.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVFacturaFedex.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVFacturaFedex.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                // A blank date cell leaves the bill's date at its default instead of being
                // replaced with the current time by TryParseDate.
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaFedex.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVFacturaFedex.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada");
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaFedex.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVFacturaFedex.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada");
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// This reader skips six leading rows, drops the first character of the guide number and
        /// sums charges from every third column to the end of the row before applying tax.
        /// </summary>
        public List<CarrierBill> GetFacturaRedpackFromXls(string path)
        {

            return ProcessCarrierBill(path, REDPACK_FIRST_ROW, (row, i, fileName, dt) =>
            {
                // Substring(1) removes the guide cell's first character; a blank guide cell makes
                // Substring throw, and the row comes back as an error bill.
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = fileName,
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVFacturaRedpack.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada").Substring(1),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVFacturaRedpack.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVFacturaRedpack.ServicioFacturado, i, "ServicioFacturado"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVFacturaRedpack.PesoMaximoFacturado, i, "PesoMaximoFacturado")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaRedpack.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVFacturaRedpack.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada");
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaRedpack.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVFacturaRedpack.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada");
                }

                // Starts at zero-based column 16 and steps by three while inside the table,
                // reading 1-based columns 17, 20, 23 and so on; with 26 columns it reads 17, 20,
                // 23 and 26, then stops.
                for (var column = ColsDGVFacturaRedpack.MontoTotalCobradoDeLaGuiaFacturada - 1; column < dt.Columns.Count; column += REDPACK_CHARGES_OFFSET)
                {
                    if (!string.IsNullOrWhiteSpace(GetStringValue(row, column + 1, i, $"MontoTotalCobradoDeLaGuiaFacturada_{column + 1}")))
                    {
                        carrierBill.MontoTotalRealmenteCobradoDeLaGuiaFacturada +=
                            GetDecimalValue(row, column + 1, i, $"MontoTotalCobradoDeLaGuiaFacturada_{column + 1}");
                    }
                }
                // As in the Estafeta reader, tax is applied to the total of the non-blank charge
                // columns.
                carrierBill.MontoTotalRealmenteCobradoDeLaGuiaFacturada *= TAX_RATE;
                return carrierBill;
            });
        }

        /// <summary>
        /// Same shape as the FedEx reader but with this format's columns; several fields share a
        /// column, so the same cell text fills more than one property.
        /// </summary>
        public List<CarrierBill> GetFacturaObritorFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVFacturaObritor.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVFacturaObritor.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVFacturaObritor.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVFacturaObritor.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVFacturaObritor.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVFacturaObritor.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVFacturaObritor.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVFacturaObritor.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVFacturaObritor.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaObritor.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVFacturaObritor.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada");
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVFacturaObritor.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVFacturaObritor.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada");
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// Like the FedEx reader, but both dates try the day.month.year format first before the
        /// generic formats.
        /// </summary>
        public List<CarrierBill> GetPaquetexpressBillFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVPaquetexpressBill.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVPaquetexpressBill.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVPaquetexpressBill.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVPaquetexpressBill.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVPaquetexpressBill.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVPaquetexpressBill.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVPaquetexpressBill.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVPaquetexpressBill.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVPaquetexpressBill.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVPaquetexpressBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    // The primary format goes before yyyyMMdd and dd-MMM-yyyy in TryParseDate's
                    // list.
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVPaquetexpressBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada", DATE_FORMAT_DD_MM_YYYY);
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVPaquetexpressBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVPaquetexpressBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada", DATE_FORMAT_DD_MM_YYYY);
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// Skips no leading rows, so the sheet's first line is processed as data; if it holds
        /// headers, its numeric cells fail and it becomes an error bill reported as row 1.
        /// </summary>
        public List<CarrierBill> GetOrderExpressBillFromXls(string path)
        {
            return ProcessCarrierBill(path, ORDER_EXPRESS_FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVOrderExpressBill.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVOrderExpressBill.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVOrderExpressBill.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVOrderExpressBill.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVOrderExpressBill.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVOrderExpressBill.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVOrderExpressBill.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVOrderExpressBill.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVOrderExpressBill.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVOrderExpressBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVOrderExpressBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada", DATE_FORMAT_DD_MM_YYYY);
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVOrderExpressBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVOrderExpressBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada", DATE_FORMAT_DD_MM_YYYY);
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// Only the guide number and total amount are read; every other bill field keeps its
        /// default value.
        /// </summary>
        public List<CarrierBill> GetHappyBillFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                return new CarrierBill
                {
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVHappyBill.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVHappyBill.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };
            });
        }

        /// <summary>
        /// Skips two leading rows; shipment and delivery dates come from the same column and use
        /// the day.month.year format first.
        /// </summary>
        public List<CarrierBill> GetDhlBillFromXls(string path)
        {
            return ProcessCarrierBill(path, DHL_FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVDhlBill.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVDhlBill.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVDhlBill.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVDhlBill.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVDhlBill.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVDhlBill.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVDhlBill.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVDhlBill.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVDhlBill.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVDhlBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVDhlBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada", DATE_FORMAT_DD_MM_YYYY);
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVDhlBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVDhlBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada", DATE_FORMAT_DD_MM_YYYY);
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// Reads this format's columns, with day.month.year tried first on both dates, which share
        /// one column.
        /// </summary>
        public List<CarrierBill> GetSendExBillFromXls(string path)
        {
            return ProcessCarrierBill(path, FIRST_ROW, (row, i, fileName, dt) =>
            {
                var carrierBill = new CarrierBill
                {
                    NumeroDeFactura = GetStringValue(row, ColsDGVSendExBill.NumeroDeFactura, i, "NumeroDeFactura"),
                    NumeroDeGuiaFacturada = GetStringValue(row, ColsDGVSendExBill.NumeroDeGuiaFacturada, i, "NumeroDeGuiaFacturada"),
                    ReferenciaFacturada = GetStringValue(row, ColsDGVSendExBill.ReferenciaFacturada, i, "ReferenciaFacturada"),
                    ServicioFacturado = GetStringValue(row, ColsDGVSendExBill.ServicioFacturado, i, "ServicioFacturado"),
                    NombreDeContactoDelRemitenteFacturado = GetStringValue(row, ColsDGVSendExBill.NombreDeContactoDelRemitenteFacturado, i, "NombreDeContactoDelRemitenteFacturado"),
                    NombreDeContactoDelDestinatarioFacturado = GetStringValue(row, ColsDGVSendExBill.NombreDeContactoDelDestinatarioFacturado, i, "NombreDeContactoDelDestinatarioFacturado"),
                    DescripcionDeCargosFacturados = GetStringValue(row, ColsDGVSendExBill.DescripcionDeCargosFacturados, i, "DescripcionDeCargosFacturados"),
                    PesoMaximoFacturado = GetDecimalValue(row, ColsDGVSendExBill.PesoMaximoFacturado, i, "PesoMaximoFacturado"),
                    MontoTotalRealmenteCobradoDeLaGuiaFacturada = GetDecimalValue(row, ColsDGVSendExBill.MontoTotalCobradoDeLaGuiaFacturada, i, "MontoTotalCobradoDeLaGuiaFacturada")
                };

                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVSendExBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada")))
                {
                    carrierBill.FechaDeEnvioFacturada = GetDateValue(row, ColsDGVSendExBill.FechaDeEnvioFacturada, i, "FechaDeEnvioFacturada", DATE_FORMAT_DD_MM_YYYY);
                }
                if (!string.IsNullOrWhiteSpace(GetStringValue(row, ColsDGVSendExBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada")))
                {
                    carrierBill.FechaDeEntregaFacturada = GetDateValue(row, ColsDGVSendExBill.FechaDeEntregaFacturada, i, "FechaDeEntregaFacturada", DATE_FORMAT_DD_MM_YYYY);
                }

                return carrierBill;
            });
        }

        /// <summary>
        /// Turns an upload sheet into one Shipment per row, looking up subaccount, carrier and
        /// service by id and creating Qty identical packages per row. The first row is skipped as a
        /// header; failing rows are logged and dropped, and any failure outside the loop yields an
        /// empty list.
        /// </summary>
        public List<Shipment> GetShipmentsFromXls(string path)
        {
            // Shipments are added from parallel workers, so the returned list is not in
            // spreadsheet order.
            var shipments = new ConcurrentBag<Shipment>();

            try
            {
                DataTable dt = ReadExcel(path, FIRST_ROW);
                var ctrlCarrier = new CtrlCarrier();
                var ctrlService = new CtrlService();
                // These lookup objects are created once and shared by all parallel iterations.
                var ctrlSubaccount = new CtrlSubaccount();

                // Skip(1) drops the header row, and index + FIRST_ROW + 1 reports the first data
                // row as sheet row 2.
                Parallel.ForEach(dt.AsEnumerable().Skip(1).Select((row, index) => new { row, Index = index + FIRST_ROW + 1 }), item =>
                {
                    try
                    {
                        DataRow row = item.row;
                        int rowIndex = item.Index;

                        // Prices and paid amount start at zero, and both contacts are built
                        // enabled regardless of sheet content.
                        var shipment = new Shipment
                        {
                            Subaccount = ctrlSubaccount.GetSubaccountBySubaccountId(GetInt64Value(row, ColsDGVGetShipmentFromXls.SubaccountId, rowIndex, "SubaccountId")),
                            Sender = new Contact
                            {
                                ContactName = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderContactName, rowIndex, "SenderContactName"),
                                Company = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderCompany, rowIndex, "SenderCompany"),
                                StreetLine1 = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderStreetLine1, rowIndex, "SenderStreetLine1"),
                                StreetLine2 = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderStreetLine2, rowIndex, "SenderStreetLine2"),
                                ZipCode = FormatZipCode(GetStringValue(row, ColsDGVGetShipmentFromXls.SenderZipCode, rowIndex, "SenderZipCode")),
                                City = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderCity, rowIndex, "SenderCity"),
                                County = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderCounty, rowIndex, "SenderCounty"),
                                State = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderState, rowIndex, "SenderState"),
                                Country = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderCountry, rowIndex, "SenderCountry"),
                                Phone1 = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderPhone1, rowIndex, "SenderPhone1"),
                                Ext1 = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderExt1, rowIndex, "SenderExt1"),
                                Email = GetStringValue(row, ColsDGVGetShipmentFromXls.SenderEmail, rowIndex, "SenderEmail"),
                                Enabled = true
                            },
                            Recipient = new Contact
                            {
                                ContactName = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientContactName, rowIndex, "RecipientContactName"),
                                Company = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientCompany, rowIndex, "RecipientCompany"),
                                StreetLine1 = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientStreetLine1, rowIndex, "RecipientStreetLine1"),
                                StreetLine2 = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientStreetLine2, rowIndex, "RecipientStreetLine2"),
                                ZipCode = FormatZipCode(GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientZipCode, rowIndex, "RecipientZipCode")),
                                City = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientCity, rowIndex, "RecipientCity"),
                                County = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientCounty, rowIndex, "RecipientCounty"),
                                State = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientState, rowIndex, "RecipientState"),
                                Country = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientCountry, rowIndex, "RecipientCountry"),
                                Phone1 = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientPhone1, rowIndex, "RecipientPhone1"),
                                Ext1 = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientExt1, rowIndex, "RecipientExt1"),
                                Email = GetStringValue(row, ColsDGVGetShipmentFromXls.RecipientEmail, rowIndex, "RecipientEmail"),
                                Enabled = true
                            },
                            HasInvoiceIssued = GetBooleanValue(row, ColsDGVGetShipmentFromXls.HasInvoiceIssued, rowIndex, "HasInvoiceIssued"),
                            Enabled = GetBooleanValue(row, ColsDGVGetShipmentFromXls.Enabled, rowIndex, "Enabled"),
                            Payment = new Payment
                            {
                                PaidAmount = { Amount = 0 },
                                PaymentForm = GetStringValue(row, ColsDGVGetShipmentFromXls.MethodOfPayment, rowIndex, "MethodOfPayment")
                            },
                            ShipmentDate = GetDateValue(row, ColsDGVGetShipmentFromXls.ShipmentDate, rowIndex, "ShipmentDate", DATE_FORMAT_DD_MM_YYYY_HH_MM_SS),
                            User = new User
                            {
                                UserName = GetStringValue(row, ColsDGVGetShipmentFromXls.UserName, rowIndex, "UserName")
                            },
                            CustomsClearanceDetail = new CustomsClearance
                            {
                                CustomsValue = { Currency = MEXICO_CURRENCY }
                            }
                        };

                        // The country text from the sheet is looked up to a code first; only when
                        // that code is the Mexico code is the text replaced by the standard label,
                        // otherwise the sheet's spelling stays.
                        shipment.Sender.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Sender.Country);
                        if (shipment.Sender.CountryCode == MEXICO_COUNTRY_CODE)
                        {
                            shipment.Sender.Country = MEXICO_COUNTRY;
                        }

                        shipment.Recipient.CountryCode = GlobalUtility.GetCountryCodeByCountryName(shipment.Recipient.Country);
                        if (shipment.Recipient.CountryCode == MEXICO_COUNTRY_CODE)
                        {
                            shipment.Recipient.Country = MEXICO_COUNTRY;
                        }

                        // Carrier and service ids must convert to Int32; a blank or non-numeric
                        // cell throws and the whole row is dropped.
                        var carrier = ctrlCarrier.GetCarrierByCarrierId(GetInt32Value(row, ColsDGVGetShipmentFromXls.CarrierId, rowIndex, "CarrierId"));
                        var service = ctrlService.GetServicioByIdServicio(GetInt32Value(row, ColsDGVGetShipmentFromXls.ServiceId, rowIndex, "ServiceId"));
                        // The looked-up carrier is attached to the service, so every package of
                        // this row refers to the same service object and carrier.
                        service.Carrier = carrier;

                        var quantity = GetInt32Value(row, ColsDGVGetShipmentFromXls.Qty, rowIndex, "Qty");
                        // A quantity of zero or less creates no packages, yet the shipment is
                        // still added with an empty package list.
                        for (int j = 0; j < quantity; j++)
                        {
                            // Each package re-reads the same cells, so all packages of a row are
                            // identical, and the Documented fields start as copies of the entered
                            // weight, dimensions and declared value.
                            var package = new Package
                            {
                                Service = service,
                                Length = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Length, rowIndex, "Length"),
                                Height = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Height, rowIndex, "Height"),
                                Width = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Width, rowIndex, "Width"),
                                Weight = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Weight, rowIndex, "Weight"),
                                Reference = GetStringValue(row, ColsDGVGetShipmentFromXls.Reference, rowIndex, "Reference"),
                                DivisionRule = DIVISION_RULE,
                                DeclaredValue = { Amount = GetDecimalValue(row, ColsDGVGetShipmentFromXls.DeclaredValueAmount, rowIndex, "DeclaredValueAmount"), Currency = GetStringValue(row, ColsDGVGetShipmentFromXls.DeclaredValueCurrency, rowIndex, "DeclaredValueCurrency") },
                                Content = GetStringValue(row, ColsDGVGetShipmentFromXls.Content, rowIndex, "Content"),
                                TrackingNumber = GetStringValue(row, ColsDGVGetShipmentFromXls.TrackingNumber, rowIndex, "TrackingNumber"),
                                TaxRate = service.TaxRate,
                                PublicPrice = { Amount = 0, Currency = MEXICO_CURRENCY },
                                PurchasePrice = { Amount = 0, Currency = MEXICO_CURRENCY },
                                DocumentedWeight = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Weight, rowIndex, "Weight"),
                                DocumentedLength = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Length, rowIndex, "Length"),
                                DocumentedHeight = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Height, rowIndex, "Height"),
                                DocumentedWidth = GetDecimalValue(row, ColsDGVGetShipmentFromXls.Width, rowIndex, "Width"),
                                DocumentedDeclaredValue = { Amount = GetDecimalValue(row, ColsDGVGetShipmentFromXls.DeclaredValueAmount, rowIndex, "DeclaredValueAmount"), Currency = GetStringValue(row, ColsDGVGetShipmentFromXls.DeclaredValueCurrency, rowIndex, "DeclaredValueCurrency") },
                                DocumentedPublicPrice = { Amount = 0, Currency = MEXICO_CURRENCY }
                            };

                            // Packages are added on the thread that owns this shipment, so no
                            // shared collection is involved.
                            shipment.Packages.Add(package);
                        }

                        // Only shipments whose every cell converted and every lookup succeeded
                        // reach the bag.
                        shipments.Add(shipment);
                    }
                    catch (Exception ex)
                    {
                        // The row number and the wrapped conversion message go to the console
                        // only; callers see just a shorter list.
                        Console.WriteLine($"Error processing row {item.Index}: {ex.Message}");
                    }
                });
            }
            catch (Exception)
            {
                // Replacing the bag discards any shipments already built, so a file-level failure
                // returns an empty list.
                shipments = new ConcurrentBag<Shipment>();
            }

            return shipments.ToList();
        }

        /// <summary>
        /// Tries exact formats in order (primaryFormat if given, then yyyyMMdd, then dd-MMM-yyyy)
        /// with the invariant culture, then maps Spanish month abbreviations to English and falls
        /// back to a culture-aware DateTime.TryParse. Blank or unparseable text yields
        /// defaultValue, or the current time when none is passed, so a bad date never raises an
        /// error.
        /// </summary>
        private DateTime TryParseDate(string dateString, string primaryFormat = null, DateTime? defaultValue = null)
        {
            // Every caller in this class leaves defaultValue unset, so a blank cell becomes the
            // current date and time.
            if (string.IsNullOrWhiteSpace(dateString))
            {
                return defaultValue ?? DateTime.Now;
            }

            // Exact formats are tried before any loose parsing, so a value fitting the caller's
            // format is never reinterpreted by the culture-aware fallback.
            string[] formats = primaryFormat != null
                ? new[] { primaryFormat, DATE_FORMAT_YYYYMMDD, DATE_FORMAT_DD_MMM_YYYY }
                : new[] { DATE_FORMAT_YYYYMMDD, DATE_FORMAT_DD_MMM_YYYY };

            foreach (var format in formats)
            {
                // The invariant culture makes the MMM pattern match English month abbreviations
                // only, which is why the Spanish names are swapped below.
                if (DateTime.TryParseExact(dateString, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime result))
                {
                    return result;
                }
            }

            // Replacements are case-sensitive substring swaps: lowercase "ene" becomes "Jan",
            // "ago" becomes "Aug", "dic" becomes "Dec", while "mar" and "may" only gain a capital
            // letter.
            dateString = dateString
                .Replace("ene", "Jan")
                .Replace("feb", "Feb")
                .Replace("mar", "Mar")
                .Replace("abr", "Apr")
                .Replace("may", "May")
                .Replace("jun", "Jun")
                .Replace("jul", "Jul")
                .Replace("ago", "Aug")
                .Replace("sep", "Sep")
                .Replace("oct", "Oct")
                .Replace("nov", "Nov")
                .Replace("dic", "Dec");

            // The final parse uses the current culture, so ambiguous day/month orders are resolved
            // by the machine's regional settings.
            return DateTime.TryParse(dateString, out DateTime helperResult) ? helperResult : (defaultValue ?? DateTime.Now);
        }
        /// <summary>
        /// Pads only codes of exactly four characters: "1234" becomes "01234", while three, five or
        /// more characters pass through unchanged; GetStringValue does not trim strings, so " 1234"
        /// has five characters and is not padded.
        /// </summary>
        private string FormatZipCode(string zipCode)
        {
            if (zipCode.Length == ZIP_CODE_LENGTH)
            {
                return ZIP_CODE_PREFIX + zipCode;
            }
            return zipCode;
        }

        /// <summary>
        /// 1-based column numbers in the Estafeta invoice sheet; GetValue subtracts one to reach
        /// the DataTable column.
        /// </summary>
        public static class ColsDGVFacturaEstafeta
        {
            public const int NumeroDeGuiaFacturada = 7;
            public const int ReferenciaFacturada = 9;
            public const int FechaDeEnvioFacturada = 8;
            public const int FechaDeEntregaFacturada = 55;
            public const int ServicioFacturado = 10;
            public const int PesoInicial = 12;
            public const int Sobrepeso = 13;
            public const int Largo = 15;
            public const int Ancho = 16;
            public const int Alto = 17;
            /// <summary>
            /// Start and end of the charge block, both inclusive, that the Estafeta reader sums
            /// before tax.
            /// </summary>
            public const int MontoTotalCobradoDeLaGuiaFacturadaInicio = 20;
            public const int MontoTotalCobradoDeLaGuiaFacturadaFin = 54;
        }

        /// <summary>
        /// 1-based column numbers in the FedEx invoice sheet; the delivery date column comes before
        /// the shipment date column.
        /// </summary>
        public static class ColsDGVFacturaFedex
        {
            public const int NumeroDeFactura = 6;
            public const int NumeroDeGuiaFacturada = 17;
            public const int ReferenciaFacturada = 19;
            public const int FechaDeEnvioFacturada = 25;
            public const int FechaDeEntregaFacturada = 22;
            public const int ServicioFacturado = 30;
            public const int PesoMaximoFacturado = 34;
            public const int NombreDeContactoDelRemitenteFacturado = 40;
            public const int NombreDeContactoDelDestinatarioFacturado = 49;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 66;
            public const int DescripcionDeCargosFacturados = 77;
        }

        /// <summary>
        /// 1-based column numbers in the Redpack invoice sheet.
        /// </summary>
        public static class ColsDGVFacturaRedpack
        {
            public const int NumeroDeGuiaFacturada = 3;
            public const int ReferenciaFacturada = 14;
            /// <summary>
            /// Shipment and delivery dates read the same column, so both get the same value.
            /// </summary>
            public const int FechaDeEnvioFacturada = 2;
            public const int FechaDeEntregaFacturada = 2;
            public const int ServicioFacturado = 5;
            public const int PesoMaximoFacturado = 8;
            /// <summary>
            /// First charge column; the reader continues every REDPACK_CHARGES_OFFSET columns to
            /// the end of the row.
            /// </summary>
            public const int MontoTotalCobradoDeLaGuiaFacturada = 17;
        }

        /// <summary>
        /// 1-based column numbers in the Obritor invoice sheet.
        /// </summary>
        public static class ColsDGVFacturaObritor
        {
            /// <summary>
            /// Reference, invoice number and billed weight all read column 1, so the billed weight
            /// needs that cell to hold a number or the row becomes an error bill.
            /// </summary>
            public const int ReferenciaFacturada = 1;
            public const int NumeroDeFactura = 1;
            public const int NumeroDeGuiaFacturada = 2;
            public const int FechaDeEnvioFacturada = 3;
            public const int FechaDeEntregaFacturada = 3;
            public const int ServicioFacturado = 4;
            public const int PesoMaximoFacturado = 1;
            public const int NombreDeContactoDelRemitenteFacturado = 4;
            public const int NombreDeContactoDelDestinatarioFacturado = 5;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 8;
            public const int DescripcionDeCargosFacturados = 4;
        }

        /// <summary>
        /// 1-based column numbers in the Paquetexpress invoice sheet.
        /// </summary>
        public static class ColsDGVPaquetexpressBill
        {
            public const int NumeroDeFactura = 1;
            public const int NumeroDeGuiaFacturada = 4;
            public const int ReferenciaFacturada = 34;
            public const int FechaDeEnvioFacturada = 11;
            public const int FechaDeEntregaFacturada = 13;
            public const int ServicioFacturado = 42;
            public const int PesoMaximoFacturado = 43;
            public const int NombreDeContactoDelRemitenteFacturado = 18;
            public const int NombreDeContactoDelDestinatarioFacturado = 27;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 49;
            public const int DescripcionDeCargosFacturados = 61;
        }

        /// <summary>
        /// 1-based column numbers in the OrderExpress invoice sheet, whose reader skips no leading
        /// rows.
        /// </summary>
        public static class ColsDGVOrderExpressBill
        {
            public const int NumeroDeFactura = 2;
            public const int NumeroDeGuiaFacturada = 30;
            public const int ReferenciaFacturada = 22;
            public const int FechaDeEnvioFacturada = 10;
            public const int FechaDeEntregaFacturada = 11;
            public const int ServicioFacturado = 7;
            public const int PesoMaximoFacturado = 29;
            public const int NombreDeContactoDelRemitenteFacturado = 12;
            public const int NombreDeContactoDelDestinatarioFacturado = 13;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 21;
            public const int DescripcionDeCargosFacturados = 6;
        }

        /// <summary>
        /// The two columns the Happy reader reads: guide number first, then amount.
        /// </summary>
        public static class ColsDGVHappyBill
        {
            public const int NumeroDeGuiaFacturada = 1;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 2;
        }

        /// <summary>
        /// 1-based column numbers in the DHL invoice sheet, whose reader skips two leading rows.
        /// </summary>
        public static class ColsDGVDhlBill
        {
            public const int NumeroDeFactura = 4;
            public const int NumeroDeGuiaFacturada = 24;
            public const int ReferenciaFacturada = 28;
            public const int FechaDeEnvioFacturada = 25;
            /// <summary>
            /// Delivery date shares the shipment date column.
            /// </summary>
            public const int FechaDeEntregaFacturada = 25;
            public const int ServicioFacturado = 32;
            public const int PesoMaximoFacturado = 69;
            public const int NombreDeContactoDelRemitenteFacturado = 46;
            public const int NombreDeContactoDelDestinatarioFacturado = 51;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 72;
            public const int DescripcionDeCargosFacturados = 70;
        }

        /// <summary>
        /// 1-based column numbers in the SendEx invoice sheet; both dates come from column 2.
        /// </summary>
        public static class ColsDGVSendExBill
        {
            public const int NumeroDeFactura = 7;
            public const int NumeroDeGuiaFacturada = 1;
            public const int ReferenciaFacturada = 14;
            public const int FechaDeEnvioFacturada = 2;
            public const int FechaDeEntregaFacturada = 2;
            public const int ServicioFacturado = 5;
            public const int PesoMaximoFacturado = 6;
            public const int NombreDeContactoDelRemitenteFacturado = 12;
            public const int NombreDeContactoDelDestinatarioFacturado = 13;
            public const int MontoTotalCobradoDeLaGuiaFacturada = 24;
            public const int DescripcionDeCargosFacturados = 25;
        }

        /// <summary>
        /// 1-based layout of the shipment upload sheet, with 42 columns: sender block, recipient
        /// block, service and carrier ids, package data, then date, user, payment and the two
        /// "1"-means-true flags.
        /// </summary>
        public static class ColsDGVGetShipmentFromXls
        {
            public const int SubaccountId = 1;
            public const int SenderContactName = 2;
            public const int SenderCompany = 3;
            public const int SenderStreetLine1 = 4;
            public const int SenderStreetLine2 = 5;
            public const int SenderZipCode = 6;
            public const int SenderCity = 7;
            public const int SenderCounty = 8;
            public const int SenderState = 9;
            public const int SenderCountry = 10;
            public const int SenderPhone1 = 11;
            public const int SenderExt1 = 12;
            public const int SenderEmail = 13;
            public const int RecipientContactName = 14;
            public const int RecipientCompany = 15;
            public const int RecipientStreetLine1 = 16;
            public const int RecipientStreetLine2 = 17;
            public const int RecipientZipCode = 18;
            public const int RecipientCity = 19;
            public const int RecipientCounty = 20;
            public const int RecipientState = 21;
            public const int RecipientCountry = 22;
            public const int RecipientPhone1 = 23;
            public const int RecipientExt1 = 24;
            public const int RecipientEmail = 25;
            public const int ServiceId = 26;
            public const int CarrierId = 27;
            public const int TrackingNumber = 28;
            public const int Qty = 29;
            public const int Weight = 30;
            public const int Length = 31;
            public const int Height = 32;
            public const int Width = 33;
            public const int DeclaredValueAmount = 34;
            public const int DeclaredValueCurrency = 35;
            public const int Content = 36;
            public const int Reference = 37;
            public const int ShipmentDate = 38;
            public const int UserName = 39;
            public const int MethodOfPayment = 40;
            public const int HasInvoiceIssued = 41;
            public const int Enabled = 42;
        }
    }
}
