/*
 * Common base for this component's exceptions, derived from OffSimBaseException, so one catch of
 * this type covers all four exception classes shown here; each constructor forwards directly to
 * the base.
 */
using System;
using System.Runtime.Serialization;
using torneTec.Veos.Common.Libraries.VeosTypes;

namespace torneTec.Veos.Components.SimulationModuleManager.Exceptions {
    public class SimulationModuleManagerBaseException: OffSimBaseException {
        public SimulationModuleManagerBaseException() { }
        
        public SimulationModuleManagerBaseException(string message) : base(message) { }

        public SimulationModuleManagerBaseException(string message, Exception innerException) : base(message, innerException) { }

        protected SimulationModuleManagerBaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
