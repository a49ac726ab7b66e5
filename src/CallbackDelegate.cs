/*
 * Callback signature that receives the calling simulation module and a numeric id.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public delegate void CallbackDelegate(ISimulationModule caller, uint id);
}
