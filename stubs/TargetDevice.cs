// Stand-in for the target device, which is not emulated: its memory is the target file's bytes,
// a target function is one word, the callback request it makes, and no serial port is modelled.
using System;
using System.IO;
using System.Xml.Linq;

namespace torneTec.Veos.Components.SimulationModuleManager {
    internal class TargetDevice {
        public readonly byte[] Memory;

        public TargetDevice(string targetFileName, string serialPortXmlFileName) {
            Memory = File.ReadAllBytes(targetFileName);
            XDocument.Load(serialPortXmlFileName);
        }

        /// <summary>
        /// Makes the 32-bit request at offset and stores its result in the next word.
        /// </summary>
        public void Call(int offset, Func<uint, CallbackReturns> requestCallback) {
            CallbackReturns result = requestCallback(BitConverter.ToUInt32(Memory, offset));
            BitConverter.GetBytes((uint)result).CopyTo(Memory, offset + 4);
        }
    }
}
