/*
 * Immutable symbol entry; DetermineTargetAddress adds the base address to Address only when
 * AddressKind is "relative".
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public class Symbol : ISymbol {
        public Symbol(string name, uint address, string addressKind) {
            Name = name;
            Address = address;
            AddressKind = addressKind;
        }

        public string Name { get; }
        public uint Address { get; }
        public string AddressKind { get; }
    }
}
