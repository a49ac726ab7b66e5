/*
 * Exposes sections, symbols and symbol groups as string-keyed dictionaries; Import takes the name
 * of an XML file.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISymbolTable {
        IStringDictionary<ISection>                 Sections        { get; }
        IStringDictionary<ISymbol>                  Symbols         { get; }
        IStringDictionary<ISymbolGroup>             SymbolGroups    { get; }

        void Import(string xmlFile);
    }
}
