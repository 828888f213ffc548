using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Install
{
    public static class DataTableExtensions
    {
        /// <summary>
        /// Writes a header line of the column names, then one comma-separated line per row.
        /// </summary>
        public static void WriteToCsvFile(this DataTable table, string path)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(",", table.Columns.Cast<DataColumn>().Select(c => CsvField(c.ColumnName))));
            foreach (DataRow row in table.Rows)
                sb.AppendLine(string.Join(",", row.ItemArray.Select(v => CsvField(Convert.ToString(v)))));
            File.WriteAllText(path, sb.ToString());
        }

        /// <summary>
        /// A value holding a comma, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        static string CsvField(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
