/*
 * A paging bar that drives a CustomDataView: the First, Previous, Next and Last buttons, Enter in
 * the page box and the Go button each call the view's paging method, then Refresh reads back
 * CurrentPage and TotalPages to set the buttons and page boxes, and only then is the matching
 * public event raised. NavigatorSource must be set before any navigation, or CheckSource throws.
 * The page box only takes digits, and m_TempPage keeps the last accepted page text as a fallback
 * for when the box is emptied or goes out of range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlLibrary
{
	/// <summary>
	/// Summary description for PageNavigator.
	/// </summary>
	public class PageNavigator : UserControlBase
	{
		/// <summary>
		/// The view that does the actual paging; it is assigned only through the write-only
		/// NavigatorSource property.
		/// </summary>
		private CustomDataView m_CustomDataView;
		private int m_CurrentPage;
		/// <summary>
		/// Last accepted page text; it replaces an empty box before conversion, since
		/// Convert.ToInt32 on an empty string throws.
		/// </summary>
		private string m_TempPage = "1";
		private System.Windows.Forms.ToolTip m_ToolTip =new ToolTip();

		private System.ComponentModel.IContainer components;
		private RoundButton btnPrev;
		private RoundButton btnNext;
		private System.Windows.Forms.Label lblTotPages;
		private TextBoxx txtcurrentpage;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlNext;
		private System.Windows.Forms.Panel pnlPrev;
		private System.Windows.Forms.Panel pnlPage;
		private System.Windows.Forms.Panel panel2;
		private RoundButton btnLast;
		private System.Windows.Forms.Panel panel1;
		private RoundButton btnFirst;
		private System.Windows.Forms.TextBox txtTotalPages;
		private System.Windows.Forms.Panel panel3;
		private RoundButton btnGo;


		public PageNavigator()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Tooltips are set after InitializeComponent, which resets each of them to an empty
			// string.
			this.btnNext.ToolTipText="Next Page";
			this.btnPrev.ToolTipText="Previous Page";
			this.btnFirst.ToolTipText="First Page";
			this.btnLast.ToolTipText="Last Page";
			this.btnGo.ToolTipText="Go to Page";
			// An empty context menu replaces the default one, so right-clicking the page box
			// offers no edit commands.
			this.txtcurrentpage.ContextMenu = new ContextMenu();
			this.txtcurrentpage.MouseHover += new EventHandler(txtcurrentpage_MouseHover);

		}
		private void txtcurrentpage_MouseHover(object sender, EventArgs e)
		{
		}

		public CustomDataView NavigatorSource
		{
			set{m_CustomDataView = value;}
		}

		#region Component Designer generated code


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNavigator));
			this.btnPrev = new RoundButton();
			this.btnNext = new RoundButton();
			this.txtcurrentpage = new TextBoxx();
			this.lblTotPages = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btnGo = new RoundButton();
			this.pnlPage = new System.Windows.Forms.Panel();
			this.txtTotalPages = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnLast = new RoundButton();
			this.pnlNext = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnFirst = new RoundButton();
			this.pnlPrev = new System.Windows.Forms.Panel();
			this.pnlMain.SuspendLayout();
			this.panel3.SuspendLayout();
			this.pnlPage.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlNext.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlPrev.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnPrev
			// 
			this.btnPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnPrev.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnPrev.BevelDepth = 2;
			this.btnPrev.BevelHeight = 4;
			this.btnPrev.Dome = true;
			this.btnPrev.Enabled = false;
			this.btnPrev.Icon = ((System.Drawing.Icon)(resources.GetObject("btnPrev.Icon")));
			this.btnPrev.Location = new System.Drawing.Point(4, 2);
			this.btnPrev.Name = "btnPrev";
			this.btnPrev.RecessDepth = 4;
			this.btnPrev.Size = new System.Drawing.Size(36, 30);
			this.btnPrev.TabIndex = 0;
			this.btnPrev.Text = null;
			this.btnPrev.ToolTipText = "";
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
			// 
			// btnNext
			// 
			this.btnNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnNext.BevelDepth = 2;
			this.btnNext.BevelHeight = 4;
			this.btnNext.Dome = true;
			this.btnNext.Enabled = false;
			this.btnNext.Icon = ((System.Drawing.Icon)(resources.GetObject("btnNext.Icon")));
			this.btnNext.Location = new System.Drawing.Point(4, 2);
			this.btnNext.Name = "btnNext";
			this.btnNext.RecessDepth = 4;
			this.btnNext.Size = new System.Drawing.Size(36, 30);
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = null;
			this.btnNext.ToolTipText = "";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// txtcurrentpage
			// 
			this.txtcurrentpage.BackColor = System.Drawing.SystemColors.Window;
			this.txtcurrentpage.Enabled = false;
			this.txtcurrentpage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtcurrentpage.Location = new System.Drawing.Point(9, 8);
			this.txtcurrentpage.Name = "txtcurrentpage";
			this.txtcurrentpage.Size = new System.Drawing.Size(38, 21);
			this.txtcurrentpage.TabIndex = 0;
			this.txtcurrentpage.Text = "0";
			this.txtcurrentpage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtcurrentpage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcurrentpage_KeyPress);
			this.txtcurrentpage.TextChanged += new System.EventHandler(this.txtcurrentpage_TextChanged);
			this.txtcurrentpage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtcurrentpage_KeyDown);
			// 
			// lblTotPages
			// 
			this.lblTotPages.AutoSize = true;
			this.lblTotPages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotPages.Location = new System.Drawing.Point(48, 11);
			this.lblTotPages.Name = "lblTotPages";
			this.lblTotPages.Size = new System.Drawing.Size(16, 13);
			this.lblTotPages.TabIndex = 2;
			this.lblTotPages.Text = "/ ";
			// 
			// pnlMain
			// 
			this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlMain.Controls.Add(this.panel3);
			this.pnlMain.Controls.Add(this.pnlPage);
			this.pnlMain.Controls.Add(this.panel2);
			this.pnlMain.Controls.Add(this.pnlNext);
			this.pnlMain.Controls.Add(this.panel1);
			this.pnlMain.Controls.Add(this.pnlPrev);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMain.Location = new System.Drawing.Point(0, 0);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(316, 33);
			this.pnlMain.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.btnGo);
			this.panel3.Location = new System.Drawing.Point(274, -1);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(41, 37);
			this.panel3.TabIndex = 5;
			// 
			// btnGo
			// 
			this.btnGo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnGo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnGo.BevelDepth = 2;
			this.btnGo.BevelHeight = 4;
			this.btnGo.Dome = true;
			this.btnGo.Enabled = false;
			this.btnGo.Icon = ((System.Drawing.Icon)(resources.GetObject("btnGo.Icon")));
			this.btnGo.Location = new System.Drawing.Point(3, 2);
			this.btnGo.Name = "btnGo";
			this.btnGo.RecessDepth = 4;
			this.btnGo.Size = new System.Drawing.Size(36, 30);
			this.btnGo.TabIndex = 0;
			this.btnGo.Text = null;
			this.btnGo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnGo.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.btnGo.ToolTipText = "";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// pnlPage
			// 
			this.pnlPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlPage.Controls.Add(this.txtTotalPages);
			this.pnlPage.Controls.Add(this.lblTotPages);
			this.pnlPage.Controls.Add(this.txtcurrentpage);
			this.pnlPage.Location = new System.Drawing.Point(83, 0);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new System.Drawing.Size(102, 43);
			this.pnlPage.TabIndex = 2;
			// 
			// txtTotalPages
			// 
			this.txtTotalPages.Enabled = false;
			this.txtTotalPages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtTotalPages.Location = new System.Drawing.Point(59, 8);
			this.txtTotalPages.Name = "txtTotalPages";
			this.txtTotalPages.Size = new System.Drawing.Size(38, 21);
			this.txtTotalPages.TabIndex = 1;
			this.txtTotalPages.Text = "0";
			// 
			// panel2
			// 
			this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel2.Controls.Add(this.btnLast);
			this.panel2.Location = new System.Drawing.Point(231, -1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(41, 37);
			this.panel2.TabIndex = 4;
			// 
			// btnLast
			// 
			this.btnLast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnLast.BevelDepth = 2;
			this.btnLast.BevelHeight = 4;
			this.btnLast.Dome = true;
			this.btnLast.Enabled = false;
			this.btnLast.Icon = ((System.Drawing.Icon)(resources.GetObject("btnLast.Icon")));
			this.btnLast.Location = new System.Drawing.Point(4, 2);
			this.btnLast.Name = "btnLast";
			this.btnLast.RecessDepth = 4;
			this.btnLast.Size = new System.Drawing.Size(36, 30);
			this.btnLast.TabIndex = 0;
			this.btnLast.Text = null;
			this.btnLast.ToolTipText = "";
			this.btnLast.UseVisualStyleBackColor = true;
			this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
			// 
			// pnlNext
			// 
			this.pnlNext.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlNext.Controls.Add(this.btnNext);
			this.pnlNext.Location = new System.Drawing.Point(187, -1);
			this.pnlNext.Name = "pnlNext";
			this.pnlNext.Size = new System.Drawing.Size(42, 36);
			this.pnlNext.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel1.Controls.Add(this.btnFirst);
			this.panel1.Location = new System.Drawing.Point(0, -1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(41, 36);
			this.panel1.TabIndex = 0;
			// 
			// btnFirst
			// 
			this.btnFirst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.btnFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btnFirst.BevelDepth = 2;
			this.btnFirst.BevelHeight = 4;
			this.btnFirst.Dome = true;
			this.btnFirst.Enabled = false;
			this.btnFirst.Icon = ((System.Drawing.Icon)(resources.GetObject("btnFirst.Icon")));
			this.btnFirst.Location = new System.Drawing.Point(3, 2);
			this.btnFirst.Name = "btnFirst";
			this.btnFirst.RecessDepth = 4;
			this.btnFirst.Size = new System.Drawing.Size(36, 30);
			this.btnFirst.TabIndex = 0;
			this.btnFirst.Text = null;
			this.btnFirst.ToolTipText = "";
			this.btnFirst.UseVisualStyleBackColor = true;
			this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
			// 
			// pnlPrev
			// 
			this.pnlPrev.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlPrev.Controls.Add(this.btnPrev);
			this.pnlPrev.Location = new System.Drawing.Point(41, -1);
			this.pnlPrev.Name = "pnlPrev";
			this.pnlPrev.Size = new System.Drawing.Size(41, 37);
			this.pnlPrev.TabIndex = 1;
			// 
			// PageNavigator
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.pnlMain);
			this.Name = "PageNavigator";
			this.Size = new System.Drawing.Size(316, 33);
			this.pnlMain.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.pnlPage.ResumeLayout(false);
			this.pnlPage.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.pnlNext.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.pnlPrev.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handler

		private void btnPrev_Click(object sender, System.EventArgs e)
		{
			// When called off the UI thread, the handler re-runs itself on the UI thread with the
			// same arguments and returns, so the view and controls are only touched there.
			if(this.InvokeRequired){
				this.Invoke(new EventHandler(btnPrev_Click),new object[]{sender,e});
				return;
			}
			// Paging and the refresh happen before the event, so subscribers see the new page.
			this.PreviousRows();
			if(this.OnPreviousClick!=null)
			{
				OnPreviousClick(sender,e);
			}
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(this.InvokeRequired){
				this.Invoke(new EventHandler(btnNext_Click),new object[]{sender,e});
				return;
			}
			this.NextRows();

			if(this.OnNextClick!=null)
			{
				OnNextClick(sender,e);
			}
		}

		private void btnFirst_Click(object sender, System.EventArgs e)
		{
			if(this.InvokeRequired){
				this.Invoke(new EventHandler(btnFirst_Click),new object[]{sender,e});
				return;
			}
			this.FirstRow();
			if(this.OnFirstClick!=null)
			{
				OnFirstClick(sender,e);
			}
		}

		private void btnLast_Click(object sender, System.EventArgs e)
		{
			if(this.InvokeRequired){
				this.Invoke(new EventHandler(btnLast_Click),new object[]{sender,e});
				return;
			}			
			this.LastRow();

			if(this.OnLastClick!=null)
			{
				OnLastClick(sender,e);
			}
		}

		public event System.EventHandler OnNextClick;
		public event System.EventHandler OnPreviousClick;

		public event System.EventHandler OnFirstClick;
		public event System.EventHandler OnLastClick;

		public event System.EventHandler OnGotoPage;

		#endregion

		#region private methods
		private void NextRows()
		{
			CheckSource();
			m_CustomDataView.NextPage();
			this.Refresh();
		}

		private void PreviousRows()
		{
			CheckSource();
			m_CustomDataView.PreviousPage();
			this.Refresh();		
		}

		private void FirstRow()
		{
			CheckSource();
			m_CustomDataView.FirstPage();
			this.Refresh();
		}

		private void LastRow()
		{
			CheckSource();
			m_CustomDataView.LastPage();
			this.Refresh();
		}

		/// <summary>
		/// Every navigation path calls this first.
		/// </summary>
		private void CheckSource()
		{
			if(m_CustomDataView == null) 
				throw(new Exception("NavigatorSource property not set"));
		}

		private void ToggleButton()
		{	
			//When User Types in Current page text box it might be greater than Total Pages 
			if(this.m_CustomDataView.CurrentPage > this.m_CustomDataView.TotalPages)
			{
				//Do not enable First and Previous Buttons
				this.btnFirst.Enabled =this.btnPrev.Enabled =false;
			}
			else
			{
				// Example: page 3 of 5 enables First and Previous (3 > 1), and Next and Last (3 <
				// 5); on page 5 of 5, Next and Last turn off.
				this.btnFirst.Enabled= btnPrev.Enabled =(this.m_CustomDataView.CurrentPage > 1) ;
			}
			
			this.btnLast.Enabled = this.btnNext.Enabled = (this.m_CustomDataView.CurrentPage < this.m_CustomDataView.TotalPages);

		}


		private void PageSummary()
		{
			this.lblTotPages.Text = "/";	
			this.txtTotalPages.Text = this.m_CustomDataView.TotalPages.ToString();
			// A current page beyond the total, such as page 1 of 0, is shown as "1".
			this.txtcurrentpage.Text = (this.m_CustomDataView.CurrentPage > this.m_CustomDataView.TotalPages)?"1":m_CustomDataView.CurrentPage.ToString();
			// Typing and Go are only allowed when there is more than one page.
			this.txtcurrentpage.Enabled = (this.m_CustomDataView.TotalPages > 1);
			this.btnGo.Enabled =this.txtcurrentpage.Enabled;
			this.txtcurrentpage.Focus();
			this.txtcurrentpage.SelectAll();
		}
		
		private void txtcurrentpage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			if(e.KeyCode == Keys.Enter)
			{
				//If User enters blank in between do not assign blank but temp page.
				m_CurrentPage = Convert.ToInt32(((TextBox)sender).Text == string.Empty? m_TempPage:this.txtcurrentpage.Text);
				this.GoToPage(m_CurrentPage);
				// Saved after GoToPage, because PageSummary may have rewritten the box.
				m_TempPage = ((TextBox)sender).Text;//When User Refreshes
				((TextBox)sender).Focus();	
				((TextBox)sender).SelectAll();
				
				if(this.OnGotoPage!=null)
				{
					OnGotoPage(sender,e);
				}
			}		
		}

		private void txtcurrentpage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//Accept only Numbers
			if(!char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
			{
				// Marking the key as handled drops any character that is not a digit or Backspace.
				e.Handled=true;
			}			
			
		}

		private void txtcurrentpage_TextChanged(object sender, System.EventArgs e)
		{
			// Parsing and writing back normalises the text, so "012" becomes "12"; writing Text
			// here can raise TextChanged again with the rewritten value.
			m_CurrentPage = Convert.ToInt32(((TextBox)sender).Text == string.Empty? m_TempPage:this.txtcurrentpage.Text);
			this.txtcurrentpage.Text =m_CurrentPage.ToString();
			//Disallow user to enter greater than total pages
			if(m_CurrentPage > m_CustomDataView.TotalPages || this.txtcurrentpage.Text ==string.Empty||this.txtcurrentpage.Text =="0")
			{
				//If there are no records then set page = 0
				if(m_CustomDataView.TotalPages == 0)
				{
					// With no pages, the box always shows "0".
					this.txtcurrentpage.Text = "0";
				}
				else
				{
					// Example: with 5 pages and the last page "3", typing "9" puts "3" back.
					this.txtcurrentpage.Text = m_TempPage;
				}
			}
			// Whatever text survives the checks becomes the fallback for the next empty box.
			m_TempPage = this.txtcurrentpage.Text;
		}

		#endregion

		#region public methods
		/// <summary>
		/// This hides Control.Refresh, so only calls made through a PageNavigator reference run it;
		/// it enables the buttons first, then updates the boxes, focuses the page box and selects
		/// its text.
		/// </summary>
		public new void Refresh()
		{
			this.ToggleButton();
			this.PageSummary();
		}

		/// <summary>
		/// Jumps to a page by number, through the same guard and refresh as the buttons.
		/// </summary>
		public void GoToPage(int pageNumber)
		{
			CheckSource();
			m_CustomDataView.GoToPage(pageNumber);
			this.Refresh();
		}
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// Same empty-box fallback as the Enter key, followed by the same refocus and
			// OnGotoPage event.
			m_CurrentPage = Convert.ToInt32(this.txtcurrentpage.Text == string.Empty? m_TempPage:this.txtcurrentpage.Text);
			this.GoToPage(m_CurrentPage);

			m_TempPage =this.txtcurrentpage.Text;//When User Refreshes
			this.txtcurrentpage.Focus();
			this.txtcurrentpage.SelectAll();
			if(this.OnGotoPage!=null)
			{
				OnGotoPage(sender,e);
			}
		}


				#endregion

	}
}
