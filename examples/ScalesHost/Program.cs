// Does IPEmotion's part, which cannot run here: for each scale system named on the command line it
// creates the system, hands it a stand-in node, calls InitAfterUserCreate and shows the serial
// parameters, locked where the system's <parameter>EnableEdit property is false.
using System;
using IPETRONIK.IPEmotion.Acquisition.MalApi;

namespace Scales.Host
{
    public static class Program
    {
        private static readonly string[] SerialParameters = { "baudRate", "dataBits", "stopBits", "flowControl", "parity" };

        public static void Main(string[] args)
        {
            foreach (string name in args)
            {
                // Names are matched case-sensitively against classes in the Scales namespace of
                // the plug-in's assembly, so "SystemKern" resolves to Scales.SystemKern.
                Type systemType = typeof(SystemScales).Assembly.GetType("Scales." + name);
                if (systemType == null || !typeof(IMalNodeExtension).IsAssignableFrom(systemType))
                {
                    Console.WriteLine(name + ": no scale system of the plug-in");
                    continue;
                }
                IMalNodeExtension system = (IMalNodeExtension)Activator.CreateInstance(systemType);
                MalNode node = new MalNode();
                // The node is attached before InitAfterUserCreate so that presets set during it
                // land on this node, which is read below.
                system.MalNode = node;
                system.InitAfterUserCreate();
                Console.WriteLine(name + ":");
                foreach (string parameter in SerialParameters)
                {
                    object value;
                    // A parameter the system never set has no entry and is printed as left to the
                    // host.
                    string preset = node.Parameters.TryGetValue(parameter, out value) ? value.ToString() : "(left to the host)";
                    bool editable = (bool)systemType.GetProperty(parameter + "EnableEdit").GetValue(system);
                    Console.WriteLine("  " + parameter.PadRight(12) + preset.PadRight(20) + (editable ? "editable" : "locked"));
                }
            }
        }
    }
}
