/*
 * A named section whose address is a string and whose length is a uint.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISection {
        string Name { get; }
        string Address { get; }
        uint Length { get; }
    }
}
