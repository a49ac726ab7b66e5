/*
 * Gives access to a loaded target's memory and functions through target addresses. Every read,
 * write and call becomes an offset into the device memory in Offset, which subtracts
 * TargetBaseAddress, checks bounds, and fails once Dispose has dropped the device. Typed reads and
 * writes size their byte count from the Sizes table. CallTargetFunction has the device execute a
 * request word, which Dispatch routes to the callbacks registered per service.
 */
using System;
using System.Collections.Generic;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Components.SimulationModuleManager.Exceptions;

namespace torneTec.Veos.Components.SimulationModuleManager {
    public class SimulationModule : ISimulationModule {
        /// <summary>
        /// Bytes of each BaseType, in the enum's order.
        /// </summary>
        private static readonly int[] Sizes = { 1, 1, 2, 2, 4, 4, 8, 8, 4, 8 };
        private TargetDevice device;
        /// <summary>
        /// Repeated registrations for one service are combined into a multicast delegate that runs
        /// them in registration order.
        /// </summary>
        private readonly Dictionary<CallbackService, CallbackDelegate> callbacks = new Dictionary<CallbackService, CallbackDelegate>();

        internal SimulationModule(int targetBaseAddress, TargetDevice device, ISymbolTable symbolTable) {
            TargetBaseAddress = targetBaseAddress;
            this.device = device;
            SymbolTable = symbolTable;
        }

        public int TargetBaseAddress { get; }
        public ISymbolTable SymbolTable { get; }

        public byte[] ReadTargetValue(uint address, BaseType type) => ReadTargetArray(address, type, 1);

        public byte[] ReadTargetArray(uint address, BaseType type, int numberOfElements) {
            // Byte count is element size times count; for example, Int16 with 2 elements gives 2 ×
            // 2 = 4 bytes.
            var values = new byte[Sizes[(int)type] * numberOfElements];
            ReadByteArray(address, values, 0, values.Length);
            return values;
        }

        public void WriteTargetValue(uint address, byte[] value, BaseType type) => WriteTargetArray(address, value, type, 1);

        public void WriteTargetArray(uint address, byte[] values, BaseType type, int numberOfElements) =>
            WriteByteArray(address, values, 0, Sizes[(int)type] * numberOfElements);

        public void WriteByteArray(uint address, byte[] source, int startIndex, int numberOfBytes) {
            int offset = Offset(address, numberOfBytes);
            Array.Copy(source, startIndex, device.Memory, offset, numberOfBytes);
        }

        public void ReadByteArray(uint address, byte[] target, int startIndex, int numberOfBytes) {
            int offset = Offset(address, numberOfBytes);
            Array.Copy(device.Memory, offset, target, startIndex, numberOfBytes);
        }

        /// <summary>
        /// Eight bytes are checked because the device reads the request word at the offset and
        /// writes the CallbackReturns result into the following word.
        /// </summary>
        public void CallTargetFunction(uint address) => device.Call(Offset(address, 8), Dispatch);

        public uint DetermineTargetAddress(uint address, IVariableDescriptor variableDescriptor) {
            if (!SymbolTable.Symbols.TryGetValue(variableDescriptor.Name, out ISymbol symbol)) {
                throw new SymbolNotFoundException($"Symbol {variableDescriptor.Name} not found.");
            }
            // Only "relative" adds the base; for example, relative 0x8 with base 0x1000 gives
            // 0x1008, and any other kind returns the address unchanged.
            return symbol.AddressKind == "relative" ? (uint)TargetBaseAddress + address : address;
        }

        public void AddCallback(CallbackService service, CallbackDelegate callback) {
            // A missing entry leaves registered null, and null + callback yields just callback.
            callbacks.TryGetValue(service, out CallbackDelegate registered);
            callbacks[service] = registered + callback;
        }

        public void Dispose() {
            device = null;
            callbacks.Clear();
        }

        private int Offset(uint address, int numberOfBytes) {
            // long keeps the subtraction from wrapping: address 0xFFC with base 0x1000 gives −4
            // and is rejected.
            long offset = (long)address - TargetBaseAddress;
            if (device == null || offset < 0 || offset + numberOfBytes > device.Memory.Length) {
                throw new SimulationModuleExecutionException($"Cannot access target address 0x{address:X}.");
            }
            return (int)offset;
        }

        private CallbackReturns Dispatch(uint request) {
            // The top byte selects the service, and the low 24 bits are the id handed to the
            // callback.
            if (!callbacks.TryGetValue((CallbackService)(request & 0xFF000000), out CallbackDelegate callback)) {
                return CallbackReturns.CallbackServiceNotDefined;
            }
            try {
                // If a combined callback throws, the earlier ones have already run and the later
                // ones are skipped.
                callback(this, request & 0x00FFFFFF);
            } catch {
                return CallbackReturns.CallbackFailed;
            }
            return CallbackReturns.OK;
        }
    }
}
