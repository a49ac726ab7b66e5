/*
 * Factory contract that returns an ISimulationModule built from an ITsmConfiguration and three
 * file names.
 */
using torneTec.Veos.Common.Libraries.VeosCore;


namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISimulationModuleManager {
        ISimulationModule                CreateSimulationModule      (ITsmConfiguration tsmConfiguration, string targetFileName, string symbolTableFileName, string serialPortXmlFileName);
    }
}
