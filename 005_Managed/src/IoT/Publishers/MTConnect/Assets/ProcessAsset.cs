/*
 * Describes a tool's plasma process as an MTConnect asset, writing one ProcessInformation element
 * with its id, creation time and the tool's Guid.
 */
using Managed.IoT.StateReps.Xpr;
using MTConnect.Assets;
using System;
using System.Xml;

namespace Managed.IoT.Publishers.MTConnect.Assets
{
	public class ProcessAsset : IAsset
	{
		private XprProcess _process;
		private DateTime _timestamp;
		private Guid _toolGuid;
		public string AssetId { get; }

		public string AssetType
		{
			get
			{
				return "ProcessInformation";
			}
		}

		public ProcessAsset(XprProcess process, Guid toolGuid)
		{
			_process = process;
			// The id joins the process id, the description and the current local time, so process
			// 5 described as Mild gives "id:5-Mild-" followed by the time text.
			AssetId = $"id:{process.Id}-{_process.Description}-{DateTime.Now.ToString()}";
			_timestamp = DateTime.Now;
			_toolGuid = toolGuid;
		}

		public XmlWriter ToXml(XmlWriter writer)
		{
			writer.WriteStartElement(AssetType);
			writer.WriteAttributeString("assetId", AssetId);
			writer.WriteAttributeString("timestamp", _timestamp.ToString("o"));
			writer.WriteAttributeString("guidOnTool", _toolGuid.ToString());
			writer.WriteEndElement();
			return writer;
		}

	}
}
