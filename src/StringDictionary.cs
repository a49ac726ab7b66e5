/*
 * Mutable string-keyed dictionary that also serves as the read-only IStringDictionary view.
 */
using System.Collections.Generic;

namespace torneTec.Veos.Components.SimulationModuleManager {
    public class StringDictionary<T> : Dictionary<string, T>, IStringDictionary<T> { }
}
