/*
 * Holds a cutting tool's name together with the controller it was created for.
 */
using InternalComms;
using System.Net.Sockets;

namespace Models
{
	public class CuttingTool
	{
		public string Name { get; set; }

		private InternalComms.ICNC cnc;

		public CuttingTool(string name, InternalComms.ICNC cnc)
		{
			Name = name;
			
			this.cnc = cnc;
		}
	}
}
