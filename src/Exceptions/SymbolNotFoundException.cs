/*
 * Has only a message constructor, so every throw must supply a message.
 */
namespace torneTec.Veos.Components.SimulationModuleManager.Exceptions {
    public class SymbolNotFoundException: SimulationModuleManagerBaseException {
        public SymbolNotFoundException(string message): base(message) { }
    }
}
