// Stand-in for Telerik's xlsx format provider (Telerik Document Processing is served by no
// registry): ClosedXML writes the file.
using System.IO;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    public class XlsxFormatProvider
    {
        public void Export(Workbook workbook, Stream output)
        {
            workbook.Document.SaveAs(output);
        }
    }
}
