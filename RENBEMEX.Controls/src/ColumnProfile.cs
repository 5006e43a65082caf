/*
 * Holds rule data for a grid (expressions and the display actions they carry), a descriptor per
 * grid column, and a dialog for choosing which columns of the owning FlexGrid are visible and in
 * what order. The dialog keeps a table of FlexGridColumn objects keyed by column name.
 * PopulateColumnsArray turns that table into checked list entries sorted by Index, using
 * ColumnItem so the list shows captions but remembers names. The user reorders and checks entries,
 * and OK (or ShufflePosition) calls UpdateSelectedColumnsArray. That method rewrites each column's
 * Checked, Index and Width, moves and resizes the grid's columns, and hands the visible and hidden
 * sets back to the parent before it redraws.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace RENBEMEX.Controls
{
	/// <summary>
	/// This class represents information regarding a object
	/// </summary>

	#region <<ObjectEventArgs>>
	public class ObjectEventArgs : EventArgs
	{
		/// <summary>
		/// Payload carried by the event; any object, including null.
		/// </summary>
		public object Args;
		public ObjectEventArgs (object obj)
		{
			this.Args		= obj; 
		}
	}
	#endregion 

	/// <summary>
	/// This class represents information regarding the Expressions
	/// </summary>
	#region <<Expression class>>
	public class Expression
	{
		public string				Name;
		public ComparisionType		comparisionType;
		public ExpressionType		expressionType;
		public string[]				columnNames;
		public object[]				columnValues;
		public Condition[]			expressions;

		/// <summary>
		/// Gets the actions of this expression
		/// </summary>
		/// <returns>A Hashtable containing this Name of the action and Object of the action</returns>
		public Hashtable GetActions()
		{
			return htActions;
		}

		/// <summary>
		/// Gets an action of the expression
		/// </summary>
		/// <param name="Name">Name of the action that needs to be reterived </param>
		/// <returns>The action</returns>
		public Action GetAction ( string Name )
		{
			// The Hashtable indexer returns null for a name that was never added, so callers get
			// null rather than an exception.
			return ( Action ) htActions [ Name ];
		}

		/// <summary>
		/// Adds the action to the expression
		/// </summary>
		/// <param name="action">The action that needs to be added </param>
		public void AddAction ( Action action )
		{
			// Keyed by the action's own actionName, so adding a second action with the same name
			// replaces the first.
			htActions [ action.actionName] = action;
		}

		/// <summary>
		/// Updates the Parameters ( color/image etc ) for the action ( if the action has already been added)
		/// </summary>
		/// <param name="ActionName">The name of the action</param>
		/// <param name="action">The action</param>
		public void UpdateAction ( string ActionName, Action action )
		{
			// Unlike AddAction, the key is the given ActionName, which need not match
			// action.actionName.
			htActions [ ActionName ] = action;
		}

		/// <summary>
		/// Holds actions by name; starts with capacity 10 and grows as needed.
		/// </summary>
		private Hashtable	htActions 		= new Hashtable ( 10 );

		/// <summary>
		/// Name is fixed to "ROW" here, while the overload below builds it from a column name;
		/// every other argument is stored as passed, arrays included, without copying.
		/// </summary>
		public Expression ( string name, ComparisionType comparisionType, ExpressionType expressionType, string[] columnNames, object[] columnValues,  Condition[] expressions )
		{
			this.Name					= "ROW";
			this.comparisionType		= comparisionType;
			this.expressionType			= expressionType;
			this.columnNames 			= columnNames;
			this.columnValues 			= columnValues;
			this.expressions 			= expressions;
		}
		public Expression ( string name, ComparisionType comparisionType, ExpressionType expressionType, string[] columnNames, object[] columnValues, Condition[] expressions, string columnName )
		{
			// For column "Qty" this gives Name "MW_Qty".
			this.Name					= "MW_" + columnName;
			this.comparisionType		= comparisionType;
			this.expressionType			= expressionType;
			this.columnNames 			= columnNames;
			this.columnValues 			= columnValues;
			this.expressions 			= expressions;
		}
	}
	#endregion 


	/// <summary>
	/// Action to perform for the expresion.
	/// </summary>
	#region <<Action class>>
	public class Action 
	{
		public string				actionName;
		public string				columnName;
		public ActionType			actionType;
		public Color				foreColor;
		public Color				backColor;
		public Font					font;
		public Image				image;
		public bool					IsBackImage;

		/// <summary>
		/// This overload leaves columnName null; use the one below to tie the action to a column.
		/// </summary>
		public Action ( string actionName, ActionType actionType, Color foreColor, Color backColor, Font font, Image image, bool IsBackImage )
		{
			this.actionName				= actionName;
			this.actionType				= actionType;
			this.foreColor				= foreColor;
			this.backColor				= backColor;
			this.font					= font;
			this.image					= image;
			this.IsBackImage			= IsBackImage;
		}
		public Action ( string actionName, string columnName, ActionType actionType, Color foreColor, Color backColor, Font font, Image image, bool IsBackImage )
		{
			this.actionName				= actionName;
			this.columnName				= columnName;
			this.actionType				= actionType;
			this.foreColor				= foreColor;
			this.backColor				= backColor;
			this.font					= font;
			this.image					= image;
			this.IsBackImage			= IsBackImage;
		}
	}
	#endregion

	#region <<FlexGridColumn class>>
	/// <summary>
	///  Class containing information about a particular flex column
	/// </summary>
	public class FlexGridColumn
	{
		/// <summary>
		/// Backing fields for the public properties; Name is the key the dialog uses in its column
		/// table.
		/// </summary>
		private string		ColumnName 		= string.Empty;
		private string		ColumnCaption 	= string.Empty;
		private int			ColumnWidth 	= 0;
		private int			ColumnIndex 	= 0;
		private bool		IsChecked       = false;

		/// <summary>
		/// Constructor of this class
		/// </summary>
		/// <param name="caption">Displaying Name of the Column</param>
		/// <param name="Name">Variable of the container class (Staff)</param>
		/// <param name="Width">Width of the Column</param>
		/// <param name="Index">Index of the Column</param>
		/// <param name="Checked">IsVisible of the Column</param>

		public FlexGridColumn( string caption, string Name, int Width, int Index, bool Checked )
		{
			this.Name				= Name;
			ColumnCaption			= caption;

			// -1 asks for the default width of 75; 0 and other values are kept as given, and a
			// width of 0 or less is later replaced when the column is made visible.
			if ( Width == -1 ) Width = 75;

			this.Width				= Width;
			this.Index				= Index;
			this.Checked			= Checked;
		}

		/// <summary>
		/// Displaying name of the column
		/// </summary>
		public string Caption
		{
			set
			{
				this.ColumnCaption = value;
			}
			get
			{
				return this.ColumnCaption;
			}
		}

		/// <summary>
		/// Name of the column
		/// </summary>
		public string Name
		{
			set
			{
				this.ColumnName =  value;
			}
			get
			{
				return this.ColumnName;
			}
		}

		/// <summary>
		/// Width of the column
		/// </summary>
		public int Width
		{
			set
			{
				this.ColumnWidth	=  value;
			}
			get
			{
				return this.ColumnWidth;
			}
		}

		/// <summary>
		/// Index of the column
		/// </summary>
		public int Index
		{
			set
			{
				this.ColumnIndex =  value;
			}
			get
			{
				return this.ColumnIndex;
			}
		}

		/// <summary>
		/// Visibility of the column
		/// </summary>
		public bool Checked
		{
			set
			{
				this.IsChecked =  value;
			}
			get
			{
				return this.IsChecked;
			}
		}
	}

	#endregion

	#region <<ColumnProfile class>>

	/// <summary>
	/// Class Containing functions to support the necessary functions for
	/// Column Profile Designation
	/// </summary>
	/// 
	public class ColumnProfile : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button					cmdMoveUp;
		private System.Windows.Forms.Button					cmdMoveDown;
		private System.Windows.Forms.Button					cmdShow;
		private System.Windows.Forms.Button					cmdHide;
		private System.Windows.Forms.TextBox				txtDescription;
		private System.Windows.Forms.Button					cmdOk;
		private System.ComponentModel.Container				components							= null;
		public  System.Windows.Forms.CheckedListBox		chkColumns;
		/// <summary>
		/// Column descriptors keyed by FlexGridColumn.Name; this is the dialog's source of truth,
		/// and the checked list is rebuilt from it.
		/// </summary>
		private Hashtable									htColumns							= new Hashtable ();
		/// <summary>
		/// Columns whose check box cannot be cleared while the parent's mandatory-columns feature
		/// is on; null or empty means none.
		/// </summary>
		private string[]									strMandatoryColumns					= null;
		private FlexGrid 									parentControl;
		private System.Windows.Forms.Button					cmdCancel;
		/// <summary>
		/// Set by a Space key press so that the next ItemCheck applies the change at once and
		/// refreshes the Select All state.
		/// </summary>
		private bool										m_SpaceBar							= false;
		private System.Windows.Forms.CheckedListBox			listBoxBackUp						= null;
		/// <summary>
		/// Count of checked entries at the last commit; stays -1 until UpdateSelectedColumnsArray
		/// has run.
		/// </summary>
		public int											NoOfColumnsSelected					= -1;
		private System.Windows.Forms.CheckBox				chkSelectAll;
		/// <summary>
		/// While true, chkSelectAll_CheckedChanged does nothing, so CheckSelectAll can set the box
		/// without changing any item.
		/// </summary>
		public bool									m_flagcheck						= false;
		/// <summary>
		/// Decides whether a change of the Select All box is copied to every item; cleared when the
		/// box is changed to reflect a partial selection.
		/// </summary>
		private bool										_FlagSelect							= true;

		/// <summary>
		/// Clears the columns in the checklistbox<see cref="FlexGridColumn"/><see cref="CheckedListBox"/>
		/// </summary>
		/// <remarks>Used while clearing the grid Used in <see cref="FlexGrid.ClearColumns"/> <see cref="FlexGrid.ClearAllColumnsDetails"/></remarks>
		public void ClearColumns ()
		{
			htColumns.Clear();
		}
		

		/// <summary>
		/// Gets/Sets the mandatory columns ( Cheecked and Not sortale ) from <see cref="FlexGrid.MandatoryColumns"/>
		/// </summary>
		public string[] MandatoryColumns
		{
			get
			{
				return strMandatoryColumns;
			}
			set
			{
				strMandatoryColumns = value;
			}
		}

		public int ColumnsCount
		{
			get
			{
				return htColumns.Count;
			}
		}

		/// <summary>
		/// Looks in the parent's current visible-column array, not in htColumns, so a column known
		/// to the dialog but hidden returns false.
		/// </summary>
		public bool IsColumnAdded ( string Name )
		{
			FlexGridColumn[]			flexGridColumns			= parentControl.SelectedColumnsInfo;
			for ( int i = 0; i < flexGridColumns.Length; i++ )
			{
				if (Name == flexGridColumns [i].Name )
					return true;
			}
			return false;
		}
		public FlexGridColumn GetColumn ( string Name )
		{
			return ( FlexGridColumn )htColumns [ Name ];
		}


		/// <summary>
		/// Gets the different column information(if present, empty if not).
		/// </summary>
		/// <returns><see cref="SortedList" /> with 'index of the column' as the Key</returns>
		public SortedList GetColumnsInformation ()
		{
			SortedList				sl;
			IDictionaryEnumerator	ideColumns;
			FlexGridColumn				flexGridColumn;

			// Returns null, not an empty list, when no columns are registered; GetFlexColumnArray
			// and PopulateColumnsArray both test for that.
			if ( htColumns.Count == 0 ) return null;

			sl				= new SortedList();
			ideColumns		= htColumns.GetEnumerator();

			while ( ideColumns.MoveNext() )
			{
				flexGridColumn = ( FlexGridColumn )ideColumns.Value;
				// Keys are Index values, so the list comes out in display order; two columns with
				// the same Index make SortedList.Add throw.
				sl.Add ( flexGridColumn.Index, flexGridColumn );
			}
			return sl;
		}

		/// <summary>
		/// Shuffles the position of the column( given the old position and the new position ) in the column profile form.
		/// </summary>
		/// <remarks>
		///			It is assumed that the column are not added/deleted <br/>
		///			It is the functions that are directly calling this class that are
		///			supposed to do so.
		/// </remarks>
		/// <param name="newColumnPos">
		///									New position of the column
		/// </param>
		/// <param name="oldColumnPos">
		///									Old position of the column
		/// </param>

		public void ShufflePosition ( int newColumnPos, int oldColumnPos )
		{
			// Rebuilds the list first, so oldColumnPos and newColumnPos are positions in the
			// freshly sorted, filtered list, not Index values.
			PopulateColumnsArray();

			int	intColumnsIndex					= oldColumnPos;
			if ( intColumnsIndex < 0 ) return;

			object	objCheckedListBox			= chkColumns.Items[ intColumnsIndex ];
			chkColumns.Items.RemoveAt ( intColumnsIndex );
			chkColumns.Items.Insert ( newColumnPos, objCheckedListBox );
			// The moved column is always left checked, whatever its state was before.
			chkColumns.SetItemChecked (  newColumnPos, true );
			chkColumns.SelectedIndex = newColumnPos;
			// Commits the move straight away through the same path as OK, but without closing the
			// dialog.
			cmdOk_Click ( this, null );
		}

		/// <summary>
		/// Updates the information regarding the attributes ( name, column caption  etc ) pertaining to a particular column.
		/// </summary>
		/// <param name="flexGridColumn">
		///							<see cref="RENBEMEX.Controls.FlexGridColumn" />Defines properties for columns.
		///		</param>
		public void UpdateColumnInfo ( FlexGridColumn flexGridColumn )
		{
			htColumns[ flexGridColumn.Name ] = flexGridColumn;
		}

		/// <summary>
		/// Gets the different column information(if present, empty if not). Populates the array with the Columnwithvisibility available.
		/// </summary>
		/// <returns><see cref="FlexGridColumn" /></returns><see cref="FlexGridColumn" />
		public FlexGridColumn[] GetFlexColumnArray()
		{
			// Null when the table is empty.
			SortedList				sl								= GetColumnsInformation ();
			FlexGridColumn[]		listColumns;
			int						listIndex;
			FlexGridColumn			flexGridColumn;

			if ( sl == null ) return null;

			listColumns				= new FlexGridColumn[ sl.Count ];
			listIndex				= 0;

			for ( int intIndex = 0; intIndex < sl.Count; intIndex++ )
			{
				// The SortedList indexer looks up by key, so slot i gets the column whose Index
				// equals i; this relies on indexes running 0..Count-1, which
				// UpdateSelectedColumnsArray ensures for listed columns, and a missing index
				// leaves a null slot.
				flexGridColumn					=( FlexGridColumn ) sl[ intIndex ];
				listColumns[ listIndex ]		= flexGridColumn;
				listIndex++;
			}
			return listColumns;
		}

		/// <summary>
		/// The parent grid must be non-null: commits, filtering and lookups all go through it.
		/// </summary>
		public ColumnProfile( FlexGrid parentControl )
		{
			InitializeComponent ();
			this.parentControl		= parentControl;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// The initialization function for Column Profile Designator
		/// </summary>
		private void InitializeComponent()
		{					
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColumnProfile));
			this.chkColumns = new System.Windows.Forms.CheckedListBox();
			this.cmdMoveUp = new System.Windows.Forms.Button();
			this.cmdMoveDown = new System.Windows.Forms.Button();
			this.cmdShow = new System.Windows.Forms.Button();
			this.cmdHide = new System.Windows.Forms.Button();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOk = new System.Windows.Forms.Button();
			this.chkSelectAll = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// chkColumns
			// 
			this.chkColumns.CheckOnClick = true;
			this.chkColumns.Location = new System.Drawing.Point(8, 56);
			this.chkColumns.Name = "chkColumns";
			this.chkColumns.Size = new System.Drawing.Size(216, 132);
			this.chkColumns.TabIndex = 1;
			this.chkColumns.ThreeDCheckBoxes = true;
			this.chkColumns.DoubleClick += new System.EventHandler(this.chkColumns_DoubleClick);
			this.chkColumns.Enter += new System.EventHandler(this.chkColumns_Enter);
			this.chkColumns.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.OnItemCheck);
			this.chkColumns.SelectedValueChanged += new System.EventHandler(this.chkColumns_SelectedValueChanged);
			this.chkColumns.KeyDown += new System.Windows.Forms.KeyEventHandler(this.chkColumns_KeyDown);
			// 
			// cmdMoveUp
			// 
			this.cmdMoveUp.Location = new System.Drawing.Point(232, 56);
			this.cmdMoveUp.Name = "cmdMoveUp";
			this.cmdMoveUp.Size = new System.Drawing.Size(75, 23);
			this.cmdMoveUp.TabIndex = 2;
			this.cmdMoveUp.Text = "Move &Up";
			this.cmdMoveUp.Click += new System.EventHandler(this.cmdMoveUp_Click);
			// 
			// cmdMoveDown
			// 
			this.cmdMoveDown.Location = new System.Drawing.Point(232, 84);
			this.cmdMoveDown.Name = "cmdMoveDown";
			this.cmdMoveDown.Size = new System.Drawing.Size(75, 23);
			this.cmdMoveDown.TabIndex = 3;
			this.cmdMoveDown.Text = "Move &Down";
			this.cmdMoveDown.Click += new System.EventHandler(this.cmdMoveDown_Click);
			// 
			// cmdShow
			// 
			this.cmdShow.Location = new System.Drawing.Point(232, 112);
			this.cmdShow.Name = "cmdShow";
			this.cmdShow.Size = new System.Drawing.Size(75, 23);
			this.cmdShow.TabIndex = 4;
			this.cmdShow.Text = "&Show";
			this.cmdShow.Click += new System.EventHandler(this.cmdShow_Click);
			// 
			// cmdHide
			// 
			this.cmdHide.Location = new System.Drawing.Point(232, 140);
			this.cmdHide.Name = "cmdHide";
			this.cmdHide.Size = new System.Drawing.Size(75, 23);
			this.cmdHide.TabIndex = 5;
			this.cmdHide.Text = "&Hide";
			this.cmdHide.Click += new System.EventHandler(this.cmdHide_Click);
			// 
			// txtDescription
			// 
			this.txtDescription.BackColor = System.Drawing.SystemColors.Menu;
			this.txtDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtDescription.Location = new System.Drawing.Point(8, 8);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size(296, 40);
			this.txtDescription.TabIndex = 0;
			this.txtDescription.TabStop = false;
			this.txtDescription.Text = "Check the columns that you would like to make visible in this folder. Use the Move" +
				" Up and Move Down buttons to reorder the columns.";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(232, 218);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "&Cancel";
			// 
			// cmdOk
			// 
			this.cmdOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOk.Location = new System.Drawing.Point(150, 218);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 7;
			this.cmdOk.Text = "&OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.AutoSize = true;
			this.chkSelectAll.Checked = true;
			this.chkSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSelectAll.Location = new System.Drawing.Point(11, 197);
			this.chkSelectAll.Name = "chkSelectAll";
			this.chkSelectAll.Size = new System.Drawing.Size(69, 17);
			this.chkSelectAll.TabIndex = 6;
			this.chkSelectAll.Text = "Select &All";
			this.chkSelectAll.UseVisualStyleBackColor = true;
			this.chkSelectAll.Enter += new System.EventHandler(this.chkSelectAll_Enter);
			this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
			// 
			// ColumnProfile
			// 
			this.AcceptButton = this.cmdOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(314, 250);
			this.Controls.Add(this.chkSelectAll);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.cmdHide);
			this.Controls.Add(this.cmdShow);
			this.Controls.Add(this.cmdMoveDown);
			this.Controls.Add(this.cmdMoveUp);
			this.Controls.Add(this.chkColumns);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColumnProfile";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Column Profile";
			this.Activated += new System.EventHandler(this.OnActivation);
			this.Load += new System.EventHandler(this.ColumnProfile_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	    /// <summary>
	    /// Each activation puts focus on the column list, which also raises its Enter handler and
	    /// selects the first row.
	    /// </summary>
	    private void OnActivation ( object sender, EventArgs e )
		{
			listBoxBackUp		= chkColumns;
			chkColumns.Select	();
		}

		/// <summary>
		/// The OK button has DialogResult OK, so the form closes after this handler returns;
		/// ShufflePosition calls it directly to commit without closing.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			UpdateSelectedColumnsArray();
			parentControl.UpdateGridView ();
		}
		
		/// <summary>
		/// Updates the  selected columns array i.e used for the flexgrid's gridcolumns hashtable <see cref="FlexGrid.SelectedColumnsInfo" />
		/// </summary>
		private void UpdateSelectedColumnsArray ()
		{
			FlexGridColumn[]		flexGridColumns;
			ArrayList				alHidden;
			int						intTotalCheckedCounts;
			FlexGridColumn			flexGridColumn;
			string					strColumnName;
			// Read before any changes so the count reflects what the user checked.
			NoOfColumnsSelected		= chkColumns.CheckedItems.Count;
			alHidden				= new ArrayList();
			IDictionaryEnumerator	myEnumerator			= htColumns.GetEnumerator();
			
			//Identify the hiden columns and update the 'hidden' columns array
			while ( myEnumerator.MoveNext() )
			{
				( (FlexGridColumn)myEnumerator.Value ).Checked	= false;
				// Every known column starts out hidden, including ones filtered out of the list;
				// checked ones are taken back out below.
				alHidden.Add ( ( (FlexGridColumn)myEnumerator.Value ).Name );
			}
			if ( chkColumns.CheckedItems.Count > 0 )
			{
				flexGridColumns			= new FlexGridColumn[ chkColumns.CheckedItems.Count ];
				
				for ( int i = 0; i < chkColumns.CheckedItems.Count; i++ )
				{
					// Walks checked items in list order, so i becomes both the new Index and the
					// grid position.
					strColumnName			= ((ColumnItem)chkColumns.CheckedItems[ i ]).Name;
					flexGridColumn			= (FlexGridColumn)htColumns[( strColumnName )];
					alHidden.Remove ( flexGridColumn.Name );

					// A column shown after being hidden (width 0) gets the default width in both
					// the descriptor and the grid.
					if ( flexGridColumn.Width <= 0 )
					{
						flexGridColumn.Width		= GridConstants.COLUMN_DEFAULT_WIDTH;
						parentControl._flex.Cols[flexGridColumn.Name].Width = GridConstants.COLUMN_DEFAULT_WIDTH;
					}
					flexGridColumn.Checked				= true;
					flexGridColumn.Index				= i;
					// Moving each column to slot i in turn leaves the grid's first columns in the
					// same order as the checked entries.
					parentControl._flex.Cols.Move ( parentControl._flex.Cols[flexGridColumn.Name].Index, i );
					flexGridColumns[i]					= flexGridColumn;
				}
				parentControl.SelectedColumnsInfo		= null;
				parentControl.SelectedColumnsInfo		= flexGridColumns;
			}
			else 
			{
				// With nothing checked the parent gets an empty array rather than null.
				parentControl.SelectedColumnsInfo		= null;
				parentControl.SelectedColumnsInfo		= new FlexGridColumn[0];
			}
			parentControl.HiddenColumns = alHidden;
			// Unchecked columns are numbered after the checked ones: with list A (checked), B
			// (unchecked), C (checked), A gets 0, C gets 1 and B gets 2.
			intTotalCheckedCounts = chkColumns.CheckedItems.Count;
			//... Update the indexes of the remaining columns..
			for ( int i = 0; i < chkColumns.Items.Count; i++ )
			{
				if ( chkColumns.GetItemChecked( i ) )  continue;
				strColumnName			= ((ColumnItem)chkColumns.Items[ i ]).Name ;
				flexGridColumn			= (FlexGridColumn)htColumns[( strColumnName )];

				flexGridColumn.Checked	= false;
				flexGridColumn.Index = intTotalCheckedCounts;
				flexGridColumn.Width = 0;
				// Hidden columns are kept in the grid but collapsed to zero width; columns not in
				// the list are left with their old Index and width.
				parentControl._flex.Cols[flexGridColumn.Name].Width = 0;
				intTotalCheckedCounts++;
			}
		}
		

		private void cmdMoveUp_Click(object sender, System.EventArgs e)
		{
			// Re-runs itself on the UI thread when called from another thread, because list
			// controls must be changed on the thread that created them.
			if ( InvokeRequired )
			{
				this.Invoke ( new EventHandler( this.cmdMoveUp_Click ), new object[]{ sender, e } );
				return;
			}
			int		intColumnsIndex					= chkColumns.SelectedIndex;
			object	objCheckedListBox;
			bool	blnIsChecked;

			// Index 0 is already at the top, and -1 means nothing is selected.
			if ( intColumnsIndex <= 0 ) return;

			objCheckedListBox			= chkColumns.Items[ intColumnsIndex ];
			// Remove and Insert do not keep the check mark, so it is saved and restored; the same
			// holds in cmdMoveDown_Click.
			blnIsChecked				= chkColumns.GetItemChecked ( intColumnsIndex );

			chkColumns.Items.RemoveAt ( intColumnsIndex );
			chkColumns.Items.Insert ( intColumnsIndex-1, objCheckedListBox );
			chkColumns.SetItemChecked (  intColumnsIndex-1, blnIsChecked );
			chkColumns.SelectedIndex = intColumnsIndex-1;
		}

		private void cmdMoveDown_Click(object sender, System.EventArgs e)
		{
			if ( InvokeRequired )
			{
				this.Invoke ( new EventHandler( this.cmdMoveDown_Click ), new object[]{ sender, e } );
				return;
			}
			int		intColumnPosition				= chkColumns.SelectedIndex;
			object	objCheckedListBox;
			bool	blnIsChecked;
			
			// Nothing to do for the last row or when no row is selected.
			if ( ( intColumnPosition == chkColumns.Items.Count - 1) || intColumnPosition == -1  ) return;

			objCheckedListBox			= chkColumns.Items[ intColumnPosition ];
			blnIsChecked				= chkColumns.GetItemChecked ( intColumnPosition );

			chkColumns.Items.RemoveAt ( intColumnPosition );
			chkColumns.Items.Insert ( intColumnPosition + 1, objCheckedListBox );
			chkColumns.SetItemChecked (  intColumnPosition+1, blnIsChecked );
			chkColumns.SelectedIndex = intColumnPosition+1;
		}

		private void cmdShow_Click(object sender, System.EventArgs e)
		{
			if ( this.InvokeRequired )
			{
				this.Invoke ( new EventHandler ( this.cmdShow_Click ), new object[]{ sender, e } );
				return;
			}
				if (chkColumns.SelectedIndex > -1)
				{
 					chkColumns.SetItemChecked( chkColumns.SelectedIndex, true );
					// Refreshes the Select All box and the OK button after the change.
					this.chkColumns_SelectedValueChanged( null, null );
				}
		}

		private void cmdHide_Click(object sender, System.EventArgs e)
		{
			// SetItemChecked raises ItemCheck, so a mandatory column stays checked even after
			// Hide.
			if ( chkColumns.SelectedIndex > -1 ) chkColumns.SetItemChecked (  chkColumns.SelectedIndex, false );			
			this.chkColumns_SelectedValueChanged( sender, e );
		}

		/// <summary>
		/// Populates the columns to the arraylist for the user to select
		/// </summary>
		public void PopulateColumnsArray ()
		{
			// Cleared first, so a repeated call does not duplicate entries.
			chkColumns.Items.Clear ();
			SortedList				sl					= GetColumnsInformation();
			FlexGridColumn			flexGridColumn;

			if ( sl == null ) return;

			for	( int i = 0; i < sl.Count; i++ )
			{
				flexGridColumn			= (FlexGridColumn)sl.GetByIndex ( i );
				// The parent can keep a column out of the list; such columns stay in htColumns and
				// end up hidden on commit.
				if ( ! parentControl.CanListInColumnProfile ( flexGridColumn.Name ) ) continue;
				// ColumnItem shows the caption but carries the name used to look up htColumns
				// later.
				chkColumns.Items.Add ( new ColumnItem ( flexGridColumn.Caption, flexGridColumn.Name ), flexGridColumn.Checked );
			}
		}
		private void OnItemCheck(object sender, ItemCheckEventArgs e)
		{
			if ( this.InvokeRequired )
			{
				this.Invoke ( new ItemCheckEventHandler( this.OnItemCheck ), new object[]{ sender, e } );
				return;
			}
				// With the feature off, neither the Space key handling nor the mandatory rule
				// applies.
				if ( !parentControl.MandatoryColumnsFeatureOn ) return;
				if ( m_SpaceBar )
				{
					m_SpaceBar = false;

					// Setting the state here raises ItemCheck again; m_SpaceBar is already false,
					// so that nested call skips this block and only applies the mandatory rule.
					chkColumns.SetItemCheckState ( e.Index, e.NewValue );					
					chkColumns_SelectedValueChanged ( sender, e );
				}
			
				if ( strMandatoryColumns == null || strMandatoryColumns.Length == 0 ) return;
				string				strColName				= ((ColumnItem)chkColumns.Items[ e.Index ]).Name;

				if ( Array.IndexOf ( strMandatoryColumns, strColName ) > -1 )
				{
					if ( e.NewValue == CheckState.Unchecked )
					{
					// Changing NewValue inside ItemCheck cancels the uncheck before the list
					// applies it.
					e.NewValue = CheckState.Checked; 
					}
				}
		}

		private void chkSelectAll_CheckedChanged( object sender, EventArgs e )
		{
			if ( ! m_flagcheck )
			{
				// When all but one item is checked, the flag set elsewhere is kept: with 5 items
				// and 4 checked, the Select All box can be cleared without clearing all the other
				// items.
				if ( chkColumns.CheckedItems.Count != chkColumns.Items.Count - 1 ) 
				{	
					_FlagSelect = true;

				}
				
				if ( _FlagSelect )
				{
					for ( int i = 0; i < chkColumns.Items.Count; i++ )
					{
						chkColumns.SetItemChecked ( i, chkSelectAll.Checked );
					}
				}
				// OK is disabled while nothing is checked; the same rule is applied in
				// chkColumns_SelectedValueChanged.
				cmdOk.Enabled = chkColumns.CheckedItems.Count == 0 ? false : true;
			}
		}

		private void chkColumns_SelectedValueChanged ( object sender, EventArgs e )
		{
			if ( this.InvokeRequired )
			{
				this.Invoke ( new EventHandler ( this.chkColumns_SelectedValueChanged ), new object[]{ sender, e } );
				return;
			}

			// _FlagSelect is cleared before the box is changed, so the CheckedChanged event this
			// raises does not copy the box state to every item.
			if ( chkColumns.CheckedItems.Count != chkColumns.Items.Count )
			{
				_FlagSelect							= false;
				chkSelectAll.CheckState				= CheckState.Unchecked;

			}
			else
			{
				_FlagSelect							= true;
				chkSelectAll.CheckState		= CheckState.Checked ;
			}
			cmdOk.Enabled = chkColumns.CheckedItems.Count == 0 ? false : true;
		}

		private void chkSelectAll_Enter ( object sender , EventArgs e )
		{
			// A user moving into the box intends to toggle all items, so later changes are applied
			// to the list.
			_FlagSelect					= true;
		}

		/// <summary>
		/// Makes the Select All box match the list: checked only when every item is checked,
		/// including when the list is empty. m_flagcheck is set around the change so that no item
		/// is changed by it.
		/// </summary>
		public void CheckSelectAll()
		{
			if (chkColumns.CheckedItems.Count == chkColumns.Items.Count )
			{
				m_flagcheck= true;
				chkSelectAll.Checked			= true;
				m_flagcheck = false;
			}
			else
			{
				m_flagcheck = true;	
				chkSelectAll.Checked			= false;
				m_flagcheck = false;
			}
		}

		private void ColumnProfile_Load(object sender, System.EventArgs e)
		{
			// Syncs the box with the check states loaded before the form is shown.
			this.CheckSelectAll();
		}

		private void chkColumns_DoubleClick(object sender, System.EventArgs e)
		{
			if ( this.InvokeRequired )
			{
				this.Invoke ( new EventHandler ( this.chkColumns_DoubleClick ), new object[]{ sender, e } );
				return;
			}
			else this.CheckSelectAll();
		}

		private void chkColumns_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( this.InvokeRequired )
			{
				this.Invoke ( new KeyEventHandler ( this.chkColumns_KeyDown ), new object[]{ sender, e } );
				return;
			}
			// Only records the key; OnItemCheck acts on it when the check state changes.
			if ( e.KeyCode == Keys.Space )
			{
				m_SpaceBar = true;
			}
		}

		/// <summary>
		/// Works out the Select All state as if one more item were checked when state is Checked;
		/// for Unchecked the count is 0, so the box is cleared unless the list is empty.
		/// </summary>
		private void CheckedSelectAll ( CheckState state )
		{
			int		colCount				= 0;
			m_SpaceBar						= false;

			if ( state == CheckState.Checked )
			{
				colCount					= chkColumns.CheckedItems.Count + 1;
			}
			if ( colCount != chkColumns.Items.Count )
			{
				_FlagSelect					= false;
				chkSelectAll.CheckState		= CheckState.Unchecked;

			}
			else
			{
				_FlagSelect					= true;
				chkSelectAll.CheckState		= CheckState.Checked;
			}
		}

		private void chkColumns_Enter(object sender, System.EventArgs e)
		{
			// Selects the first row so Move, Show and Hide have a target; an empty list keeps
			// SelectedIndex at -1.
			if ( chkColumns.Items.Count > 0 	)
			{
				chkColumns.SelectedIndex	= 0;
			}
		}
	}
	#endregion


	/// <summary>
	/// Description of this class ( Displaying Text, Name etc )
	/// </summary>
	#region <<ColumnItem class>>
	public class ColumnItem
	{
		/// <summary>
		/// Caption shown in the list.
		/// </summary>
		private string				m_DisplayText					= string.Empty;
		/// <summary>
		/// Column name used as the key into the dialog's column table.
		/// </summary>
		private string				m_Name							= string.Empty;

		public string DisplayText
		{
			set
			{
				this.m_DisplayText = value;
			}
			get
			{
				return this.m_DisplayText;
			}
		}

		public string Name
		{
			set
			{
				this.m_Name = value;
			}
			get
			{
				return this.m_Name;
			}
		}

		public ColumnItem ( string displayText, string name )
		{
			this.m_DisplayText		= displayText;
			this.m_Name				= name;
		}

		/// <summary>
		/// CheckedListBox shows items through ToString, so the list displays the caption rather
		/// than the name.
		/// </summary>
		public override string ToString ()
		{
			return m_DisplayText;
		}
	}
	#endregion
}
