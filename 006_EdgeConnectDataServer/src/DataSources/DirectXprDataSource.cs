/*
 * Forwards tool-station requests to the shared PhoenixUpdate delegate and wraps the answers in
 * completed tasks. GetData(string) reads the xpr-request object from the JSON. A SetItem target
 * makes two delegate calls: one sends the command state with an optional station number, and one
 * reads the fieldbus network state. Any other target falls through to the parameterless GetData,
 * which returns the State token of the current XPR tool. The nested request classes deserialize
 * that object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.CSharp.RuntimeBinder;
using System.Dynamic;

namespace EdgeConnectDataServer.DataSources
{
    /// <summary>
    /// Defines a setup to add additional data sources easily
    /// </summary>
    /// 
    public class DirectXprDataSource : IToolStationDataSource
    {
        Delegate _update;
        private const string XprJsonRequestJPath = "xpr-request";

        public DirectXprDataSource()
        {
            _update = UpdateFunction.PhoenixUpdate;
        }
        public Task<Object> GetData(string jsonRequest)
        {
            // SelectToken returns null when the JSON has no xpr-request property, so callers must
            // send that object.
            JObject xpr = (JObject)JObject.Parse(jsonRequest).SelectToken(XprJsonRequestJPath);
            // When Target is absent it deserializes to GetItem, the enum's zero value, so such
            // requests take the read path.
            if (xpr.ToObject<Request>().Target == RequestCommands.SetItem)
            {
                dynamic ds = new ExpandoObject();
                CommandRequest request = xpr.ToObject<CommandRequest>();
                string commandState;
                if (!request.Items.TryGetValue("State", out commandState))
                {
                    commandState = "SelectStation";
                }
                // A missing or non-numeric StationID leaves ds without a StationID member instead
                // of failing the request; "7" gives 7.
                try
                {
                    ds.StationID = Convert.ToInt32(request.Items["StationID"]);
                }
                catch
                {
                    //Don't care if this messed up
                }
                JObject toolStation = new JObject();
                toolStation.Add("SetItem", _update.DynamicInvoke("XPR-CMD", commandState, ds));
                toolStation.Add("FieldBusNetworkState", _update.DynamicInvoke("XPR", "FieldBusNetworkState", ds));
                return Task.FromResult<Object>(toolStation);

            }
            return GetData();
        }

        public Task<Object> GetData()
        {
            // SelectToken yields null when the delegate's object has no State property.
            return Task.FromResult<Object>(((JObject) _update.DynamicInvoke("Tools", "Current", "XPR"))
                .SelectToken("State"));
        }

        private class Request
        {
            public RequestCommands Target { get; set; }
        }

        private class InfoRequest : Request
        {
            public List<string> Items { get; set; }

            public InfoRequest(RequestCommands target, List<string> items)
            {
                Target = target;
                Items = items;
            }
        }

        private class CommandRequest : Request
        {
            public Dictionary<string, string> Items { get; set; }

            public CommandRequest(RequestCommands target, Dictionary<string, string> items)
            {
                Target = target;
                Items = items;
            }
        }

        private enum RequestCommands
        {
            GetItem,
            SetItem
        }
    }
}
