/*
 * Adds nothing beyond its base type: the four constructors hand the message, inner exception or
 * serialized state straight to the base, so the class exists only to be caught separately.
 */
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Components.SimulationModuleManager.Exceptions {
    public class SimulationModuleCreateException: SimulationModuleManagerBaseException {
        public SimulationModuleCreateException() { }
        public SimulationModuleCreateException(string message) : base(message) { }
        public SimulationModuleCreateException(string message, Exception innerException) : base(message, innerException) { }
        protected SimulationModuleCreateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
