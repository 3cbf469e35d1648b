/*
 * Builds an .xlsx workbook in memory with ClosedXML. OpenExcel must run first, then
 * OpenNewWorkSheet adds a sheet whose handle, typed as object, is passed back to SetValue,
 * SetWidth and InsertRow. SaveAsWorkBook writes the file and CloseExcel disposes the workbook.
 */
using System.IO;
using ClosedXML.Excel;

namespace TTR01U21
{
    // Книга Excel: пишется файлом .xlsx через ClosedXML (сам Excel не нужен)
    public class ExclClas
    {
        private XLWorkbook workBook;

        public void OpenExcel()
        {
            workBook = new XLWorkbook();
        }

        public object OpenNewWorkSheet()
        {
            // Returns null when OpenExcel has not run yet.
            return workBook == null ? null : workBook.Worksheets.Add("Лист1");
        }

        public void SetValue(object sheet, string cell, object value)
        {
            ((IXLWorksheet)sheet).Cell(cell).Value = value;
        }

        public void SetWidth(object sheet, string columns, double width)
        {
            ((IXLWorksheet)sheet).Columns(columns).Width = width;
        }

        public void InsertRow(object sheet, string range)
        {
            ((IXLWorksheet)sheet).Range(range).InsertRowsAbove(1);
        }

        // Путь без расширения; '\' - разделитель папок Windows
        public void SaveAsWorkBook(string path)
        {
            // Backslashes become the platform separator and the extension is always appended, so
            // "dir\rep" is saved as dir/rep.xlsx where '/' is the separator.
            workBook.SaveAs(path.Replace('\\', Path.DirectorySeparatorChar) + ".xlsx");
        }

        public void CloseExcel()
        {
            if (workBook != null) workBook.Dispose();
            workBook = null;
        }
    }
}
