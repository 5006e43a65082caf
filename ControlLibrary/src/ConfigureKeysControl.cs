/*
 * Holds one menu entry's shortcut settings as strings. ConfigureKeysControl builds one instance
 * for each XML element it reads and stores it under its path, which the tree, Apply and Reset
 * handlers rebuild from the selected node.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace ControlLibrary
{
	public partial class ConfigureKeysControl:System.Windows.Forms.UserControl 
	{
	}
	
	
	[Serializable]
	public class ShortCutKeyConfiguration
	{
		#region Data Members
		string m_tlstrpItem;
		string m_shortcutKey;
		string m_Parent;
		string m_ShortCutIdentitifier;
		#endregion
		#region Properties
		/// <summary>
		/// Name attribute of the ToolStripMenuItem; GetToolStripItem searches the menu strip by
		/// this value.
		/// </summary>
		public string MenuItem
		{
			get
			{
				return m_tlstrpItem;
			}
			set
			{
				m_tlstrpItem = value;
			}
		}
		/// <summary>
		/// Backslash path from the root element, e.g. "MenuItems\File\Open".
		/// </summary>
		public string ShortCutIdentitifier
		{
			get
			{
				return m_ShortCutIdentitifier;
			}
			set
			{
				m_ShortCutIdentitifier = value;
			}
		}
        /// <summary>
        /// KeysConverter text such as "Ctrl+A"; a single space or empty means no shortcut.
        /// </summary>
        public string AssignedShortcut
		{
			get
			{
				return m_shortcutKey;
			}
			set
			{
				m_shortcutKey = value;
			}
		}

		public string Parent
		{
			get
			{
				return m_Parent;
			}
			set
			{
				m_Parent = value;
			}
		}
		#endregion
		#region MyRegion Constructor
		public ShortCutKeyConfiguration()
		{
			
		}

		public ShortCutKeyConfiguration(string Action,string ShortcutKey,string Item,string Parent)
		{
			AssignedShortcut = ShortcutKey;
			MenuItem = Item;
			this.Parent = Parent;
		}
		#endregion

	}
}
