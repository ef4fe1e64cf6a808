/*
 * Maps each gadget id to its icon's resource path from ProjectConstants.Resources and loads that
 * sprite on request. Nothing is cached here, so each call asks Resources again, and a new GadgetId
 * member needs its own entry in the table.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GadgetInfoManager
{
    /// <summary>
    /// Undefined has no entry, so LoadGadgetIcon must not be given it, or any id left out; the
    /// indexer throws KeyNotFoundException for a missing key.
    /// </summary>
    private static readonly Dictionary<GadgetId, string> GadgetIconPaths = new Dictionary<GadgetId, string>
    {
        { GadgetId.BounceBall, ProjectConstants.Resources.BOUNCE_BALL },
        { GadgetId.CamouflageSuit, ProjectConstants.Resources.CAMOUFLAGE_SUIT },
        { GadgetId.DashBoots, ProjectConstants.Resources.DASH_BOOTS },
        { GadgetId.DashBootsTypeII, ProjectConstants.Resources.DASH_BOOTS_TYPE_II },
        { GadgetId.DashGear, ProjectConstants.Resources.DASH_GEAR },
        { GadgetId.DashPaws, ProjectConstants.Resources.DASH_PAWS },
        { GadgetId.DashSuit, ProjectConstants.Resources.DASH_SUIT },
        { GadgetId.FireBomb, ProjectConstants.Resources.FIRE_BOMB },
        { GadgetId.FlyingShield, ProjectConstants.Resources.FLYING_SHIELD },
        { GadgetId.ForceBarrier, ProjectConstants.Resources.FORCE_BARRIER },
        { GadgetId.HoloLandmine, ProjectConstants.Resources.HOLO_LANDMINE },
        { GadgetId.InvisibleFur, ProjectConstants.Resources.INVISIBLE_FUR },
        { GadgetId.IRIS, ProjectConstants.Resources.IRIS },
        { GadgetId.LightningBall, ProjectConstants.Resources.LIGHTNING_BALL },
        { GadgetId.Lollipop, ProjectConstants.Resources.LOLLIPOP },
        { GadgetId.YoyoHook, ProjectConstants.Resources.YOYO_HOOK },
        { GadgetId.YoyoShield, ProjectConstants.Resources.YOYO_SHIELD },
    };

    public static Sprite LoadGadgetIcon(GadgetId gadgetId)
    {
        // Resources.Load gives null when no sprite exists at the mapped path.
        return Resources.Load<Sprite>(GadgetIconPaths[gadgetId]);
    }
}
