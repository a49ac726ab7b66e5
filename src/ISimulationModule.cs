/*
 * Contract for a loaded simulation module: typed and raw reads and writes at uint addresses, a
 * call to a function at an address, resolving a variable's address from a descriptor, registering
 * callbacks per service, and exposing the module's symbol table. The typed reads and writes pass a
 * BaseType along with the raw byte data.
 */
using torneTec.Veos.Common.Libraries.VeosTypes;


namespace torneTec.Veos.Components.SimulationModuleManager {
    public interface ISimulationModule {
        int                             TargetBaseAddress           { get; }
        byte[]                          ReadTargetValue             (uint address, BaseType type);
        byte[]                          ReadTargetArray             (uint address, BaseType type, int numberOfElements);
        void                            WriteTargetValue            (uint address, byte[] value, BaseType type);
        void                            WriteTargetArray            (uint address, byte[] values, BaseType type, int numberOfElements);
        void                            WriteByteArray              (uint address, byte[] source, int startIndex, int numberOfBytes);
        /// <summary>
        /// Unlike the typed reads, this one returns nothing and fills a buffer that the caller
        /// supplies, starting at startIndex.
        /// </summary>
        void                            ReadByteArray               (uint address, byte[] target, int startIndex, int numberOfBytes);
        void                            CallTargetFunction          (uint address);
        uint                            DetermineTargetAddress      (uint address, IVariableDescriptor variableDescriptor);
        void                            AddCallback                 (CallbackService service, CallbackDelegate callback);
        ISymbolTable                    SymbolTable                 { get; }
        void                            Dispose                     ();
    }
}
