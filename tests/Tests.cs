/*
 * xUnit tests that run the component against the files in the examples folder, with the test class
 * supplying a target base address of 0x1000. Create builds each module through
 * SimulationModuleManager, so the tests cover the same path as the example program.
 */
using System;
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Components.SimulationModuleManager;
using torneTec.Veos.Components.SimulationModuleManager.Exceptions;
using Xunit;

public class Tests : ITsmConfiguration {
    const string Examples = "../../../../examples/";
    public int TargetBaseAddress => 0x1000;

    record Variable(string Name) : IVariableDescriptor;

    ISimulationModule Create(string target = "target.bin", string symbols = "symbols.xml") =>
        new SimulationModuleManager().CreateSimulationModule(this, Examples + target, Examples + symbols, Examples + "serial.xml");

    [Fact]
    public void ImportReadsSectionsSymbolsAndGroups() {
        var table = new SymbolTable();
        table.Import(Examples + "symbols.xml");
        Assert.Equal("0x1000", table.Sections[".data"].Address);
        Assert.Equal(24u, table.Sections[".data"].Length);
        Assert.Equal(0x1010u, table.Symbols["limit"].Address);
        Assert.Equal("absolute", table.Symbols["limit"].AddressKind);
        Assert.Equal(new[] { "speed", "limit" }, table.SymbolGroups["inputs"].Symbols.Keys);
        // Member x has no top-level Symbol, so the import must fail.
        string file = System.IO.Path.GetTempFileName();
        System.IO.File.WriteAllText(file, "<SymbolTable><SymbolGroup Name='g'><Symbol Name='x' /></SymbolGroup></SymbolTable>");
        Assert.Throws<SymbolTableImportFailedException>(() => new SymbolTable().Import(file));
        System.IO.File.Delete(file);
    }

    [Fact]
    public void ReadsAndWritesTargetMemory() {
        ISimulationModule module = Create();
        Assert.Equal(BitConverter.GetBytes(42), module.ReadTargetValue(0x1008, BaseType.Int32));
        module.WriteTargetArray(0x1008, new byte[] { 1, 2, 3, 4 }, BaseType.Int16, 2);
        module.WriteByteArray(0x100A, new byte[] { 9, 7 }, 1, 1);
        var buffer = new byte[4];
        module.ReadByteArray(0x1008, buffer, 1, 3);
        // Trace: the array write puts 1,2,3,4 at offsets 8–11, the byte write copies source[1] = 7
        // to offset 10, and reading three bytes into index 1 gives 0,1,2,7.
        Assert.Equal(new byte[] { 0, 1, 2, 7 }, buffer);
        // Five Int16 elements need 10 bytes from offset 0x10, which the test expects to run past
        // the end of memory.
        Assert.Throws<SimulationModuleExecutionException>(() => module.ReadTargetArray(0x1010, BaseType.Int16, 5));
        module.Dispose();
        // After Dispose the device is gone, so even an in-range read throws.
        Assert.Throws<SimulationModuleExecutionException>(() => module.ReadTargetValue(0x1000, BaseType.UInt8));
    }

    [Fact]
    public void CallTargetFunctionStoresWhatTheCallbacksReturn() {
        ISimulationModule module = Create(), caller = null;
        uint id = 0;
        // Executes the request word at 0x1000 and reads back the result the device stored at
        // 0x1004.
        CallbackReturns Call() {
            module.CallTargetFunction(0x1000);
            return (CallbackReturns)BitConverter.ToUInt32(module.ReadTargetValue(0x1004, BaseType.UInt32), 0);
        }
        Assert.Equal(CallbackReturns.CallbackServiceNotDefined, Call());
        module.AddCallback(CallbackService.MessageService, (c, i) => { caller = c; id = i; });
        Assert.Equal(CallbackReturns.OK, Call());
        Assert.Same(module, caller);
        // 5 is the id the test expects in the low 24 bits of the request word.
        Assert.Equal(5u, id);
        caller = null;
        // This registration is combined with the first one, so the first still runs and sets
        // caller before this one throws.
        module.AddCallback(CallbackService.MessageService, (c, i) => throw new InvalidOperationException());
        Assert.Equal(CallbackReturns.CallbackFailed, Call());
        Assert.Same(module, caller);
    }

    [Fact]
    public void DetermineTargetAddressFollowsTheAddressKind() {
        ISimulationModule module = Create();
        // speed is relative, so 0x8 becomes 0x1000 + 0x8; limit is absolute and passes through
        // unchanged.
        Assert.Equal(0x1008u, module.DetermineTargetAddress(0x8, new Variable("speed")));
        Assert.Equal(0x1010u, module.DetermineTargetAddress(0x1010, new Variable("limit")));
        Assert.Throws<SymbolNotFoundException>(() => module.DetermineTargetAddress(0, new Variable("missing")));
    }

    [Fact]
    public void CreationFailuresAreWrapped() {
        Assert.Throws<SimulationModuleCreateException>(() => Create(target: "missing.bin"));
        var exception = Assert.Throws<SimulationModuleCreateException>(() => Create(symbols: "target.bin"));
        // Loading the target binary as XML fails inside Import, so the error is wrapped twice,
        // first by Import and then by the manager.
        Assert.IsType<SymbolTableImportFailedException>(exception.InnerException);
    }
}
