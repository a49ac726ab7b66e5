/*
 * Builds a simulation module by importing the symbol table, then loading the target file and
 * serial-port XML into a device, and pairing both with the configured base address. Any failure
 * along the way, including a failed import, is rethrown as SimulationModuleCreateException with
 * the original as its inner exception.
 */
using System;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Components.SimulationModuleManager.Exceptions;

namespace torneTec.Veos.Components.SimulationModuleManager {
    public class SimulationModuleManager : ISimulationModuleManager {
        public ISimulationModule CreateSimulationModule(ITsmConfiguration tsmConfiguration, string targetFileName, string symbolTableFileName, string serialPortXmlFileName) {
            try {
                var symbolTable = new SymbolTable();
                symbolTable.Import(symbolTableFileName);
                return new SimulationModule(tsmConfiguration.TargetBaseAddress, new TargetDevice(targetFileName, serialPortXmlFileName), symbolTable);
            } catch (Exception exception) {
                throw new SimulationModuleCreateException($"Cannot create a simulation module for {targetFileName}.", exception);
            }
        }
    }
}
