// Stands in for the NuGet package ExcelDataReader.DataSet (not served here). Only what
// src/Utilities/UtilExcel.cs calls is here: the AsDataSet extension on IExcelDataReader,
// ExcelDataSetConfiguration.ConfigureDataTable and ExcelDataTableConfiguration.UseHeaderRow.
// The work is done over the IExcelDataReader itself: one DataTable per sheet, object columns
// as wide as the widest row, DBNull.Value for empty cells.
using System;
using System.Collections.Generic;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        /// <summary>
        /// Gives the per-sheet settings; called once for each sheet with the reader on that sheet.
        /// </summary>
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        /// <summary>
        /// When true, the first row gives the column names and is not added as data.
        /// </summary>
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            var result = new DataSet();

            self.Reset();
            do
            {
                ExcelDataTableConfiguration tableConfiguration = configuration?.ConfigureDataTable?.Invoke(self)
                                                                 ?? new ExcelDataTableConfiguration();
                result.Tables.Add(ReadSheet(self, tableConfiguration));
            }
            while (self.NextResult());

            return result;
        }

        private static DataTable ReadSheet(IExcelDataReader reader, ExcelDataTableConfiguration configuration)
        {
            var table = new DataTable(reader.Name);
            table.BeginLoadData();

            var rows = new List<object[]>();
            object[] header = null;
            int width = 0;

            while (reader.Read())
            {
                var values = new object[reader.FieldCount];
                for (int i = 0; i < values.Length; i++)
                    values[i] = reader.GetValue(i) ?? DBNull.Value;

                if (configuration.UseHeaderRow && header == null)
                {
                    header = values;
                    continue;
                }

                rows.Add(values);
                width = Math.Max(width, values.Length);
            }

            if (header != null)
                width = Math.Max(width, header.Length);

            var usedNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < width; i++)
            {
                string name = null;
                if (header != null && i < header.Length && header[i] != DBNull.Value)
                    name = Convert.ToString(header[i]);
                if (string.IsNullOrEmpty(name) || usedNames.Contains(name))
                    name = "Column" + i;
                for (int n = 1; usedNames.Contains(name); n++)
                    name = "Column" + i + "_" + n;
                usedNames.Add(name);
                table.Columns.Add(name, typeof(object));
            }

            foreach (object[] values in rows)
            {
                var row = new object[width];
                for (int i = 0; i < width; i++)
                    row[i] = i < values.Length ? values[i] : DBNull.Value;
                table.Rows.Add(row);
            }

            table.EndLoadData();
            return table;
        }
    }
}
