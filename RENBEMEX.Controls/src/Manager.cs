/*
 * Adapts a FlexGrid to table-style and column-style objects whose properties read and write the
 * underlying C1FlexGrid settings directly. MyDefaultTableStyle maps grid-wide options such as
 * sorting, colors, border style and first-column visibility. Its Initialize builds a
 * MyGridColumnStyles once data is bound. MyGridColumnStyles holds one MyColumnStyles per grid
 * column, and each entry addresses its column by name for width and format.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace RENBEMEX.Controls
{
	public class GridConstants
	{
		public static int	COLUMN_DEFAULT_WIDTH = 100;
	}

	public class DataRowClass
	{
		public DataRowClass()
		{
		}
	}

	public class MyDefaultTableStyle
	{
		private FlexGrid	_grid		= null;
		/// <summary>
		/// Null until Initialize runs while a data source is bound.
		/// </summary>
		public MyGridColumnStyles	GridColumnStyles = null;

		public int		Count {
		    get {
		        // Reports the length of the wrapped grid's TableStyles, not the number of columns.
		        return _grid.TableStyles.Length;
		    }
		}

	public MyDefaultTableStyle(FlexGrid _grid)
	{
			this._grid		= _grid;
	}

		public void		Initialize()
		{
			// Without a bound data source the column styles are not built and GridColumnStyles
			// stays as it was.
			if(_grid._flex.DataSource == null )
				return;

			GridColumnStyles = new MyGridColumnStyles(_grid);
		}

		public bool		AllowSorting {
		    // Any sorting mode other than single or multi column reads as false; setting false
		    // leaves the current mode in place, and setting true selects single-column sorting.
		    get {return (_grid._flex.AllowSorting == AllowSortingEnum.SingleColumn || _grid._flex.AllowSorting == AllowSortingEnum.MultiColumn) ? true : false;}
		    set {if(value)_grid._flex.AllowSorting = AllowSortingEnum.SingleColumn;}
		}


		public DataGridLineStyle	GridLineStyle {
		    set {
		    }
		}

		/// <summary>
		/// Reads and writes the same grid BackColor as the BackColor property, so setting either
		/// changes both.
		/// </summary>
		public Color	AlternatingBackColor {
		    get {return _grid._flex.BackColor;}
		    set {_grid._flex.BackColor = value;}
		}

		public Color	BackColor {
		    get{ return _grid._flex.BackColor;}
		    set{_grid._flex.BackColor = value;}
		}

		public bool	HideGridLine {
		    get{
		        // Only a Normal style border of None counts as hidden; showing lines sets an Inset
		        // border regardless of the style used before.
		        if(_grid._flex.Styles.Normal.Border.Style == BorderStyleEnum.None){
		            return true;
		        }
		        else{
		            return false;
		        }
		        
		    }
		    set {
		        if(value){
		            _grid._flex.Styles.Normal.Border.Style = BorderStyleEnum.None;
		        }
		        else{
		            _grid._flex.Styles.Normal.Border.Style = BorderStyleEnum.Inset;
		        }
		    }
		}

		public Color	ForeColor {
		    get {return _grid._flex.ForeColor;}
		    set {_grid._flex.ForeColor = value;}
		}

		public bool		RowHeadersVisible {
		    // Column 0 stands in for the row header; with no columns the getter gives false and
		    // the setter does nothing.
		    get{if( _grid._flex.Cols.Count > 0)return _grid._flex.Cols[0].Visible; else return false;}
		    set{if( _grid._flex.Cols.Count > 0)_grid._flex.Cols[0].Visible = value;}
		}

	}

	public class MyColumnStyles
	{
		private string	m_HeaderText;
		private string	m_Format;

		/// <summary>
		/// Stays null when the FlexGrid had no data source at construction.
		/// </summary>
		protected GridBox	_grid	= null;

		public MyColumnStyles(FlexGrid _grid)
		{
			if(_grid._flex.DataSource == null )
				return;

			this._grid		= _grid._flex;
		}

		public int		Width {
		    get {return _grid.Cols[this.m_HeaderText].Width;}
		    set {_grid.Cols[this.m_HeaderText].Width = value;}
		}

		public int		Count {
		    get {return _grid.Cols.Count;}
		}

		public string	Format {
		    get {
		        return m_Format;
		    }
		    set {
		        // An unchanged value, a missing grid or an empty header name leaves the format as
		        // it was; otherwise the trimmed text is stored and applied to the column named by
		        // the header, so " #,##0 " is stored as "#,##0".
		        if (m_Format == value)
		            return;

		        if (_grid == null)
		            return;

		        if (m_HeaderText == string.Empty)
		            return;

		        m_Format = value.Trim();
		        _grid.Cols[this.m_HeaderText].Format = m_Format;
		    }
		}

		/// <summary>
		/// MappingName and HeaderText share one field, and that value is the column name Width and
		/// Format use to find their grid column.
		/// </summary>
		public string	MappingName {
		    get{return m_HeaderText;}
		    set{m_HeaderText = value;}
		}

		public string	HeaderText {
		    get{return this.m_HeaderText;}
		    set{this.m_HeaderText = value;}
		}
		
	}

	public class MyGridColumnStyles : MyColumnStyles
	{
		public MyColumnStyles[]	_arrColumnStyles	= null;

		public MyGridColumnStyles(FlexGrid _grid)
			:base(_grid)
		{
			// Holds one entry per grid column, fixed columns included. Setting Width writes that
			// column's own width back to the grid by name, for columns that have a name.
			_arrColumnStyles= new MyColumnStyles[this._grid.Cols.Count];

			for(int iCnt=0; iCnt < this._grid.Cols.Count; iCnt++)
			{
				_arrColumnStyles[iCnt]			= new MyColumnStyles(_grid);
				// Each entry takes its grid column's name as its header, which is how its Width
				// and Format later find the column.
				_arrColumnStyles[iCnt].HeaderText	= this._grid.Cols[iCnt].Name;
				if(this._grid.Cols[iCnt].Name != null && this._grid.Cols[iCnt].Name != string.Empty)
					_arrColumnStyles[iCnt].Width		= this._grid.Cols[iCnt].Width;
			}
		}

		public MyColumnStyles this[int index] {
		    get{return _arrColumnStyles[index];}
		    set{_arrColumnStyles[index] = value;}
		}

		public MyColumnStyles	this[string indexStr] {
		    get {
		        // Matching ignores case and surrounding spaces; the first entry whose header
		        // matches is returned, or null when none does.
		        for(int iCnt=0; iCnt < _arrColumnStyles.Length; iCnt++)
		        {
		            if(_arrColumnStyles[iCnt].HeaderText.ToUpper().Trim() == indexStr.ToUpper().Trim())
		            {
		                return _arrColumnStyles[iCnt];
		            }
		        }

		        return null;
		    }
		    set {
		        // The setter ignores case but not surrounding spaces, replaces only the first
		        // match, and does nothing when no header matches.
		        for(int iCnt=0; iCnt < _arrColumnStyles.Length; iCnt++)
		        {
		            if(_arrColumnStyles[iCnt].HeaderText.ToUpper() == indexStr.ToUpper())
		            {
		                _arrColumnStyles[iCnt] = value;
		                return;
		            }
		        }
		    }
		}
	}
}
