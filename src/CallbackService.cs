/*
 * Lists the services that ISimulationModule.AddCallback registers callbacks for; every listed
 * value has its low 24 bits zero.
 */
namespace torneTec.Veos.Components.SimulationModuleManager {
    public enum CallbackService : uint {
        XcpService          = 0x00000000,
        ComLayer            = 0x01000000,
        SabService          = 0x08000000,

        ApiService          =0xF8000000,
        CustomService       =0xFD000000,
        ErrorService        =0xFE000000,
        MessageService      =0xFF000000
    }
}
