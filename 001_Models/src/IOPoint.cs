/*
 * Base for input and output points: holds a dynamic function value that each subclass sets to its
 * own function type, a state that starts false, and property change notification.
 */
using InternalComms;
using System.ComponentModel;

namespace Models
{
	public class IOPoint : Synchronizable, INotifyPropertyChanged
	{
		protected dynamic _function;
		protected bool _state;

		public IOPoint(ICNC cnc) : base(cnc) {
			_state = false;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(string name)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(name));
			}
		}
	}
}
