/*
 * A named group that holds its own string-keyed dictionary of symbols.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISymbolGroup {
        string                                      Name        { get; }
        IStringDictionary<ISymbol>                  Symbols     { get; }
    }
}
