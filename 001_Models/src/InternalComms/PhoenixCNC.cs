/*
 * The controller behind ICNC, reached through a PhoenixProxy. A command or request goes out under
 * its class name; a model goes out as Sync with its class name and public properties, and the
 * reply is handed to refresh(model, response) to copy the controller's values back.
 */
using System;

namespace InternalComms
{
    public class PhoenixCNC : ICNC
    {
        readonly PhoenixProxy _proxy;
        readonly Action<object, object> _refresh;

        public PhoenixCNC(PhoenixProxy proxy, Action<object, object> refresh)
        {
            _proxy = proxy;
            _refresh = refresh;
        }

        public void Do(object command)
        {
            _proxy.Call(command.GetType().Name, command, null);
        }

        public void Get(object request)
        {
            var req = request as Request;
            _proxy.Call(request.GetType().Name, request, req == null ? null : req.Callback);
        }

        public void Sync(object model)
        {
            _proxy.Call("Sync", new { model = model.GetType().Name, state = model }, response => _refresh(model, response));
        }

        public void Kill()
        {
            _proxy.Stop();
        }
    }
}
