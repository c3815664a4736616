/*
 * Declares a PropertyChanged event with the System.ComponentModel handler type.
 */
using System.ComponentModel;

namespace Reflector
{
    public interface INotifyPropertyChanged
	{
		event PropertyChangedEventHandler PropertyChanged;
    }
}
