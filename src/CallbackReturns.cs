/*
 * Callback result codes stored as uint: OK is 0, and the remaining codes follow as 1, 2 and 3.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public enum CallbackReturns : uint {
        OK = 0,
        CallbackServiceNotDefined,
        CallbackIdNotdefined,
        CallbackFailed
    }
}
