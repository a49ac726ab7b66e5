/*
 * Read-only view of a string-keyed dictionary, used for symbol-table collections.
 */
using System.Collections.Generic;

namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface IStringDictionary<T> : IReadOnlyDictionary<string, T> { }
}
