/*
 * Models an output signal point whose function is fixed at construction and whose state can be set
 * only inside this assembly.
 */
using InternalComms;

namespace Models
{
	public class OutputPoint : IOPoint
	{
		public OutputPoint(OutputFunction function, ICNC cnc) : base(cnc)
		{
			_function = function;
		}

		public OutputFunction Function
		{
			get { return (OutputFunction)_function; }
			internal set { }
		}

		public bool State
		{
			get { return _state; }
			internal set { _state = value; }
		}
	}
}
