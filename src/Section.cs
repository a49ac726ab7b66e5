/*
 * Immutable section entry whose address is kept as the text it was read from.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public class Section : ISection {
        public Section(string name, string address, uint length) {
            Name = name;
            Address = address;
            Length = length;
        }

        public string Name { get; }
        public string Address { get; }
        public uint Length { get; }
    }
}
