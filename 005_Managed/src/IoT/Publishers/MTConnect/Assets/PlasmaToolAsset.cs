/*
 * Describes one plasma tool as an MTConnect asset by writing a single PlasmaTool element whose
 * attributes come from the tool and the index the caller supplies. The timestamp is captured once,
 * from the time provider at construction, so every ToXml call writes that same time.
 */
using Managed.IoT.Tools;
using MTConnect.Assets;
using System;
using System.Xml;

namespace Managed.IoT.Publishers.MTConnect.Assets
{
	public class PlasmaToolAsset : IAsset
	{
		private ITimeProvider _timeProvider;
		private ITool _tool;
		private int _toolIndex;
		private DateTime _timestamp;
		public string AssetId
		{
			get
			{
				return _tool.ToolGuid.ToString();
			}
		}

		public string AssetType
		{
			get
			{
				return "PlasmaTool";
			}
		}

		public PlasmaToolAsset(ITimeProvider timeProvider, ITool tool, int toolIndex)
		{
			_timeProvider = timeProvider;
			_tool = tool;
			_toolIndex = toolIndex;
			_timestamp = _timeProvider.Now;
		}

		public XmlWriter ToXml(XmlWriter writer)
		{
			writer.WriteStartElement(AssetType);
			writer.WriteAttributeString("type", _tool.Type.ToString());
			writer.WriteAttributeString("timestamp", _timestamp.ToString("o"));
			// The publisher passes ToolId + 1 as toolIndex while stationId is the raw ToolId, so
			// ToolId 0 writes toolIndex 1 and stationId 0.
			writer.WriteAttributeString("toolIndex", _toolIndex.ToString());
			writer.WriteAttributeString("stationId", _tool.ToolId.ToString());
			writer.WriteAttributeString("guidOnTool", _tool.ToolGuid.ToString());
			writer.WriteEndElement();
			return writer;
		}

	}
}
