/*
 * Models an input signal point whose boolean state can be set from code; every such set also
 * raises the Write flag.
 */
using InternalComms;

namespace Models
{
	public class InputPoint : IOPoint
	{
		bool _write;

		public InputPoint(InputFunction function, ICNC cnc) : base(cnc)
		{
			_function = function;
		}

		/// <summary>
		/// Write stays true until it is reset through its internal setter.
		/// </summary>
		public void SetState(bool state)
		{
			State = state;
			Write = true;
		}

		public InputFunction Function
		{
			get { return (InputFunction)_function; }
			internal set { }
		}

		public bool State
		{
			get { return _state; }
			internal set { _state = value; }
		}

		public bool Write
		{
			get { return _write; }
			internal set { _write = value; }
		}
	}
}
