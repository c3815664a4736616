/*
 * Declares the main window host with Load and Closed events, activation, closing, messages,
 * windows, control slots and visibility.
 */
using System;
using System.Windows.Forms;

namespace Reflector 
{
	public interface IWindowManager
	{
		event EventHandler Load;
		event EventHandler Closed;
		
		void Activate();
		void Close();
		void ShowMessage(string message);
		
		IWindowCollection Windows { get; }
		Control CommandBarManager { get; set; }
		Control Content { get; set; }
		
		bool Visible { get; set; }
	}
}
