using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace PelreNor.DialogForm
{
    /// <summary>
    /// Выгрузка таблиц в файлы, которые открывает Excel.
    /// </summary>
    public static class ExcelWork
    {
        private const string Separator = ";";

        /// <summary>
        /// Writes the column names, then one line per row, fields separated by ';' (the list
        /// separator of a Russian Excel), in UTF-8 with a byte order mark so Cyrillic opens as such.
        /// </summary>
        public static void ExportToCSV(string path, DataTable table)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Join(Separator, table.Columns.Cast<DataColumn>().Select(c => Field(c.ColumnName))));
            foreach (DataRow row in table.Rows)
            {
                sb.AppendLine(string.Join(Separator, row.ItemArray.Select(v => Field(v.ToString()))));
            }
            File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// A field holding the separator, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        private static string Field(string value)
        {
            if (value.IndexOfAny(new[] { ';', '"', '\r', '\n' }) == -1) return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
