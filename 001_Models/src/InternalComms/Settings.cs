/*
 * Where the controller listens: ControllerHost and ControllerPort from the host program's
 * appSettings; a program may also set them before the first connection.
 */
using System.Configuration;

namespace InternalComms
{
    public static class Settings
    {
        public static string ControllerHost { get; set; } = ConfigurationManager.AppSettings["ControllerHost"] ?? "localhost";

        public static int ControllerPort { get; set; } = int.Parse(ConfigurationManager.AppSettings["ControllerPort"] ?? "5550");
    }
}
