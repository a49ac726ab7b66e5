/*
 * Loads sections, symbols and symbol groups from an XML file into three string-keyed dictionaries
 * and exposes them read-only. Import reads the root's Section, Symbol and SymbolGroup children in
 * that order. Groups must come last, because they look up their members among the symbols already
 * imported.
 */
using System;
using System.Xml.Linq;
using torneTec.Veos.Components.SimulationModuleManager.Exceptions;

namespace torneTec.Veos.Components.SimulationModuleManager {
    public class SymbolTable : ISymbolTable {
        private readonly StringDictionary<ISection> sections = new StringDictionary<ISection>();
        private readonly StringDictionary<ISymbol> symbols = new StringDictionary<ISymbol>();
        private readonly StringDictionary<ISymbolGroup> symbolGroups = new StringDictionary<ISymbolGroup>();

        public IStringDictionary<ISection> Sections => sections;
        public IStringDictionary<ISymbol> Symbols => symbols;
        public IStringDictionary<ISymbolGroup> SymbolGroups => symbolGroups;

        public void Import(string xmlFile) {
            try {
                XElement root = XDocument.Load(xmlFile).Root;
                foreach (XElement element in root.Elements("Section")) {
                    string name = element.Attribute("Name").Value;
                    // Address stays text, while Length must convert to an unsigned integer.
                    sections.Add(name, new Section(name, element.Attribute("Address").Value, (uint)element.Attribute("Length")));
                }
                foreach (XElement element in root.Elements("Symbol")) {
                    string name = element.Attribute("Name").Value;
                    // Address is parsed as hexadecimal, so "0x1010" and "1010" both give 0x1010.
                    symbols.Add(name, new Symbol(name, Convert.ToUInt32(element.Attribute("Address").Value, 16), element.Attribute("AddressKind").Value));
                }
                foreach (XElement element in root.Elements("SymbolGroup")) {
                    var members = new StringDictionary<ISymbol>();
                    foreach (XElement member in element.Elements("Symbol")) {
                        string name = member.Attribute("Name").Value;
                        // A member name missing from the top-level symbols throws here and fails
                        // the whole import.
                        members.Add(name, symbols[name]);
                    }
                    string groupName = element.Attribute("Name").Value;
                    symbolGroups.Add(groupName, new SymbolGroup(groupName, members));
                }
            } catch (Exception exception) {
                // Missing attributes, duplicate names, bad numbers and unknown members all end
                // here; only the cause's message is carried over, and entries added before the
                // failure remain in the table.
                throw new SymbolTableImportFailedException($"Cannot import symbol table {xmlFile}: {exception.Message}");
            }
        }
    }
}
