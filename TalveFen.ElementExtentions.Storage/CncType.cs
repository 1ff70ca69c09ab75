/*
 * Names the machine kinds a value can pick; members number from zero in order, so inserting one
 * renumbers all later members.
 */
namespace TalveFen.ElementExtentions.StorageClasses.CNC.DataClasses;
public enum CncType
{
    Metroll,
    Howick,
    SimpleLog,
    HowickMetroll,
    HowickMetrollLog,
    /// <summary>
    /// None equals 5, so default(CncType) is Metroll.
    /// </summary>
    None,
    PinacleX5,
    HundeggerSC1,
    HundeggerBvx21,
    RandekCutSawSPL728,
    BTLX,
    WUP,
    CDT4,
    BTL,
    BtlCltPanels,
    MetCon,
    ScotSim,
    HowickV2,
    RoyalAMS_XL206,
    BvxCltPanels,
    Pinnacle,
    EasyFrameEstiFrame,
    SpidaCncMachine,
    KnudsonKfsT1420,
    MiTekEhxIN4HornetSaw,
    Arkitech,
    EasyFrameEzx
}
