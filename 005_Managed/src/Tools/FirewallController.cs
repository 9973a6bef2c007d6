using System;
using Microsoft.VisualBasic;
using NetFwTypeLib;

namespace Managed.Tools
{
	/// <summary>
	/// Opens (enable) or closes a TCP port in the Windows firewall through an inbound allow rule of the given name.
	/// </summary>
	public static class FirewallController
	{
		private const int TcpProtocol = 6;

		public static void TcpPortController(string ruleName, int port, bool enable)
		{
			try
			{
				INetFwPolicy2 firewallPolicy = (INetFwPolicy2)Interaction.CreateObject("HNetCfg.FwPolicy2");
				firewallPolicy.Rules.Remove(ruleName);
				if (enable)
				{
					INetFwRule2 rule = (INetFwRule2)Interaction.CreateObject("HNetCfg.FWRule");
					rule.Name = ruleName;
					rule.Grouping = ruleName;
					rule.Protocol = TcpProtocol;
					rule.LocalPorts = port.ToString();
					rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
					rule.Profiles = (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_ALL;
					rule.Enabled = true;
					firewallPolicy.Rules.Add(rule);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine($"Firewall rule {ruleName} could not be changed: {e.Message}");
			}
		}
	}
}
