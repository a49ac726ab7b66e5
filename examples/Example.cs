/*
 * Loads a module from the target, symbol-table and serial-port files named on the command line,
 * prints every symbol's resolved address and its value read as a 32-bit unsigned integer, then
 * runs the target function at the "report" symbol and prints the result code the device stored in
 * the word after it.
 */
#:project ../src/SimulationModuleManager.csproj
using torneTec.Veos.Common.Libraries.VeosCore;
using torneTec.Veos.Common.Libraries.VeosTypes;
using torneTec.Veos.Components.SimulationModuleManager;

ISimulationModule module = new SimulationModuleManager().CreateSimulationModule(new Configuration(), args[0], args[1], args[2]);
module.AddCallback(CallbackService.MessageService, (caller, id) => Console.WriteLine($"message {id}"));
foreach (ISymbol symbol in module.SymbolTable.Symbols.Values) {
    uint address = module.DetermineTargetAddress(symbol.Address, new Variable(symbol.Name));
    Console.WriteLine($"{symbol.Name} at 0x{address:X}: {BitConverter.ToUInt32(module.ReadTargetValue(address, BaseType.UInt32), 0)}");
}
uint report = module.DetermineTargetAddress(module.SymbolTable.Symbols["report"].Address, new Variable("report"));
module.CallTargetFunction(report);
Console.WriteLine((CallbackReturns)BitConverter.ToUInt32(module.ReadTargetValue(report + 4, BaseType.UInt32), 0));
module.Dispose();

class Configuration : ITsmConfiguration {
    public int TargetBaseAddress => 0x1000;
}

record Variable(string Name) : IVariableDescriptor;
