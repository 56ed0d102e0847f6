// Stand-in for Telerik's spreadsheet formatting types (Telerik Document Processing is served by
// no registry): sizes in pixels, alignments, colours, fills, links and cell positions, each turned
// into ClosedXML's form.
using System.Windows.Media;
using ClosedXML.Excel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>
    /// A row height in pixels at 96 DPI; Excel counts points.
    /// </summary>
    public class RowHeight
    {
        public RowHeight(double value)
        {
            Value = value;
        }

        public double Value { get; }

        internal double Points => Value * 72 / 96;
    }

    /// <summary>
    /// A column width in pixels; Excel counts characters of the default font, 7 pixels each,
    /// with 5 pixels of padding.
    /// </summary>
    public class ColumnWidth
    {
        private const double characterPixels = 7;
        private const double paddingPixels = 5;

        public ColumnWidth(double value)
        {
            Value = value;
        }

        public double Value { get; }

        internal double Characters => (Value - paddingPixels) / characterPixels;

        internal static ColumnWidth FromCharacters(double characters)
            => new ColumnWidth(characters * characterPixels + paddingPixels);
    }

    public enum RadHorizontalAlignment
    {
        Left,
        Center
    }

    public enum RadVerticalAlignment
    {
        Center
    }

    internal static class AlignmentExtensions
    {
        internal static XLAlignmentHorizontalValues ToExcel(this RadHorizontalAlignment value)
            => value == RadHorizontalAlignment.Left ? XLAlignmentHorizontalValues.Left : XLAlignmentHorizontalValues.Center;

        internal static XLAlignmentVerticalValues ToExcel(this RadVerticalAlignment value)
            => XLAlignmentVerticalValues.Center;
    }

    public class ThemableColor
    {
        private readonly Color color;

        public ThemableColor(Color color)
        {
            this.color = color;
        }

        internal XLColor ToExcel() => ToExcel(color);

        internal static XLColor ToExcel(Color color) => XLColor.FromArgb(color.A, color.R, color.G, color.B);
    }

    public interface IFill
    {
        void ApplyTo(IXLFill fill);
    }

    public enum PatternType
    {
        DiagonalStripe
    }

    /// <summary>
    /// Stripes of the pattern colour over the background colour.
    /// </summary>
    public class PatternFill : IFill
    {
        private readonly Color patternColor;
        private readonly Color backgroundColor;

        public PatternFill(PatternType patternType, Color patternColor, Color backgroundColor)
        {
            PatternType = patternType;
            this.patternColor = patternColor;
            this.backgroundColor = backgroundColor;
        }

        public PatternType PatternType { get; }

        public void ApplyTo(IXLFill fill)
        {
            fill.PatternType = XLFillPatternValues.DarkUp;
            fill.PatternColor = ThemableColor.ToExcel(patternColor);
            fill.BackgroundColor = ThemableColor.ToExcel(backgroundColor);
        }
    }

    public enum GradientType
    {
        Horizontal
    }

    /// <summary>
    /// ClosedXML writes no gradients, so the cell is filled with the first colour.
    /// </summary>
    public class GradientFill : IFill
    {
        private readonly Color color1;

        public GradientFill(GradientType gradientType, Color color1, Color color2)
        {
            this.color1 = color1;
        }

        public void ApplyTo(IXLFill fill)
        {
            fill.PatternType = XLFillPatternValues.Solid;
            fill.BackgroundColor = ThemableColor.ToExcel(color1);
        }
    }

    public class HyperlinkInfo
    {
        private HyperlinkInfo(string subAddress, string screenTip)
        {
            SubAddress = subAddress;
            ScreenTip = screenTip;
        }

        public string SubAddress { get; }
        public string ScreenTip { get; }

        /// <summary>
        /// A link to a place in the workbook, such as 'Summary'!K2.
        /// </summary>
        public static HyperlinkInfo CreateInDocumentHyperlink(string cellReference, string screenTip)
            => new HyperlinkInfo(cellReference, screenTip);
    }

    public class CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }
        public int ColumnIndex { get; }
    }
}
