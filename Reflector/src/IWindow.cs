/*
 * Declares a captioned window wrapping a Windows Forms Control, and a collection that adds,
 * removes and finds windows by string identifier.
 */
using System.Collections;
using System.Windows.Forms;

namespace Reflector
{
	public interface IWindow
	{
		string Caption { get; }
		Control Content { get; }
		
		bool Visible { get; set; }
	}
	
	public interface IWindowCollection : ICollection
	{
		IWindow Add(string identifier, Control content, string caption);
		
		void Remove(string identifier);
		
		IWindow this[string identifier] { get; }
	}
}
