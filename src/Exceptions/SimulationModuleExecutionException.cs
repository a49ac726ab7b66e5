/*
 * Same shape as the other manager exceptions: four constructors that forward unchanged to the
 * base, giving catch clauses a distinct type to filter on without adding any state.
 */
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Components.SimulationModuleManager.Exceptions {
    public class SimulationModuleExecutionException: SimulationModuleManagerBaseException {
        public SimulationModuleExecutionException() { }
        public SimulationModuleExecutionException(string message) : base(message) { }
        public SimulationModuleExecutionException(string message, Exception innerException) : base(message, innerException) { }
        protected SimulationModuleExecutionException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
