// Stand-in for the HART "264" pressure transmitter (no device can be had here): what the simulated
// transmitter does for the easy-setup pages. The zero (command 43) and the percent re-ranging
// (command 238) are the process-variable effects (Transmitter.Parameterize.cs); DOWNLOAD_MEAS2 is a
// download of the core (range command 35 checked against the sensor limits, transfer function,
// display and its scaling). Here: the live PV and percent of range the pages read cyclically.
namespace SimulatedDevice
{
    public sealed partial class Transmitter
    {
        partial void AddEasySetupEffects()
        {
            OnRead(PvItem, () => PV);
            OnRead(PercentItem, () => PercentOfRange);
        }
    }
}
