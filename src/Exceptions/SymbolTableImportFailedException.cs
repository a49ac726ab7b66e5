/*
 * Built only from a message, which is passed unchanged to the base exception.
 */
namespace torneTec.Veos.Components.SimulationModuleManager.Exceptions {
    public class SymbolTableImportFailedException: SimulationModuleManagerBaseException {
        public SymbolTableImportFailedException(string message): base(message) { }
    }
}
