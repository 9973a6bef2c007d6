/*
 * Shows EtherCAT diagnostics from MQTT in a Windows Forms list that runs on its own thread. Create
 * starts that thread and waits until the window is shown. Only then does the window attach its
 * handler and subscribe to ec/#. Each message is parsed on the client's thread and passed to the
 * window's thread through BeginInvoke, where ShowRow adds or updates the row for that topic.
 * Closing the window detaches the handler.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MQTTnet;
using Newtonsoft.Json.Linq;
using MqttClient = Managed.IoT.MqttClient.MqttClient;

namespace Managed.UI.EcatDiagnostics
{
    /// <summary>
    /// Lists the latest EtherCAT master statistics, slave diagnostics and slave information, one row per
    /// retained ec/ topic, as the MQTT broker sends them.
    /// </summary>
    public class EcatDiagnosticsWindow : Form
    {
        private readonly MqttClient _mqttClient;
        private readonly ListView _list = new ListView
        {
            Dock = DockStyle.Fill,
            View = View.Details,
            FullRowSelect = true,
            Sorting = SortOrder.Ascending
        };

        /// <summary>
        /// Builds the window on a new background STA thread with its own message loop, so the
        /// window does not block the caller's UI and does not keep the process alive. The caller
        /// waits for the Shown event, so the returned reference is assigned and has a handle before
        /// anyone uses it.
        /// </summary>
        public static EcatDiagnosticsWindow Create(MqttClient mqttClient)
        {
            EcatDiagnosticsWindow window = null;
            var shown = new ManualResetEvent(false);
            var thread = new Thread(() =>
            {
                window = new EcatDiagnosticsWindow(mqttClient);
                window.Shown += (o, e) => shown.Set();
                Application.Run(window);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            shown.WaitOne();
            return window;
        }

        private EcatDiagnosticsWindow(MqttClient mqttClient)
        {
            _mqttClient = mqttClient;
            Text = "EtherCAT Diagnostics";
            ClientSize = new Size(1000, 300);
            _list.Columns.Add("Type", 180);
            _list.Columns.Add("Source", 80);
            _list.Columns.Add("Values", 720);
            Controls.Add(_list);
            // The handler is attached only once the form is shown, because BeginInvoke in
            // OnMessageReceived needs the window handle. The retained messages that arrive after
            // subscribing fill the list.
            Shown += (o, e) =>
            {
                _mqttClient.ApplicationMessageReceived += OnMessageReceived;
                _mqttClient.SubscribeAsync("ec/#");
            };
            // Detaching on close stops later messages from calling BeginInvoke on a form that is
            // closed.
            FormClosed += (o, e) => _mqttClient.ApplicationMessageReceived -= OnMessageReceived;
        }

        private void OnMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            var topic = e.ApplicationMessage.Topic;
            // The handler gets every message of the shared client, so other topics are dropped
            // here.
            if (!topic.StartsWith("ec/"))
                return;
            // ec/<type>/data/rtos/<master|slave>/<number>
            var parts = topic.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // The payload must be a JSON object, and its properties are flattened into
            // "name=value" pairs. For example, ec/stats/data/rtos/master/0 splits into ec, stats,
            // data, rtos, master and 0. That gives type "stats" and source "master/0".
            var json = JObject.Parse(Encoding.ASCII.GetString(e.ApplicationMessage.Payload));
            var values = string.Join(", ", json.Properties().Select(p => p.Name + "=" + p.Value));
            BeginInvoke(new Action(() => ShowRow(topic, parts[1], string.Join("/", parts.Skip(4)), values)));
        }

        private void ShowRow(string topic, string type, string source, string values)
        {
            // Rows are added with the topic as their key, so Items[topic] finds the row for a
            // topic and each topic keeps one row. A new row gets its type and source once, and
            // later messages only replace the Values text.
            var item = _list.Items[topic];
            if (item == null)
            {
                item = _list.Items.Add(topic, type, -1);
                item.SubItems.Add(source);
                item.SubItems.Add(values);
            }
            item.SubItems[2].Text = values;
        }
    }
}
