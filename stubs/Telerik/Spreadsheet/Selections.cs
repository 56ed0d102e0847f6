// Stand-in for Telerik's spreadsheet selections (Telerik Document Processing is served by no
// registry): each call sets the matching ClosedXML style or value.
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class CellSelection
    {
        private readonly IXLRange range;

        internal CellSelection(IXLRange range)
        {
            this.range = range;
        }

        public void SetIsBold(bool value) => range.Style.Font.Bold = value;

        public void SetIsWrapped(bool value) => range.Style.Alignment.WrapText = value;

        public void SetHorizontalAlignment(RadHorizontalAlignment value)
            => range.Style.Alignment.Horizontal = value.ToExcel();

        public void SetVerticalAlignment(RadVerticalAlignment value)
            => range.Style.Alignment.Vertical = value.ToExcel();

        /// <summary>
        /// Text that reads as a number is stored as a number.
        /// </summary>
        public void SetValue(string value)
        {
            XLCellValue cellValue = double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double number)
                ? number
                : (XLCellValue)value;
            range.Value = cellValue;
        }

        public void SetForeColor(ThemableColor value) => range.Style.Font.FontColor = value.ToExcel();

        public void SetFill(IFill value) => value.ApplyTo(range.Style.Fill);

        public void Merge() => range.Merge();

        /// <summary>
        /// Merges each row of the selection on its own.
        /// </summary>
        public void MergeAcross()
        {
            foreach (IXLRangeRow row in range.Rows())
                row.Merge();
        }
    }

    public class RowSelection
    {
        private readonly IXLRows rows;

        internal RowSelection(IXLRows rows)
        {
            this.rows = rows;
        }

        public void SetHeight(RowHeight value) => rows.Height = value.Points;
    }

    public class ColumnSelection
    {
        private readonly IXLColumns columns;

        internal ColumnSelection(IXLColumns columns)
        {
            this.columns = columns;
        }

        public void AutoFitWidth() => columns.AdjustToContents();

        public void SetWidth(ColumnWidth value) => columns.Width = value.Characters;

        /// <summary>
        /// The width of the first column of the selection.
        /// </summary>
        public RangePropertyValue<ColumnWidth> GetWidth()
            => new RangePropertyValue<ColumnWidth>(ColumnWidth.FromCharacters(columns.First().Width));

        public void SetHorizontalAlignment(RadHorizontalAlignment value)
            => columns.Style.Alignment.Horizontal = value.ToExcel();
    }

    public class RangePropertyValue<T>
    {
        internal RangePropertyValue(T value)
        {
            Value = value;
        }

        public T Value { get; }
    }
}
