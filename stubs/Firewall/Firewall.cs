/*
 * Stand-in for the Windows firewall (there is no COM here). Microsoft.VisualBasic's CreateObject makes
 * the loaded class whose ProgId fits: "HNetCfg.FwPolicy2" gives the policy, "HNetCfg.FWRule" a rule.
 * Both come back as COM-like objects that can be cast to the caller's own firewall interfaces (whose
 * types cannot be named here); each call is passed by name to the plain classes below. The policy's
 * rules are kept for the whole process (as the system keeps them) and each change is printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Services;

namespace FirewallStub
{
    [ComStandIn(typeof(Policy))]
    [ProgId("HNetCfg.FwPolicy2")]
    public class FwPolicy2 : ContextBoundObject { }

    [ComStandIn(typeof(Rule))]
    [ProgId("HNetCfg.FWRule")]
    public class FWRule : ContextBoundObject { }

    public class Rule
    {
        public string Name { get; set; }
        public int Protocol { get; set; }
        public string LocalPorts { get; set; }
        public bool Enabled { get; set; }
        public string Grouping { get; set; }
        public int Profiles { get; set; }
        public int Action { get; set; }

        public override string ToString()
        {
            return $"'{Name}' protocol {Protocol} local ports {LocalPorts} action {Action} enabled {Enabled} grouping '{Grouping}' profiles {Profiles}";
        }
    }

    public class Policy
    {
        public object Rules => ComObject.Wrap(new Rules());
    }

    public class Rules : IEnumerable
    {
        public static readonly List<Rule> Kept = new List<Rule>();
        public static TextWriter Log { get; set; } = Console.Out;

        public void Add(object rule)
        {
            Rule added = (Rule)((ComObject)RemotingServices.GetRealProxy(rule)).Target;
            lock (Kept)
            {
                Kept.Add(added);
            }
            Log.WriteLine("Firewall: rule added " + added);
        }

        public void Remove(string name)
        {
            int removed;
            lock (Kept)
            {
                removed = Kept.RemoveAll(rule => rule.Name == name);
            }
            if (removed > 0)
            {
                Log.WriteLine($"Firewall: rule '{name}' removed");
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (Kept)
            {
                return Kept.Select(ComObject.Wrap).ToList().GetEnumerator();
            }
        }
    }

    /// <summary>Passes each call made through whatever interface the object is cast to on to its target, by name.</summary>
    public class ComObject : RealProxy, IRemotingTypeInfo
    {
        public object Target { get; }
        public string TypeName { get; set; }

        public ComObject(Type type, object target) : base(type)
        {
            Target = target;
            TypeName = type.FullName;
        }

        public static object Wrap(object target)
        {
            return new ComObject(typeof(MarshalByRefObject), target).GetTransparentProxy();
        }

        public bool CanCastTo(Type fromType, object o)
        {
            return true;
        }

        public override IMessage Invoke(IMessage msg)
        {
            if (msg is IConstructionCallMessage construction)
            {
                return EnterpriseServicesHelper.CreateConstructionReturnMessage(construction, (MarshalByRefObject)GetTransparentProxy());
            }
            IMethodCallMessage call = (IMethodCallMessage)msg;
            try
            {
                object result = Target.GetType().InvokeMember(call.MethodName, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance,
                    null, Target, call.Args.Select(arg => arg is Enum ? Convert.ToInt32(arg) : arg).ToArray());
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException e)
            {
                return new ReturnMessage(e.InnerException, call);
            }
        }
    }

    internal class ComStandInAttribute : ProxyAttribute
    {
        private readonly Type _target;

        public ComStandInAttribute(Type target)
        {
            _target = target;
        }

        public override MarshalByRefObject CreateInstance(Type serverType)
        {
            return (MarshalByRefObject)new ComObject(serverType, Activator.CreateInstance(_target)).GetTransparentProxy();
        }
    }
}
