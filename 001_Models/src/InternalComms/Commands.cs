/*
 * Commands and requests sent to the controller. Each travels as a JSON-RPC call whose method is
 * the class name and whose params are its public properties; a request's Callback stays local and
 * receives the reply.
 */
using System;
using Newtonsoft.Json;

namespace InternalComms
{
    public class SessionParams
    {
        public int SyncTime { get; set; }

        public SessionParams(int syncTime)
        {
            SyncTime = syncTime;
        }
    }

    public class ExecuteSelectedPartProgram { }

    public class StopSelectedPartProgram { }

    public class ToggleManualMode { }

    public class ChangeSpeedPotMask
    {
        public int SpeedPotMask { get; set; }
        public int MaskType { get; set; }

        public ChangeSpeedPotMask(int speedPotMask, int maskType)
        {
            SpeedPotMask = speedPotMask;
            MaskType = maskType;
        }
    }

    public class ManualMotion
    {
        public int Command { get; set; }
        public int Direction { get; set; }

        public ManualMotion(int command, int direction)
        {
            Command = command;
            Direction = direction;
        }
    }

    public class Request
    {
        [JsonIgnore]
        public Action<Response> Callback { get; private set; }

        public Request(Action<Response> callback)
        {
            Callback = callback;
        }
    }

    public class AssignedInputs : Request
    {
        public AssignedInputs(Action<Response> callback) : base(callback) { }
    }

    public class AssignedOutputs : Request
    {
        public AssignedOutputs(Action<Response> callback) : base(callback) { }
    }

    /// <summary>
    /// A JSON-RPC reply: result holds the named values the controller sent back, error its message.
    /// </summary>
    public class Response
    {
        public long id;
        public object result;
        public string error;
    }
}
