/*
 * Creates each scale system, attaches a recording node, runs InitAfterUserCreate and checks that
 * the parameters it set and its EnableEdit flags match the inline case. Presets arrive as a flat
 * params array that is paired into the expected dictionary, and the editable names arrive as one
 * space-separated string.
 */
using System;
using System.Collections.Generic;
using IPETRONIK.IPEmotion.Acquisition.MalApi;
using Xunit;

namespace Scales.Tests
{
    public class SystemScalesTests
    {
        private static readonly string[] SerialParameters = { "baudRate", "dataBits", "stopBits", "flowControl", "parity" };

        // editable: the parameters the user may still edit; presets: name, value, name, value, ...
        [Theory]
        [InlineData(typeof(SystemScales), "baudRate dataBits stopBits flowControl parity")]
        [InlineData(typeof(SystemKern), "baudRate", "dataBits", 8, "stopBits", 0, "flowControl", 1, "parity", 0)]
        [InlineData(typeof(SystemMettlerToledo), "baudRate dataBits stopBits flowControl parity")]
        [InlineData(typeof(SystemSartorius), "flowControl", "baudRate", 9600d, "dataBits", 8, "stopBits", 0, "parity", 0)]
        [InlineData(typeof(SystemSartoriusLA), "baudRate dataBits stopBits flowControl parity", "baudRate", 1200d, "dataBits", 7, "stopBits", 0, "parity", 1)]
        [InlineData(typeof(SystemPrecisa), "baudRate dataBits stopBits flowControl parity", "dataBits", 7, "stopBits", 0, "flowControl", 1, "parity", 2)]
        public void AddingASystemPresetsAndLocksItsSerialParameters(Type systemType, string editable, params object[] presets)
        {
            IMalNodeExtension system = (IMalNodeExtension)Activator.CreateInstance(systemType);
            MalNode node = new MalNode();
            system.MalNode = node;
            system.InitAfterUserCreate();

            Dictionary<string, object> expected = new Dictionary<string, object>();
            // Steps by two: for SystemKern, index 0 maps "dataBits" to 8 and index 2 maps
            // "stopBits" to 0; an odd count would throw on presets[i + 1].
            for (int i = 0; i < presets.Length; i += 2)
            {
                expected.Add((string)presets[i], presets[i + 1]);
            }
            // Requires exactly these keys and values, so SystemScales, with no presets, fails if
            // it sets any parameter.
            Assert.Equal(expected, node.Parameters);
            string[] editableNames = editable.Split(' ');
            foreach (string name in SerialParameters)
            {
                object enableEdit = systemType.GetProperty(name + "EnableEdit").GetValue(system);
                // A name absent from the split list must report false.
                Assert.Equal(Array.IndexOf(editableNames, name) >= 0, enableEdit);
            }
        }
    }
}
