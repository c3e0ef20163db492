/*
 * Loads one sheet of a workbook file into a DataTable whose cells are all text. The file is opened
 * only when ExcelToDataTable runs, and NPOI's WorkbookFactory picks the format. The stream stays
 * in a field until Dispose, so wrap the helper in a using block.
 */
using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace MelteLio.Common.Helper
{
    /// <summary>
    /// Reads an uploaded .xls/.xlsx sheet into a DataTable of text cells.
    /// </summary>
    public class ExcelHelper : IDisposable
    {
        readonly string fileName;
        FileStream stream;

        public ExcelHelper(string fileName)
        {
            this.fileName = fileName;
        }

        /// <summary>
        /// The named sheet (else the first); with isFirstRowColumn the first row gives the column names.
        /// </summary>
        public DataTable ExcelToDataTable(string sheetName, bool isFirstRowColumn)
        {
            stream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            IWorkbook workbook = WorkbookFactory.Create(stream);
            // A null or unknown sheet name falls back to the first sheet.
            ISheet sheet = (sheetName == null ? null : workbook.GetSheet(sheetName)) ?? workbook.GetSheetAt(0);
            var table = new DataTable();
            IRow head = sheet.GetRow(sheet.FirstRowNum);
            if (head == null) return table;
            for (int i = 0; i < head.LastCellNum; i++)
            {
                string name = isFirstRowColumn && head.GetCell(i) != null ? head.GetCell(i).ToString().Trim() : "";
                // The first row's LastCellNum sets the width. Blank or repeated header names
                // become "Column" plus the index; headers "A","A" give "A","Column1", which keeps
                // names unique as DataTable requires.
                table.Columns.Add(name == "" || table.Columns.Contains(name) ? "Column" + i : name);
            }
            for (int r = isFirstRowColumn ? sheet.FirstRowNum + 1 : sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                // Physically absent rows are skipped, not added as empty rows.
                if (row == null) continue;
                DataRow data = table.NewRow();
                // Cells past the header width are dropped, and missing cells stay DBNull.
                for (int i = 0; i < head.LastCellNum; i++)
                {
                    if (row.GetCell(i) != null) data[i] = row.GetCell(i).ToString();
                }
                table.Rows.Add(data);
            }
            return table;
        }

        public void Dispose()
        {
            if (stream != null) stream.Dispose();
        }
    }
}
