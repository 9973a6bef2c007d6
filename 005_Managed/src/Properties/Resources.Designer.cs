// Strongly typed access to Resources.resx, in the form the resource designer writes.
namespace Managed.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Managed.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string EventTypeEmissions {
            get {
                return ResourceManager.GetString("EventTypeEmissions");
            }
        }

        internal static string XPRResponseError {
            get {
                return ResourceManager.GetString("XPRResponseError");
            }
        }
    }
}
