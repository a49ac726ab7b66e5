/*
 * Named set of symbols, holding the same objects as the table's Symbols dictionary.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public class SymbolGroup : ISymbolGroup {
        public SymbolGroup(string name, IStringDictionary<ISymbol> symbols) {
            Name = name;
            Symbols = symbols;
        }

        public string Name { get; }
        public IStringDictionary<ISymbol> Symbols { get; }
    }
}
