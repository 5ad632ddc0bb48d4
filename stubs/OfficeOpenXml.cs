// Stand-in for the few EPPlus 5+ members (namespace OfficeOpenXml) that Program and UserPage13 call.
// EPPlus 5 and newer cannot be used here (licence), so this keeps the cells in memory and hands the
// writing of the real .xlsx on to MiniExcel. As in EPPlus 5+, no package is created until
// ExcelPackage.LicenseContext has been set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MiniExcelLibs;
using MiniExcelLibs.Attributes;
using MiniExcelLibs.OpenXml;

namespace OfficeOpenXml
{
    public enum LicenseContext
    {
        Commercial,
        NonCommercial
    }

    public class ExcelPackage : IDisposable
    {
        public static LicenseContext? LicenseContext { get; set; }

        public ExcelWorkbook Workbook { get; private set; }

        public ExcelPackage()
        {
            if (LicenseContext == null)
            {
                throw new InvalidOperationException("ExcelPackage.LicenseContext is not set.");
            }
            Workbook = new ExcelWorkbook();
        }

        /// <summary>Writes the first worksheet to the file; the folder must exist.</summary>
        public void SaveAs(FileInfo file)
        {
            ExcelWorksheet sheet = Workbook.Worksheets.First();
            int rowCount = sheet.Cells.Count == 0 ? 0 : sheet.Cells.Keys.Max(k => k.Item1);
            int columnCount = Math.Max(sheet.Columns.Count == 0 ? 0 : sheet.Columns.Keys.Max(),
                sheet.Cells.Count == 0 ? 0 : sheet.Cells.Keys.Max(k => k.Item2));
            var rows = new List<Dictionary<string, object>>();
            for (int r = 1; r <= rowCount; r++)
            {
                var row = new Dictionary<string, object>();
                for (int c = 1; c <= columnCount; c++)
                {
                    ExcelRange cell;
                    row[ColumnName(c)] = sheet.Cells.TryGetValue(Tuple.Create(r, c), out cell) ? cell.Value : null;
                }
                rows.Add(row);
            }
            var configuration = new OpenXmlConfiguration
            {
                DynamicColumns = sheet.Columns.Select(c => new DynamicExcelColumn(ColumnName(c.Key)) { Width = c.Value.Width }).ToArray()
            };
            MiniExcel.SaveAs(file.FullName, rows, printHeader: false, sheetName: sheet.Name, configuration: configuration, overwriteFile: true);
        }

        /// <summary>Drops the cells held in memory; SaveAs has already closed its file.</summary>
        public void Dispose()
        {
            Workbook = null;
        }

        static string ColumnName(int column)
        {
            string name = "";
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }
    }

    public class ExcelWorkbook
    {
        public ExcelWorksheets Worksheets { get; } = new ExcelWorksheets();
    }

    public class ExcelWorksheets : List<ExcelWorksheet>
    {
        public ExcelWorksheet Add(string name)
        {
            var sheet = new ExcelWorksheet { Name = name };
            Add(sheet);
            return sheet;
        }
    }

    public class ExcelWorksheet
    {
        public string Name;
        public ExcelCells Cells { get; } = new ExcelCells();
        public ExcelColumns Columns { get; } = new ExcelColumns();
    }

    /// <summary>Cells by 1-based (row, column).</summary>
    public class ExcelCells : Dictionary<Tuple<int, int>, ExcelRange>
    {
        public ExcelRange this[int row, int column]
        {
            get
            {
                ExcelRange cell;
                if (!TryGetValue(Tuple.Create(row, column), out cell))
                {
                    cell = new ExcelRange();
                    this[Tuple.Create(row, column)] = cell;
                }
                return cell;
            }
        }
    }

    public class ExcelRange
    {
        public object Value { get; set; }
    }

    /// <summary>Columns by 1-based number.</summary>
    public class ExcelColumns : SortedDictionary<int, ExcelColumn>
    {
        public new ExcelColumn this[int column]
        {
            get
            {
                ExcelColumn c;
                if (!TryGetValue(column, out c))
                {
                    c = new ExcelColumn();
                    base[column] = c;
                }
                return c;
            }
        }
    }

    public class ExcelColumn
    {
        public double Width { get; set; }
    }
}

namespace OfficeOpenXml.Table
{
    /// <summary>Only here so that Program's <c>using OfficeOpenXml.Table;</c> resolves.</summary>
    public enum TableStyles
    {
        None
    }
}
