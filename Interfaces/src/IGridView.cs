/*
 * Windows Forms grid wrapper that exposes its control, toggles its status and title bars, and
 * raises a column-saving event.
 */
using System;
using System.Windows.Forms;

namespace Interfaces
{
	public interface IGridView
	{
		event System.EventHandler SaveColumnInformation;
		Control Grid {get;}
		void ToggleStatusBar(bool state);
		void ToggleTitleBar(bool state);
	}
}
