// Stand-in for the maker's common library VeosTypes, which can't be had: only the members this component uses.
using System;
using System.Runtime.Serialization;

namespace torneTec.Veos.Common.Libraries.VeosTypes {
    public class OffSimBaseException: Exception {
        public OffSimBaseException() { }
        public OffSimBaseException(string message) : base(message) { }
        public OffSimBaseException(string message, Exception innerException) : base(message, innerException) { }
        protected OffSimBaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    public enum BaseType {
        Int8, UInt8, Int16, UInt16, Int32, UInt32, Int64, UInt64, Float32, Float64
    }

    public interface IVariableDescriptor {
        string Name { get; }
    }
}
