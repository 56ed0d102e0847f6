// Stand-in for Telerik's spreadsheet model (Telerik Document Processing is served by no
// registry): a workbook, its sheets and their cells, rows and columns, kept in a ClosedXML
// workbook. Indexes are zero-based, as in Telerik's model.
using ClosedXML.Excel;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public class Workbook
    {
        internal XLWorkbook Document { get; } = new XLWorkbook();

        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets { get; }
    }

    public class WorksheetCollection
    {
        private readonly Workbook workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public Worksheet Add()
        {
            var sheets = workbook.Document.Worksheets;
            return new Worksheet(sheets.Add($"Sheet{sheets.Count + 1}"));
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Cells = new Cells(sheet);
            Rows = new Rows(sheet);
            Columns = new Columns(sheet);
            Hyperlinks = new HyperlinkCollection(sheet);
            ViewState = new WorksheetViewState(sheet);
            Sheet = sheet;
        }

        internal IXLWorksheet Sheet { get; }

        public string Name
        {
            get { return Sheet.Name; }
            set { Sheet.Name = value; }
        }

        public Cells Cells { get; }
        public Rows Rows { get; }
        public Columns Columns { get; }
        public HyperlinkCollection Hyperlinks { get; }
        public WorksheetViewState ViewState { get; }
    }

    /// <summary>
    /// A part of a worksheet, working on its ClosedXML sheet.
    /// </summary>
    public abstract class WorksheetPart
    {
        protected readonly IXLWorksheet sheet;

        internal WorksheetPart(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }
    }

    public class Cells : WorksheetPart
    {
        internal Cells(IXLWorksheet sheet) : base(sheet)
        {
        }

        public CellSelection this[int row, int column] => this[row, column, row, column];

        public CellSelection this[int fromRow, int fromColumn, int toRow, int toColumn]
            => new CellSelection(sheet.Range(fromRow + 1, fromColumn + 1, toRow + 1, toColumn + 1));
    }

    public class Rows : WorksheetPart
    {
        internal Rows(IXLWorksheet sheet) : base(sheet)
        {
        }

        public RowSelection this[int fromIndex, int toIndex]
            => new RowSelection(sheet.Rows(fromIndex + 1, toIndex + 1));
    }

    public class Columns : WorksheetPart
    {
        internal Columns(IXLWorksheet sheet) : base(sheet)
        {
        }

        public ColumnSelection this[int fromIndex, int toIndex]
            => new ColumnSelection(sheet.Columns(fromIndex + 1, toIndex + 1));
    }

    public class HyperlinkCollection : WorksheetPart
    {
        internal HyperlinkCollection(IXLWorksheet sheet) : base(sheet)
        {
        }

        /// <summary>
        /// Only the sub-address and screen tip reach the cell, so in this stub the link always
        /// points inside the workbook; Telerik's hyperlink info can also carry a web or mail
        /// address.
        /// </summary>
        public void Add(CellIndex cellIndex, HyperlinkInfo hyperlinkInfo)
        {
            sheet.Cell(cellIndex.RowIndex + 1, cellIndex.ColumnIndex + 1)
                .SetHyperlink(new XLHyperlink(hyperlinkInfo.SubAddress, hyperlinkInfo.ScreenTip));
        }
    }

    public class WorksheetViewState : WorksheetPart
    {
        internal WorksheetViewState(IXLWorksheet sheet) : base(sheet)
        {
        }

        public void FreezePanes(int rowsCount, int columnsCount)
        {
            sheet.SheetView.Freeze(rowsCount, columnsCount);
        }
    }
}
