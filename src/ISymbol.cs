/*
 * A symbol with a name, a uint address and an address kind given as text.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISymbol {
        string Name         { get; }
        uint Address        { get; }
        string AddressKind  { get; }
    }
}
