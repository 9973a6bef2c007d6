/*
 * Models a lifter at a numbered station with a height, a slide length and an assignment flag. Its
 * only controller action sends a manual Z move.
 */
using InternalComms;
using System;
using System.Net.Sockets;

namespace Models
{
	public class Lifter
	{
		public Boolean IsAssigned { get; set; }

		public long Height { get; set; }

		public long SlideLength { get; set; }

		public long StationIndex { get; set; }

		private const long HOME = 0;

		protected ICNC _cnc;

		public Lifter(long stationIndex, ICNC cnc)
		{
			_cnc = cnc;

			this.StationIndex = stationIndex;

			this.IsAssigned = false;
		}

		public Lifter()
		{
			this.StationIndex = 0;

			this.Height = 0;

			this.SlideLength = 0;
		}

		public void GoToAlignmentHeight()
		{
		}

		// Sends a manual Z motion command to the machine
		public void ManualZMove(ZMotionCmd cmd, ZMotionCmd direction)
		{
			// Both ZMotionCmd values are passed to ManualMotion as ints. This needs a lifter built
			// with a controller, because the parameterless constructor sets none.
			_cnc.Do(new ManualMotion((int)cmd, (int)direction));
		}
	}
}
