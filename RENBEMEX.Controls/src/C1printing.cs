/*
 * Prints a C1FlexGrid's visible columns and rows to pages through the standard print, preview and
 * printer-setup dialogs. Each dialog drives PrintDocument, which calls _printDoc_PrintPage once
 * per page; that handler works out the page layout on the first call, then draws heading, title,
 * timestamp, column captions and the next slice of rows. Paging counters live in fields shared
 * between those calls and are reset after the last page, so each new preview or print starts again
 * from the top of the grid.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Drawing;
using System.Drawing.Printing;

namespace RENBEMEX.Controls
{
    public class C1printing
    {
        private PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog();
        private PrintDocument _printDoc = new PrintDocument();
        private PrintDialog _printDialog = new PrintDialog();

        private StringFormat _sf = new StringFormat();
        /// <summary>
        /// Holds the arguments of the page being drawn, so the helper methods can reach its
        /// Graphics and bounds; it is only meaningful while a PrintPage call is running.
        /// </summary>
        private PrintPageEventArgs _printingArgs=null;
        private C1FlexGrid _grid=null;

        private int _topMostCoords = 10;
        private int _MaxYCoords = 800;
        private int _previewPages = 0;
        /// <summary>
        /// Zero marks the state before any page of a run has been laid out, both at construction
        /// and after the last page resets it.
        /// </summary>
        private int _rowsPerPage = 0;
        private int _rows = 0;
        private int _currentPage = 1;
        /// <summary>
        /// Exclusive end index of the grid rows for the current page; it grows by _rowsPerPage per
        /// page and is set to _rows on the last page.
        /// </summary>
        private int _NoOfRowsToPrint = 0;
        /// <summary>
        /// Index of the last grid row already printed; the next page starts one row after it.
        /// </summary>
        private int _currentRow = 0;
        bool _IsHorizontalGrid = false;
        bool _IsVerticalGrid = false;
        private string _viewTitle = "Author : Report User";
        private string _viewMainHeading = "Example Trading Company Ltd.";

        private Font _Font = new Font("Microsoft Sans Serif", 6, FontStyle.Regular);
        private Font _FontCols = new Font("Microsoft Sans Serif", 6, FontStyle.Bold | FontStyle.Underline);
        Font fontHeading = new Font("Microsoft Sans Serif", 10, FontStyle.Bold | FontStyle.Underline);

        /// <summary>
        /// Top and bottom of the row area, kept for the vertical grid lines drawn after the rows.
        /// </summary>
        Point _FirstRowPoint;
        Point _LastRowPoint;

        string _FontAction = "";

        public C1printing(C1FlexGrid m_Grid, bool  m_flgHorzGrid,bool m_flgVertGrid,string m_Title, string m_Heading, string m_FontAction)
        {
            _grid = m_Grid;
            _printDoc.PrintPage += new PrintPageEventHandler(_printDoc_PrintPage);
            _sf.Trimming = StringTrimming.EllipsisCharacter;
            _sf.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.LineLimit;
            _IsHorizontalGrid = m_flgHorzGrid;
            _IsVerticalGrid = m_flgVertGrid;
            
            this.Title = m_Title;
            this.MainHeading = m_Heading;
            this.FontAction = m_FontAction;
            // Only the value "TEXT" switches both fonts to the grid's own font family at 8 points;
            // any other value keeps the 6-point fonts set on the fields.
            if (FontAction == "TEXT")
            {
                _Font = new Font(_grid.Font.FontFamily, 8, FontStyle.Regular);
                _FontCols = new Font(_grid.Font.FontFamily, 8, FontStyle.Bold | FontStyle.Underline);
            }
        }

        public string MainHeading
        {
            set { _viewMainHeading = value; }
        }

        public string Title
        {
            set { _viewTitle = value; }
        }

        private string FontAction
        {
            get { return _FontAction; }
            set { _FontAction = value; }
        }

        public void Preview()
        {
            printPreviewDialog.Document = _printDoc;
            printPreviewDialog.FormBorderStyle = FormBorderStyle.Fixed3D;
            // The preview runs the whole PrintPage sequence, so the paging counters go through a
            // full cycle and are reset before any later Print call.
            printPreviewDialog.ShowDialog();
        }


        public void Print()
        {
            try
            {
                _printDialog.Document = _printDoc;
                if (_printDialog.ShowDialog() == DialogResult.Cancel) return;
                _printDialog.Document.Print();
            }
            catch (Exception e)
            {
                // Printing errors are shown to the user instead of being thrown to the caller.
                MessageBox.Show(e.Message);
            }
        }

        public void PrinterSetting()
        {
            _printDialog.Document = _printDoc;
            _printDialog.ShowDialog();
        }


        /// <summary>
        /// Rounds the page count up. For example 250 rows at 100 per page gives 2.5, so 3 pages;
        /// 200 rows gives exactly 2.0, which stays 2.
        /// </summary>
        private void SetPreviewPages()
        {
            float m_Nums = _rows / (float)_rowsPerPage;
            int m_CompareNum = (int)m_Nums;
            if (m_CompareNum >= m_Nums)
            {
                _previewPages = (int)m_Nums ;
            }
            else
            {
                _previewPages  = (int)m_Nums + 1;
            }
        }

        void _printDoc_PrintPage(object o, PrintPageEventArgs e)
        {
            _printingArgs = e;
            Point point;

            if (_rowsPerPage==0) // Means 1st Page
            {
                PrepareSettings(e);
                LinesPerPage();
                SetPreviewPages();
                
                // When one page holds every row, the row limit is set to the full count at once.
                if (_rowsPerPage>=_rows) // means there is only 1 page to print
                {
                    _currentPage = 1;
                    _previewPages = 1;
                    _NoOfRowsToPrint = _rows;
                }
            }
            
            point = PrintMainHeading();
            point = PrintTitleName(point);
            point = PrintColumnNames(point);
            point = PrintRows(point);
                
            // After the last page every counter returns to its starting value and HasMorePages
            // ends the run.
            if (_previewPages==_currentPage)
            {
                _currentPage = 1;
                _previewPages = 0;
                _rows = 0;
                _rowsPerPage = 0;
                _NoOfRowsToPrint = 0;
                _currentRow = 0;
                e.HasMorePages = false;
            }
            else
            {
                _currentPage++;
                e.HasMorePages = true;
            }
        }

        private void PrepareSettings(PrintPageEventArgs e)
        {
            _MaxYCoords = e.PageBounds.Width;
            // The count covers every grid row; PrintRows starts at row 1, so row 0 is never
            // printed as data.
            _rows  = _grid.Rows.Count; // The number of rows of data we have to print.
        }

       
        private Point PrintMainHeading()
        {
            
            SizeF m_size = _printingArgs.Graphics.MeasureString(_viewMainHeading, fontHeading, 1000, new StringFormat());
            // Centres the heading across the full page width. For example a page 850 wide and a
            // heading 250 wide start the text at 300.
            int m_x = (int)(_printingArgs.PageBounds.Width - m_size.Width) / 2;

            _printingArgs.Graphics.DrawString(_viewMainHeading, fontHeading,
                                            new SolidBrush(Color.Black), m_x, _topMostCoords,_sf);
            // Later sections start at the left margin, just below the heading.
            return new Point(_printingArgs.MarginBounds.Left , _topMostCoords + (int)m_size.Height);
        }


        private Point PrintTitleName(Point point)
        {
            
            _printingArgs.Graphics.DrawString(_viewTitle, _FontCols,
                                          new SolidBrush(Color.Black), point.X, point.Y, _sf);
            // Both the title and the timestamp line advance by the heading font's height, not by
            // the smaller fonts they are drawn in.
            point.Y += fontHeading.Height;
            string m_D = DateTime.Now.ToString("dd/MM/yyyy : hh:mm:ss:tt");
            _printingArgs.Graphics.DrawString(m_D, _Font,
                                         new SolidBrush(Color.Black), point.X, point.Y, _sf);
            point.Y += fontHeading.Height;
            return point;
        }


        private Point PrintHorizontalLines(Point point)
        {
            Pen pen = new Pen(Color.Black, 1);
            // The line ends at the x-coordinate equal to the margin width, and the point moves
            // down one row-font height for the next line.
            _printingArgs.Graphics.DrawLine(pen, point.X, point.Y, _printingArgs.MarginBounds.Width, point.Y);
            point.Y += _Font.Height;
            return point;
        }

        private void DrawVerticalGridLines(Point point1, Point point2)
        {
            Pen pen = new Pen(Color.Black, 1);
            int x1 = point1.X;
            int x2 = point2.X;
            // Draws one vertical line at the left edge of each visible, non-zero-width column,
            // moving right by that column's width.
            for(int i=0;i<_grid.Cols.Count ;i++)
            {
                if(_grid.Cols[i].Visible && _grid.Cols[i].Width>0) 
                {
                    string colName = _grid.Cols[i].Caption.Trim();
                    int width = _grid.Cols[i].Width;
                    _printingArgs.Graphics.DrawLine(pen, x1,point1.Y , x2, point2.Y);
                    x1 = x1 + width ;
                    x2 = x2 + width;
                
                }
            }
        }

        private Point PrintColumnNames(Point point)
        {
            int currWidth = point.X;
            
            for(int i=0;i<_grid.Cols.Count ;i++)
            {
                if(_grid.Cols[i].Visible && _grid.Cols[i].Width>0) 
                {
                    string colName = _grid.Cols[i].Caption.Trim();
                    int width = _grid.Cols[i].Width ; 
                    // A column that would cross the margin width is left out, but its width is
                    // still added, so every column after it is left out too.
                    if (currWidth + width <= GetPageWidth())
                    {
                        RectangleF rect = new RectangleF(currWidth, point.Y, width, fontHeading.Height);
                        _printingArgs.Graphics.DrawString(colName, _FontCols,
                                              new SolidBrush(Color.Black), rect, new StringFormat());
                    }
                    currWidth = currWidth + width  ;
                }
            }
            point.Y += _FontCols.Height;
            _FirstRowPoint = point;
            return point;
        }
        
        
        private Point PrintRows(Point point)
        {
            // On the last page the row limit jumps to the grid's full row count; on earlier pages
            // it moves forward by one page of rows.
            if (_currentPage ==_previewPages)
            {
                _NoOfRowsToPrint = _rows;
            }
            else
            {
                _NoOfRowsToPrint = _NoOfRowsToPrint + _rowsPerPage;
            }
            
            SizeF ss = new SizeF(0,0);
            int lh = _FontCols.Height;
            
            int x = point.X;
            int y = point.Y;
            
            int _dataRow=0;
            // Continues from the row after the last one printed. For example with 100 rows per
            // page the first page prints rows 1 to 99, the second 100 to 199.
            _dataRow = _currentRow + 1;
            
            for (; _dataRow < _NoOfRowsToPrint; ++_dataRow)
            {
                for (int i = 0; i < _grid.Cols.Count; i++)
                {
                    if (_grid.Cols[i].Visible && _grid.Cols[i].Width > 0) // Print Cols which are visible only
                    {
                        string data = Convert.ToString(_grid[_dataRow, i]).Trim();
                        // Each data cell takes the column width plus one, so data cells move one
                        // unit further right per column than the header captions.
                        int dataWidth = _grid.Cols[i].Width + 1 ;
                        if (x + dataWidth <= GetPageWidth())
                        {
                            RectangleF rectangle = new RectangleF(x, y, dataWidth, lh);
                            _printingArgs.Graphics.DrawString(data, _Font,
                                      new SolidBrush(Color.Black), rectangle, _sf);
                        }
                        x = x + dataWidth ;
                    }
                }
                y += lh;
                x = point.X;
                // Row text moves down with the local y, while point only moves down here, when
                // horizontal lines are on; so _LastRowPoint lies below the header only in that
                // case.
                if (_IsHorizontalGrid)
                    point = PrintHorizontalLines(point);
            }
            _LastRowPoint = point;
            if (_IsVerticalGrid)
                DrawVerticalGridLines(_FirstRowPoint, _LastRowPoint);
            // Records the last row printed, which fixes where the next page starts.
            _currentRow = _dataRow - 1;
            
            return point;
        }

        private void LinesPerPage()
        {
            int fontHeight = _Font.Height;
            // Rows per page come from page height less the top and bottom margins, divided by the
            // row font height. For example 1100 minus 200 at 9 per row gives 100.
            _rowsPerPage = (_printingArgs.PageBounds.Height - (_printingArgs.PageSettings.Margins.Top +
                        _printingArgs.PageSettings.Margins.Bottom)) / fontHeight;
        }

        private int GetPageWidth()
        {
            return _printingArgs.MarginBounds.Width;
        }


        private SizeF MeasureString(string text, Font font)
        {
         return    _printingArgs.Graphics.MeasureString(text, font, 1000, _sf);
        }

        private int GetMaxCharactersPerLine(Font font)
        {
            int maxwidth = GetPageWidth();
            SizeF measure = MeasureString("_", font);
            // Estimates how many characters fit on a line by dividing the margin width by the
            // width of one underscore; for example 650 over 5 gives 130.
            int maxChars = maxwidth / (int)measure.Width;
            return maxChars;
        }
    }
}
