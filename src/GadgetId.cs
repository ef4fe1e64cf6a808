/// <summary>
/// The gadgets, named as their icons under Gadgets/Icons; Undefined is no gadget.
/// </summary>
public enum GadgetId
{
    Undefined,
    BounceBall,
    CamouflageSuit,
    DashBoots,
    DashBootsTypeII,
    DashGear,
    DashPaws,
    DashSuit,
    FireBomb,
    FlyingShield,
    ForceBarrier,
    HoloLandmine,
    InvisibleFur,
    IRIS,
    LightningBall,
    Lollipop,
    YoyoHook,
    YoyoShield
}
