// Stand-in for the maker's common library VeosCore, which can't be had: only the member this component uses.
namespace torneTec.Veos.Common.Libraries.VeosCore {
    public interface ITsmConfiguration {
        int TargetBaseAddress { get; }
    }
}
