using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace ControlLibrary
{
	public partial class ConfigureKeysControl:System.Windows.Forms.UserControl 
	{
		public const string SPECIAL_CHARACTERS_STRING="ABCDEFGHIJKLMNOPQRSTUVWXYZF1F2F3F4F5F6F7F8F9F10";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.ComboBox cmbKey;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.CheckBox chkControl;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Label lblSetShortCut;
		private System.Windows.Forms.Panel pnlShortCut;
		private System.Windows.Forms.ComboBox cmbAssigenedShortcuts;
		private System.Windows.Forms.Label lblAssignedShortCuts;
		private System.Windows.Forms.Label lblActions;
		private System.Windows.Forms.TreeView trViewActions;
		private System.Windows.Forms.CheckBox chkShift;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnReset = new System.Windows.Forms.Button();
			this.cmbKey = new System.Windows.Forms.ComboBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.chkControl = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.lblSetShortCut = new System.Windows.Forms.Label();
			this.pnlShortCut = new System.Windows.Forms.Panel();
			this.chkShift = new System.Windows.Forms.CheckBox();
			this.cmbAssigenedShortcuts = new System.Windows.Forms.ComboBox();
			this.lblAssignedShortCuts = new System.Windows.Forms.Label();
			this.lblActions = new System.Windows.Forms.Label();
			this.trViewActions = new System.Windows.Forms.TreeView();
			this.pnlShortCut.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnReset
			// 
			this.btnReset.AutoEllipsis = true;
			this.btnReset.Location = new System.Drawing.Point(222, 169);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(78, 25);
			this.btnReset.TabIndex = 6;
			this.btnReset.Text = "Reset";
			this.btnReset.UseCompatibleTextRendering = true;
			this.btnReset.UseVisualStyleBackColor = true;
			this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
			// 
			// cmbKey
			// 
			this.cmbKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKey.FormattingEnabled = true;
			this.cmbKey.Location = new System.Drawing.Point(4, 59);
			this.cmbKey.Name = "cmbKey";
			this.cmbKey.Size = new System.Drawing.Size(119, 21);
			this.cmbKey.Sorted = true;
			this.cmbKey.TabIndex = 5;
			this.cmbKey.SelectedIndexChanged += new System.EventHandler(this.cmbKey_SelectedIndexChanged);
			// 
			// lblKey
			// 
			this.lblKey.AutoEllipsis = true;
			this.lblKey.AutoSize = true;
			this.lblKey.Location = new System.Drawing.Point(4, 35);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(27, 17);
			this.lblKey.TabIndex = 4;
			this.lblKey.Text = "Key:";
			this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblKey.UseCompatibleTextRendering = true;
			// 
			// chkControl
			// 
			this.chkControl.AutoSize = true;
			this.chkControl.Location = new System.Drawing.Point(4, 13);
			this.chkControl.Name = "chkControl";
			this.chkControl.Size = new System.Drawing.Size(41, 18);
			this.chkControl.TabIndex = 0;
			this.chkControl.Text = "Ctrl";
			this.chkControl.UseCompatibleTextRendering = true;
			this.chkControl.UseVisualStyleBackColor = true;
			// 
			// btnApply
			// 
			this.btnApply.AutoEllipsis = true;
			this.btnApply.Location = new System.Drawing.Point(148, 169);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(68, 25);
			this.btnApply.TabIndex = 28;
			this.btnApply.Text = "Apply";
			this.btnApply.UseCompatibleTextRendering = true;
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblSetShortCut
			// 
			this.lblSetShortCut.AutoEllipsis = true;
			this.lblSetShortCut.AutoSize = true;
			this.lblSetShortCut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSetShortCut.Location = new System.Drawing.Point(145, 49);
			this.lblSetShortCut.Name = "lblSetShortCut";
			this.lblSetShortCut.Size = new System.Drawing.Size(102, 17);
			this.lblSetShortCut.TabIndex = 24;
			this.lblSetShortCut.Text = "Set Shortcut Key  :";
			this.lblSetShortCut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblSetShortCut.UseCompatibleTextRendering = true;
			// 
			// pnlShortCut
			// 
			this.pnlShortCut.BackColor = System.Drawing.Color.White;
			this.pnlShortCut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlShortCut.Controls.Add(this.cmbKey);
			this.pnlShortCut.Controls.Add(this.lblKey);
			this.pnlShortCut.Controls.Add(this.chkShift);
			this.pnlShortCut.Controls.Add(this.chkControl);
			this.pnlShortCut.Location = new System.Drawing.Point(148, 69);
			this.pnlShortCut.Name = "pnlShortCut";
			this.pnlShortCut.Size = new System.Drawing.Size(155, 94);
			this.pnlShortCut.TabIndex = 25;
			this.pnlShortCut.Leave += new System.EventHandler(this.pnlShortCut_Leave);
			// 
			// chkShift
			// 
			this.chkShift.AutoSize = true;
			this.chkShift.Location = new System.Drawing.Point(49, 13);
			this.chkShift.Name = "chkShift";
			this.chkShift.Size = new System.Drawing.Size(46, 18);
			this.chkShift.TabIndex = 2;
			this.chkShift.Text = "Shift";
			this.chkShift.UseCompatibleTextRendering = true;
			this.chkShift.UseVisualStyleBackColor = true;
			// 
			// cmbAssigenedShortcuts
			// 
			this.cmbAssigenedShortcuts.FormattingEnabled = true;
			this.cmbAssigenedShortcuts.Location = new System.Drawing.Point(145, 24);
			this.cmbAssigenedShortcuts.Name = "cmbAssigenedShortcuts";
			this.cmbAssigenedShortcuts.Size = new System.Drawing.Size(158, 21);
			this.cmbAssigenedShortcuts.TabIndex = 23;
			// 
			// lblAssignedShortCuts
			// 
			this.lblAssignedShortCuts.AutoEllipsis = true;
			this.lblAssignedShortCuts.AutoSize = true;
			this.lblAssignedShortCuts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAssignedShortCuts.Location = new System.Drawing.Point(143, 3);
			this.lblAssignedShortCuts.Name = "lblAssignedShortCuts";
			this.lblAssignedShortCuts.Size = new System.Drawing.Size(123, 17);
			this.lblAssignedShortCuts.TabIndex = 22;
			this.lblAssignedShortCuts.Text = "Assigned Shortcut      :";
			this.lblAssignedShortCuts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAssignedShortCuts.UseCompatibleTextRendering = true;
			// 
			// lblActions
			// 
			this.lblActions.AutoEllipsis = true;
			this.lblActions.AutoSize = true;
			this.lblActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActions.Location = new System.Drawing.Point(15, -22);
			this.lblActions.Name = "lblActions";
			this.lblActions.Size = new System.Drawing.Size(46, 17);
			this.lblActions.TabIndex = 21;
			this.lblActions.Text = "Actions:";
			this.lblActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblActions.UseCompatibleTextRendering = true;
			// 
			// trViewActions
			// 
			this.trViewActions.HideSelection = false;
			this.trViewActions.Location = new System.Drawing.Point(15, 6);
			this.trViewActions.Name = "trViewActions";
			this.trViewActions.Size = new System.Drawing.Size(127, 272);
			this.trViewActions.TabIndex = 20;
			this.trViewActions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trViewActions_AfterSelect);
			// 
			// ConfigureKeysControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.lblSetShortCut);
			this.Controls.Add(this.pnlShortCut);
			this.Controls.Add(this.cmbAssigenedShortcuts);
			this.Controls.Add(this.lblAssignedShortCuts);
			this.Controls.Add(this.lblActions);
			this.Controls.Add(this.trViewActions);
			this.Name = "ConfigureKeysControl";
			this.Size = new System.Drawing.Size(317, 288);
			this.Load += new System.EventHandler(this.ConfigureKeysControl_Load);
			this.pnlShortCut.ResumeLayout(false);
			this.pnlShortCut.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}


		#region Data Members

		XPathNavigator m_Navigator;
		XmlDocument document;
		string m_FileName;
		MenuStrip m_MenuStrip;
		ShortCutKeyConfiguration m_Config;
		bool m_KeyFileLoaded;
		#endregion
		
		#region Properties
		public string FileName
		{
			get
			{
				return m_FileName; 
			}
			set
			{
				m_FileName = value;
			}
		}
		public MenuStrip TargetMenuStrip
		{
			set
			{
				m_MenuStrip=value;
			}
		}
		#endregion

		#region Data Members 
		System.Xml.XmlTextWriter m_Writer;
		System.Collections.Generic.IDictionary<String, ShortCutKeyConfiguration> newMenus=new  System.Collections.Generic.Dictionary<String, ShortCutKeyConfiguration>();
		System.Collections.ArrayList CtrlCharArray=new System.Collections.ArrayList();
		System.Collections.ArrayList ShiftCharArray=new System.Collections.ArrayList();
		
		#endregion


		#region Constructor 
		public ConfigureKeysControl()
		{
			InitializeComponent();
			m_FileName="ShortCutConfig.xml";
		}
		public ConfigureKeysControl(string fileName,MenuStrip strip)
		{
			InitializeComponent();
			m_FileName=fileName;
			m_MenuStrip=strip;
		}
		#endregion

		#region Implementation
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			TreeNode node = trViewActions.SelectedNode;
			if (node == null)
				return;
			string key = "MenuItems\\" + node.FullPath;
			if (newMenus.ContainsKey(key))
			{
				ShortCutKeyConfiguration configNode = newMenus[key];
				if (configNode != null)
				{
					key = key.Replace("\\", "/");
					m_Navigator.MoveToRoot();
					m_Navigator.Compile(key);
					configNode.AssignedShortcut = cmbAssigenedShortcuts.Text.Trim();
					XPathNavigator xNav = m_Navigator.SelectSingleNode(key);
					xNav.MoveToAttribute("ShortCut", string.Empty);
					xNav.SetValue(cmbAssigenedShortcuts.Text);

					if (configNode.MenuItem != null)
					{
						ToolStripMenuItem tlstrpItem = GetToolStripItem(configNode.MenuItem.ToString());
						
						if (tlstrpItem != null)
						{
							KeysConverter convert = new KeysConverter();
							if (tlstrpItem.OwnerItem != null)
							{
								if (cmbAssigenedShortcuts.Text.Trim() != string.Empty)
								{
									tlstrpItem.ShortcutKeys = (Keys)convert.ConvertFromString(cmbAssigenedShortcuts.Text);
								}
							 }
						}
					}


				}
			}
		}
		/// <summary>
		/// Retrives the reference to item in the menu strip accordingly to the 
		/// paramaters provided 
		/// </summary>
		/// <param name="str">Name attribute applied to the menu items</param>
		private ToolStripMenuItem GetToolStripItem(string str)
		{
			foreach (ToolStripMenuItem item in m_MenuStrip.Items.OfType<ToolStripMenuItem>())
			{
				ToolStripMenuItem stripMenuItem = null;
				if (item.Name == str)
				{
					stripMenuItem = (ToolStripMenuItem)item;
					return stripMenuItem;
				}
				else if ((item as ToolStripMenuItem).HasDropDownItems)
				{
					ToolStripMenuItem retItem = GetChildNode(item as ToolStripMenuItem, str);
					if (retItem != null)
					{
						stripMenuItem = (ToolStripMenuItem)retItem;
						return stripMenuItem;
					}
				}
			}

			return null;
		}

		private ToolStripMenuItem GetChildNode(ToolStripMenuItem item, string str)
		{
			foreach (ToolStripMenuItem childitem in item.DropDownItems.OfType<ToolStripMenuItem>())
			{
				ToolStripMenuItem stripMenuItem = null;
				if (childitem.Name == str)
				{
					stripMenuItem = (ToolStripMenuItem)childitem;
					return stripMenuItem;
				}
				else if (childitem.HasDropDownItems)
				{
					ToolStripMenuItem retItem = GetChildNode(childitem, str);
					if (retItem != null)
					{
						stripMenuItem = (ToolStripMenuItem)retItem;
						return stripMenuItem;
					}
				}
			}
			return null;
		}

		public void ConfigureKeysControl_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				if (m_MenuStrip == null)
				{
					m_MenuStrip=((Form)this.Parent).MdiParent.MainMenuStrip;
				}
				if (m_FileName.Trim()==string.Empty)
				{
					m_FileName="ShortCutConfig.xml";
				}
				m_Config = new ShortCutKeyConfiguration();
				ReadShortCutKeyFile(m_FileName);
				if (!m_KeyFileLoaded)
				{
					CreateXmlFile(m_FileName);
					ReadShortCutKeyFile(m_FileName);
				}
				HookupMenus();
				PopulateKeyCombo(cmbKey);
			}
		}

		private string GetFormattedXmlString(string str)
		{
			string temp = string.Empty;
			string strWithoutAmbersand=str;
				
			int length = str.IndexOf('&');
			if (length >= 0)
			{
				strWithoutAmbersand = str.Remove(length, 1);
			}
			for (int i = 0; i < strWithoutAmbersand.Length; i++)
			{
				if (strWithoutAmbersand[i] != ' ')
				{
					temp += strWithoutAmbersand[i].ToString();
				}
			}
			return temp;
		}
		private void CreateXmlFile(string fileName)
		{
			if (!System.IO.File.Exists(fileName))
			{
				m_Writer = new XmlTextWriter(File.Create(fileName), Encoding.ASCII);
			}
			m_Writer.Formatting = Formatting.Indented;
			m_Writer.WriteStartElement("MenuItems");
			foreach (ToolStripMenuItem item in m_MenuStrip.Items.OfType<ToolStripMenuItem>())
			{
				m_Writer.WriteStartElement(GetFormattedXmlString(item.Text), string.Empty);
				WriteAttributes(m_Writer, item);
				if (item.HasDropDownItems)
				{
					foreach (ToolStripMenuItem childItem in item.DropDownItems.OfType<ToolStripMenuItem>())
					{
						WriteChildItems(childItem);
					}
				}
				m_Writer.WriteEndElement();
			}
			m_Writer.WriteEndElement();
			m_Writer.Flush();
			m_Writer.Close();
		}
		private void WriteAttributes(XmlWriter writer, ToolStripMenuItem item)
		{
			m_Writer.WriteStartAttribute("ShortCut");
			m_Writer.WriteValue(GetKeyString(item.ShortcutKeys));
			m_Writer.WriteEndAttribute();
			m_Writer.WriteStartAttribute("Name");
			m_Writer.WriteValue(item.Name);
			m_Writer.WriteEndAttribute();
		}
		/// <summary>
		/// Writes Child items in the Xml file.
		/// </summary>
		private void WriteChildItems(ToolStripMenuItem item)
		{
			m_Writer.WriteStartElement(GetFormattedXmlString(item.Text), string.Empty);
			WriteAttributes(m_Writer, item);
			foreach (ToolStripMenuItem childItem in item.DropDownItems.OfType<ToolStripMenuItem>())
			{
				WriteChildItems(childItem);
			}
			m_Writer.WriteEndElement();
		}

		


		private void HookupMenus()
		{
			KeysConverter convert = new KeysConverter();
			foreach (ShortCutKeyConfiguration config in newMenus.Values)
			{
				ToolStripMenuItem item = GetToolStripItem(config.MenuItem.ToString());
				if (item != null && config.AssignedShortcut.Trim() != string.Empty)
				{
					item.ShortcutKeys = (Keys)convert.ConvertFromString(config.AssignedShortcut);
				}
			}
		}

		public IDictionary<String, ShortCutKeyConfiguration> ReadShortCutKeyFile(string fileName)
		{
			//Check whether the file exists
			if (!File.Exists(fileName))
			{
				return new Dictionary<String, ShortCutKeyConfiguration>();
				
			}
			document = new XmlDocument();
			document.XmlResolver = null;
			document.Load(fileName);
			if (document == null)
			{
				return null;
			}
			
			//Define a navigator for the decument 
			m_Navigator = document.CreateNavigator();
			if (m_Navigator.MoveToChild("MenuItems",string.Empty))
			{
				if (m_Navigator.HasChildren)
				{
					XPathNodeIterator iterator = m_Navigator.SelectChildren(XPathNodeType.Element);
					while (iterator.MoveNext())
					{
						ReadNode(iterator.Current, null,"MenuItems");
					}
				}
			}

			m_KeyFileLoaded = true;
			return newMenus;
		}

		private void ReadNode(XPathNavigator node, TreeNode trNode,string parentNode)
		{
			//With respect to the node attributes collect the info into the shortcut 
			//configuration structure and add a node to the tree view
			TreeNode tn = new TreeNode(node.Name);
			tn.Text = node.Name;
			ShortCutKeyConfiguration sConfig = new ShortCutKeyConfiguration();
			sConfig.ShortCutIdentitifier = parentNode + "\\" + node.Name;
			if (node.HasAttributes)
			{
				sConfig.AssignedShortcut = node.GetAttribute("ShortCut", string.Empty);
				sConfig.MenuItem = node.GetAttribute("Name", string.Empty);
			}
			if (trNode == null)
			{
				trViewActions.Nodes.Add(tn);
			}
			else
			{
				trNode.Nodes.Add(tn);
			}
			newMenus.Add(sConfig.ShortCutIdentitifier, sConfig);
			if (node.HasChildren)
			{
				XPathNodeIterator iterator = node.SelectChildren(XPathNodeType.Element);
				while (iterator.MoveNext())
				{
					XPathNavigator navigator = iterator.Current;
					ReadNode(navigator, tn, sConfig.ShortCutIdentitifier);
				}
			}
		}

		private string GetKeyString(Keys str)
		{
			if (str == 0)
			{
				return " ";
			}
			KeysConverter cnvtr = new KeysConverter();
			string value = cnvtr.ConvertToString(str);
			return value;
		}
		#endregion


		#region Events
		private void trViewActions_AfterSelect(object sender, TreeViewEventArgs e)
		{
            //assume there can only be 2 modifier keys 
			TreeNode node = trViewActions.SelectedNode;
			string key = "MenuItems\\" + node.FullPath;
			if (newMenus.ContainsKey(key))
			{
				chkControl.Checked = false;
				chkShift.Checked = false;
				ShortCutKeyConfiguration cNode;
				cNode = newMenus[key];
				cmbAssigenedShortcuts.Text = cNode.AssignedShortcut.ToString().Replace(',','|');
				string temp = cmbAssigenedShortcuts.Text;
				string[] arKeys = temp.Split('+');
				foreach (string str in arKeys)
				{
					if (str.ToUpper() == "CTRL")
					{
						chkControl.Checked = true;
					}
					if (str.ToUpper() == "SHIFT")
					{
						chkShift.Checked = true;
					}
				}
				string Key1 = arKeys[arKeys.Length - 1];
				int index = cmbKey.FindStringExact(Key1);
				if (index >= 0)
				{
					cmbKey.SelectedIndex = index;
				}
			}
		}

		private void ResetShortcutEditor()
		{
			chkControl.Checked = false;
			chkShift.Checked = false;
			if(cmbKey.Items.Count>0)
			{
			cmbKey.SelectedIndex = 0;
			}
		}

		private void cmbKey_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private Keys GenerateKeysFromShortcutEditor()
		{
			KeysConverter cnvtr = new KeysConverter();
			Keys key1 = Keys.Shift;
			object converter = Keys.None;
			if (chkControl.Checked)
			{
				key1 = Keys.Control | key1;
			}
			if (chkShift.Checked)
			{
				key1 = key1 | Keys.Shift;
			}
			Keys key = Keys.None;
			KeysConverter cnvrt = new KeysConverter();
			if (cmbKey.SelectedItem != null)
			{
				if (cmbKey.SelectedItem.ToString() != string.Empty)
				{
					converter = cnvrt.ConvertFromString(cmbKey.SelectedItem.ToString());
					key = (Keys) converter;
				}
			}
			key = key | key1;
			return key;
		}
		private void btnReset_Click(object sender, EventArgs e)
		{

			TreeNode node = trViewActions.SelectedNode;
			if (node == null)
				return;
			string key = "MenuItems\\" + node.FullPath;
			if (newMenus.ContainsKey(key))
			{
				ShortCutKeyConfiguration configNode = newMenus[key];
				if (configNode != null)
				{
					key = key.Replace("\\", "/");
					m_Navigator.MoveToRoot();
					m_Navigator.Compile(key);
					configNode.AssignedShortcut = string.Empty;
					XPathNavigator xNav = m_Navigator.SelectSingleNode(key);
					xNav.MoveToAttribute("ShortCut", string.Empty);
					xNav.SetValue(string.Empty);

					if (configNode.MenuItem != null)
					{
						ToolStripMenuItem tlstrpItem = GetToolStripItem(configNode.MenuItem.ToString());
						if (tlstrpItem != null)
						{
							KeysConverter convert = new KeysConverter();
							if (tlstrpItem.OwnerItem != null)
							{
								tlstrpItem.ShortcutKeys = Keys.None;
							}
							cmbAssigenedShortcuts.Text = string.Empty;
						}
					}


				}
			}
		}


		#endregion

		/// <summary>
		/// populate the keys required for ctrl key 
		/// </summary>
		private void PopulateKeysForCtrl()
		{
			CtrlCharArray.Add("A");
			CtrlCharArray.Add("B");
			CtrlCharArray.Add("C");
			CtrlCharArray.Add("D");
			CtrlCharArray.Add("E");
			CtrlCharArray.Add("F");
			CtrlCharArray.Add("G");
			CtrlCharArray.Add("H");
			CtrlCharArray.Add("I");
			CtrlCharArray.Add("J");
			CtrlCharArray.Add("K");
			CtrlCharArray.Add("L");
			CtrlCharArray.Add("M");
			CtrlCharArray.Add("N");
			CtrlCharArray.Add("O");
			CtrlCharArray.Add("P");
			CtrlCharArray.Add("Q");
			CtrlCharArray.Add("R");
			CtrlCharArray.Add("S");
			CtrlCharArray.Add("T");
			CtrlCharArray.Add("U");
			CtrlCharArray.Add("V");
			CtrlCharArray.Add("W");
			CtrlCharArray.Add("X");
			CtrlCharArray.Add("Y");
			CtrlCharArray.Add("Z");
			CtrlCharArray.Add("F1");
			CtrlCharArray.Add("F2");
			CtrlCharArray.Add("F3");
			CtrlCharArray.Add("F4");
			CtrlCharArray.Add("F5");
			CtrlCharArray.Add("F6");
			CtrlCharArray.Add("F7");
			CtrlCharArray.Add("F8");
			CtrlCharArray.Add("F9");
			CtrlCharArray.Add("F10");
			CtrlCharArray.Add("F11");
			CtrlCharArray.Add("F12");
			CtrlCharArray.Add("Ins");
		}

		private void PopulateKeyCombo(ComboBox cmb)
		{
			PopulateKeysForCtrl();
			foreach (object o in CtrlCharArray)
			{
				cmbKey.Items.Add(o);
			}
			cmbKey.SelectedIndex = -1;
		}

	

		private void pnlShortCut_Leave(object sender, EventArgs e)
		{
			KeysConverter cnvtr = new KeysConverter();
			string str = string.Empty;
			Keys key=Keys.None;
			if (chkControl.Checked)
			{
				key |=Keys.Control;
			}
			if (chkShift.Checked)
			{
				key |= Keys.Shift;
			}
			if (cmbKey.SelectedItem != null)
			{
				key |= (Keys) cnvtr.ConvertFromString(cmbKey.SelectedItem.ToString());
			}

			cmbAssigenedShortcuts.Text = cnvtr.ConvertToString(key);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			Save();
		}

		public void Save()
		{
			if (document != null)
			{
				document.Save(m_FileName);
			}
		}
	}

}
