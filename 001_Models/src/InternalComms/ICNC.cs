/*
 * The controller as the models see it: Do sends a command, Get sends a request whose reply goes to
 * the request's callback, Sync sends a model whose reply is copied back onto it, Kill drops the
 * connection to the controller.
 */
namespace InternalComms
{
    public interface ICNC
    {
        void Do(object command);
        void Get(object request);
        void Sync(object model);
        void Kill();
    }
}
