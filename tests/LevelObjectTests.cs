/*
 * Tests level objects through the same scene-script runner: triggers, switches, doors, barriers,
 * chests, camera shakes, aim lines and small helper behaviours. A PlayerEntity is placed into
 * trigger boxes with move and run, and state is read back with print, call and listen. Values
 * flattens the output into one "|"-joined string, and PlayerAnd builds the common start of most
 * scripts. Several tests go on to act on objects left in the scene after Scene.Run, through
 * GameObject.Find, Time.timeScale, EngineLoop.Advance and GameDataManager, so their checks rely on
 * that scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelObjectTests
{
    // Runs a scene script; returns what it printed as "|"-joined lines, each print or call result
    // cut down to its value (events heard and log lines stay whole).
    static string Values(string script)
    {
        // Same shape as HudTests.Run, joined with a bare "|".
        return string.Join("|", Scene.Run(script).TrimEnd('\n').Split('\n').Select(Scene.Value));
    }

    // A player P at the origin and a trigger box T with the given components at 0,0,10.
    static string PlayerAnd(string triggerComponents)
    {
        // The components are pasted into T's add line, so several can be passed separated by
        // spaces. Every trigger built this way is a BoxCollider with isTrigger set, and tests step
        // P into it with move P 0,0,10.
        return "object P\nadd P PlayerEntity BoxCollider\nobject T pos=0,0,10\nadd T BoxCollider " + triggerComponents + "\nset T.BoxCollider.isTrigger true\n";
    }

    [Fact]
    public void GameEventTriggersPlayTheirEventsThroughTheManager()
    {
        // Event names map to prefab paths under GameEvents/. With a delay of 0.5 s, T is still
        // active at 0.3 s. By 0.6 s it has deactivated and the Intro clone is active. The tutorial
        // trigger's clone carries the name Jump. The enemy-alert trigger fires when P enters Foe's
        // detection trigger at 30,0,0. No Missing prefab exists, so the lookup logs "not found",
        // and A deactivates all the same.
        Assert.Equal("true|false|true|Jump|Game event not found: GameEvents/Missing|false", Values(PlayerAnd("GameEventTrigger") + @"
set T.GameEventTrigger.eventName ""Intro""
set T.GameEventTrigger.delay 0.5
object Ev
add Ev GameEventObject
prefab GameEvents/Intro Ev
object Tut
add Tut TutorialEvent
prefab GameEvents/TutorialEvent Tut
object U pos=0,0,20
add U BoxCollider TutorialEventTrigger
set U.BoxCollider.isTrigger true
set U.TutorialEventTrigger.tutorialName ""Jump""
object Foe pos=30,0,0
add Foe GenericEnemy BoxCollider EntityTrigger
set Foe.BoxCollider.isTrigger true
set Foe.GenericEnemy.detectionTrigger @Foe
object A
add A EnemyAlertEventTrigger
set A.EnemyAlertEventTrigger.eventName ""Missing""
set A.EnemyAlertEventTrigger.enemies [@Foe]
move P 0,0,10
run 0.3
print T.GameObject.activeSelf
run 0.3
print T.GameObject.activeSelf
print Ev(Clone).GameObject.activeSelf
move P 0,0,20
run 0.1
print Tut(Clone).TutorialEvent.tutorialName
move P 30,0,0
run 0.1
print A.GameObject.activeSelf"));
        // The delay is counted in real time, so it runs out while the game is paused.
        Scene.Run(PlayerAnd("GameEventTrigger") + "set T.GameEventTrigger.delay 0.5\nmove P 0,0,10\nrun 0.05");
        // T was entered 0.05 s into the script. With timeScale at zero, 0.6 s of engine time
        // passes in real time only, so the trigger deactivating shows that the delay is counted in
        // unscaled time.
        GameObject trigger = GameObject.Find("T");
        Time.timeScale = 0;
        EngineLoop.Advance(0.6f);
        Assert.False(trigger.activeSelf);
    }

    [Fact]
    public void EntityTriggersRaiseEnterAndExitAndTheValidatorJudges()
    {
        // The group relays the enter and exit events of its member triggers. Moving from T to T2
        // logs T's exit and then T2's enter. Deactivating P raises an exit from T2. The second
        // BoxCollider added to P does not double these events. With invokeValidationEvents set,
        // the Enemy tag both logs onValidationFailed and makes IsValidEntity return false, in that
        // order.
        Assert.Equal("G.EntityTriggerGroup.onTriggerEnter(P)|G.EntityTriggerGroup.onTriggerExit(P)|G.EntityTriggerGroup.onTriggerEnter(P)|" +
            "G.EntityTriggerGroup.onTriggerExit(P)|V.EntityValidator.onValidationFailed()|false", Values(PlayerAnd("EntityTrigger") + @"
add P BoxCollider
object T2 pos=0,0,20
add T2 BoxCollider EntityTrigger
set T2.BoxCollider.isTrigger true
object G
add G EntityTriggerGroup
set G.EntityTriggerGroup.entityTriggers [@T @T2]
object V
add V EntityValidator
set V.EntityValidator.invalidEntityTags [Enemy]
set V.EntityValidator.invokeValidationEvents true
listen G.EntityTriggerGroup.onTriggerEnter
listen G.EntityTriggerGroup.onTriggerExit
listen V.EntityValidator.onValidationFailed
move P 0,0,10
run 0.1
move P 0,0,20
run 0.1
call P.GameObject.SetActive false
set P.PlayerEntity.entityTag Enemy
call V.EntityValidator.IsValidEntity @P"));
    }

    [Fact]
    public void PlayerTriggersActivateInvokeWinAndBreak()
    {
        // Entering T activates Lamp. U deactivates within 0.3 s, yet its triggerEnterEvent still
        // fires once the 0.5 s delayInvoke has passed. The goal lists itself in activeTriggers
        // while enabled. Reaching it sets gameState to Completed and zeroes P's 1,0,0 velocity.
        // Hammer entering Crate raises BreakObjectEvent and removes the crate from Shelf.
        // Disabling the goal clears current to null.
        Assert.Equal("true|false|U.PlayerActionTrigger.triggerEnterEvent()|[1] Goal|Completed|0,0,0|Hammer.ObjectBreaker.BreakObjectEvent(Crate)|0|null",
            Values(PlayerAnd("ObjectActivationTrigger") + @"
object Lamp inactive
set T.ObjectActivationTrigger.objects [@Lamp]
object GM
add GM GameManager
object U pos=0,0,20
add U BoxCollider PlayerActionTrigger
set U.BoxCollider.isTrigger true
set U.PlayerActionTrigger.delayInvoke 0.5
listen U.PlayerActionTrigger.triggerEnterEvent
object Goal pos=0,0,30
add Goal BoxCollider LevelGoalTrigger
set Goal.BoxCollider.isTrigger true
add P EntityCharacterController
set P.PlayerEntity.characterController @P
set P.EntityCharacterController.velocity 1,0,0
object Shelf
object Crate parent=Shelf pos=0,0,40
add Crate BoxCollider BreakableObject
object Hammer
add Hammer BoxCollider ObjectBreaker
set Hammer.BoxCollider.isTrigger true
listen Hammer.ObjectBreaker.BreakObjectEvent
move P 0,0,10
run 0.05
print Lamp.GameObject.activeSelf
move P 0,0,20
run 0.3
print U.GameObject.activeSelf
run 0.3
print Goal.LevelGoalTrigger.activeTriggers
move P 0,0,30
run 0.05
print GM.GameManager.gameState
print P.EntityCharacterController.velocity
move Hammer 0,0,40
run 0.05
print Shelf.Transform.childCount
call Goal.GameObject.SetActive false
print Goal.LevelGoalTrigger.current"));
    }

    [Fact]
    public void TeleportMovesAnEntityThatIsNotSentBack()
    {
        // Six walks in, each one frame later in the cycle of frames and physics steps (25 frames apart).
        string walkIn = "move P 0,0,10\nrun 0.3\nprint P.Transform.position\nmove P 0,0,-5\nrun 0.1\nrun 0.01\n";
        // T and D point at each other. Every walk into T lands P at D's 0,0,30, and P is not sent
        // back to T. Each walk-in ends with an extra 0.01 s run, so the six arrivals fall at
        // different points in the frame and physics cycle. P takes D's 0,90,0 rotation. With
        // teleportDuration 0.4, P is still partway at 0.2 s (z 24.1319) and reaches 0,0,30 by 0.5
        // s.
        Assert.Equal(string.Concat(Enumerable.Repeat("0,0,30|", 6)) + "0,90,0|0,0,24.1319|0,0,30", Values(PlayerAnd("EntityTeleportTrigger") + @"
object D pos=0,0,30 rot=0,90,0
add D BoxCollider EntityTeleportTrigger EntityValidator
set D.BoxCollider.isTrigger true
set D.EntityTeleportTrigger.destination @T
set D.EntityTeleportTrigger.entityValidator @D
set T.EntityTeleportTrigger.destination @D
set T.EntityTeleportTrigger.entityValidator @D
" + string.Concat(Enumerable.Repeat(walkIn, 6)) + @"print P.Transform.eulerAngles
set T.EntityTeleportTrigger.teleportDuration 0.4
move P 0,0,-5
run 0.1
move P 0,0,10
run 0.2
print P.Transform.position
run 0.3
print P.Transform.position"));
    }

    [Fact]
    public void SwitchesDoorsAndSwitchablesWork()
    {
        // Switching S on raises switchOnEvent, activates Lamp and plays a one-shot clip named
        // click. After 0.4 s the door's right half has scaled to 0.5,1,1 and its light shows the
        // opened colour. P standing in the pad area for 0.5 s leaves progress at 0.4833, and after
        // 0.6 s more the pad is on. The on/off timer has started the steam, and P's hp reads 8.
        // Toggling the group switches Fan on, and killing the door keeper's only enemy opens Gate.
        Assert.Equal("S.Switch.switchOnEvent()|true|click|0.5,1,1|0,1,0,1|0.4833|true|true|8|Fan.SwitchableObject.switchOnEvent()|true", Values(@"
object Door
object L parent=Door
object R parent=Door
add R MeshRenderer
add Door SlidingDoor_WithLightIndicator
set Door.SlidingDoor_WithLightIndicator.doorLeft @L
set Door.SlidingDoor_WithLightIndicator.doorRight @R
set Door.SlidingDoor_WithLightIndicator.animateScale true
set Door.SlidingDoor_WithLightIndicator.doorRightScale_Opened 0.5,1,1
set Door.SlidingDoor_WithLightIndicator.doorLight @R
set Door.SlidingDoor_WithLightIndicator.doorLightColor_Opened 0,1,0
object Lamp inactive
object S
add S Switch
set S.Switch.door @Door
set S.Switch.objectsToActivateOnSwitchOn [@Lamp]
set S.Switch.onSound ""click""
listen S.Switch.switchOnEvent
object P pos=50,0,0
add P PlayerEntity BoxCollider
set P.PlayerEntity.defense 0
set P.PlayerEntity.damageDuration 0.5
object Area
add Area BoxCollider CollisionMessageRelay
set Area.BoxCollider.isTrigger true
object Pad
add Pad StayTriggerSwitch
set Pad.StayTriggerSwitch.triggerArea @Area
object Vent
add Vent ParticleSystem Steam
object Hot
add Hot BoxCollider DamageTrigger
set Hot.BoxCollider.isTrigger true
set Vent.Steam.activateOnStart false
set Vent.Steam.steamEffect @Vent
set Vent.Steam.damageTrigger @Hot
object Clock
add Clock SwitchableOnOffTimer
set Clock.SwitchableOnOffTimer.target @Vent
set Clock.SwitchableOnOffTimer.offDuration 0.5
object Fan
add Fan SwitchableObject
listen Fan.SwitchableObject.switchOnEvent
object Grp
add Grp SwitchableObjectGroup
set Grp.SwitchableObjectGroup.switchableObjects [@Fan]
object Gate
add Gate GenericDoor
object E
add E Enemy
object K
add K EnemyDoorKeeper
set K.EnemyDoorKeeper.door @Gate
set K.EnemyDoorKeeper.enemies [@E]
set S.Switch.isOn true
print Lamp.GameObject.activeSelf
print ""One shot audio"".AudioSource.clip
run 0.4
print R.Transform.localScale
print R.MeshRenderer.material.color
move P 0,0,0
run 0.5
print Pad.StayTriggerSwitch.progress
run 0.6
print Pad.StayTriggerSwitch.isOn
print Vent.ParticleSystem.isPlaying
print P.PlayerEntity.hp
call Grp.SwitchableObjectGroup.ToggleOnOff
call E.Enemy.Kill
print Gate.GenericDoor.isOpened"));
    }

    [Fact]
    public void BarrierPushesOthersAndTakesProjectileHits()
    {
        // The shot starts 3 units along -x, facing +x, so it reaches W. HitTargetEvent is logged
        // before the barrier's HitEntityEvent. The shot then deactivates, the barrier reads hp 8,
        // the impact effect is playing and _ImpactPower is 0.1333. Box placed inside the barrier
        // gets a velocity of 0,0,-120.
        Assert.Equal("Shot.Projectile.HitTargetEvent(W)|W.Barrier.HitEntityEvent(Shot)|false|8|true|0.1333|0,0,-120", Values(@"
object W
add W BoxCollider MeshRenderer ParticleSystem Barrier
set W.BoxCollider.isTrigger true
set W.ParticleSystem.playOnAwake false
set W.Barrier.entityTag Enemy
set W.Barrier.mainCollider @W
set W.Barrier.mainRenderer @W
set W.Barrier.impactEffect @W
listen W.Barrier.HitEntityEvent
object Shot pos=-3,0,0 rot=0,90,0
add Shot BoxCollider Projectile
set Shot.Projectile.entityTag Player
set Shot.Projectile.damage 3
listen Shot.Projectile.HitTargetEvent
object Box pos=-50,0,0
add Box Entity BoxCollider Rigidbody
run 0.25
print Shot.GameObject.activeSelf
print W.Barrier.hp
print W.ParticleSystem.isPlaying
call W.MeshRenderer.material.GetFloat ""_ImpactPower""
move Box 0,0,-0.9
run 0.02
print Box.Rigidbody.velocity"));
    }

    // The reward panel, an open item menu and a player P with an interaction handler.
    const string ChestScene = @"
object UI
add UI GameUIManager
object Panel inactive
add Panel RewardPanelController Text
set Panel.RewardPanelController.textReward @Panel
set UI.GameUIManager.itemRewardPanel @Panel
object Menu
add Menu InGameItemMenuController
object P
add P PlayerEntity BoxCollider InteractableObjectHandler
object C pos=0,0,10
add C BoxCollider TreasureChest
set C.BoxCollider.isTrigger true
set C.TreasureChest.id ""c1""
";

    [Fact]
    public void TreasureChestGivesItsRewardAndStaysCollected()
    {
        // The chest stays active while P stands in it and only deactivates on
        // OnInteractionButtonDown. Collecting shows "Small Recovery x1" on the reward panel, marks
        // the item menu list outdated and spawns the collected-effect clone. C2 shares the id c1
        // and deactivates itself within 0.05 s, so collection is remembered by id.
        Assert.Equal("true|false|Small Recovery x1|true|true|false", Values(ChestScene + @"
set C.TreasureChest.reward.itemId ""SmallRecovery""
object Fx inactive
set C.TreasureChest.collectedEffectPrefab @Fx
run 0.05
move P 0,0,10
run 0.05
print C.GameObject.activeSelf
call P.InteractableObjectHandler.OnInteractionButtonDown
print C.GameObject.activeSelf
print Panel.Text.text
print Menu.InGameItemMenuController.listItemsOutdated
print Fx(Clone).GameObject.activeSelf
object C2
add C2 TreasureChest
set C2.TreasureChest.id ""c1""
run 0.05
print C2.GameObject.activeSelf"));
    }

    [Fact]
    public void CameraShakesFollowTheirTriggers()
    {
        // The camera rests at the origin and Box at 5,0,0. The expected flags run in order: hurt
        // shake, settled after 0.3 s, shake when Sign is shown, shake when Fx is enabled, and Box
        // moved by ShakeTargetOnEnable.
        string[] lines = Values(@"
object Cam
add Cam MainCameraController
object E
add E Enemy CameraShakeOnEntityHurt
set E.Enemy.defense 0
set E.CameraShakeOnEntityHurt.entity @E
object Sign inactive
add Sign MeshRenderer CameraShakeOnVisible
object Box pos=5,0,0
object Fx inactive
add Fx CameraShakeOnEnable ShakeTargetOnEnable
set Fx.ShakeTargetOnEnable.target @Box
run 0.3
call E.Enemy.ApplyDamage 2 0,0,0 null
run 0.1
print Cam.Transform.position
run 0.3
print Cam.Transform.position
call Sign.GameObject.SetActive true
run 0.1
print Cam.Transform.position
run 0.3
call Fx.GameObject.SetActive true
run 0.1
print Cam.Transform.position
print Box.Transform.position").Split('|');
        // Shaken positions are random: only whether each is off its rest position is checked.
        Assert.Equal(new[] { true, false, true, true, true }, System.Array.ConvertAll(lines, l => l != "0,0,0" && l != "5,0,0"));
    }

    [Fact]
    public void AimLineStopsAtTheFirstSolidHitAndTheMarkerSitsOnTheGround()
    {
        // The line passes through the trigger Mist and stops at Wall's near face. For a unit
        // BoxCollider centred at z = 5 that face is at z = 4.5. With Wall gone the end point is
        // 0,0,10. Dot sits at y -0.49, just above Ground's top face at -0.5. After the 0.5 s tween
        // with a null curve, Dot's scale is 1,1,1 and Marker has deactivated.
        Assert.Equal("Wall|0,0,4.5|0,0,10|20,-0.49,0|1,1,1|false", Values(@"
object Gun
add Gun LineRenderer AimLine
set Gun.AimLine.aimLine @Gun
set Gun.AimLine.autoUpdate true
object Mist pos=0,0,2
add Mist BoxCollider
set Mist.BoxCollider.isTrigger true
object Wall pos=0,0,5
add Wall BoxCollider
object Ground pos=20,-1,0
add Ground BoxCollider
object Marker pos=20,2,0 inactive
object Dot parent=Marker
add Marker AimTargetIndicatorController
set Marker.AimTargetIndicatorController.indicator @Dot
set Marker.AimTargetIndicatorController.scaleTweenCurve null
set Marker.AimTargetIndicatorController.scaleTweenDuration 0.5
call Marker.GameObject.SetActive true
run 0.05
print Gun.AimLine.hitCollider
call Gun.LineRenderer.GetPosition 1
call Wall.GameObject.SetActive false
run 0.05
call Gun.LineRenderer.GetPosition 1
print Dot.Transform.position
run 0.5
print Dot.Transform.localScale
print Marker.GameObject.activeSelf"));
    }

    [Fact]
    public void CollisionImpactSpawnerSpawnsAtTheContactAndExpires()
    {
        // Rock moves at 10 along +x into Wall, and S spawns the effect at 4,0,0 rotated 0,0,90
        // with P as its owner entity. S deactivates after spawning. S2 has activeDuration 1, so it
        // is still active at 0.5 s and inactive at 1.1 s.
        Assert.Equal("4,0,0|0,0,90|P|false|true|false", Values(@"
object P
add P PlayerEntity
object Fx inactive
add Fx ExplosionObject
object Wall pos=5,0,0
add Wall BoxCollider
object Rock
add Rock BoxCollider Rigidbody
object S
add S CollisionImpactSpawner
set S.CollisionImpactSpawner.impactEffectPrefab @Fx
set S.CollisionImpactSpawner.impactEffectPositionOffset 0,0.5,0
call S.CollisionImpactSpawner.Initialize @P @Rock
object S2
add S2 CollisionImpactSpawner
set S2.CollisionImpactSpawner.activeDuration 1
call S2.CollisionImpactSpawner.Initialize @P @P
set Rock.Rigidbody.velocity 10,0,0
run 0.5
print Fx(Clone).Transform.position
print Fx(Clone).Transform.eulerAngles
print Fx(Clone).ExplosionObject.ownerEntity
print S.GameObject.activeSelf
print S2.GameObject.activeSelf
run 0.6
print S2.GameObject.activeSelf"));
    }

    [Fact]
    public void SmallBehavioursDoAsNamed()
    {
        // ToggleActive true starts the icon at scale 0 and grows it to 1. The trail's _clearCount
        // reads 2 after the off-and-on cycle. Bot moves at speed 4 and covers the 2 units to B in
        // 0.5 s, so it sits at 2,0,0 at 0.6 s. After its 0.5 s stay it is heading back, at 1.0667
        // by 1.2 s. Lid switches off with its parent, Tip switches off on start, and Fps is hidden
        // outside a debug build.
        Assert.Equal("0,0,0|2|1,1,1|2,0,0|false|false|false|false|1.0667,0,0", Values(@"
object Icon inactive
add Icon AlertIconController
object Trail
add Trail TrailRenderer ClearTrailOnEnable
object Box
object Lid parent=Box
add Lid DeactivateOnDisable
object Tip
add Tip DeactivateOnStart
object Fps
add Fps DebugObject
object B pos=2,0,0
add B WaypointTag
set B.WaypointTag.stayDuration.min 0.5
set B.WaypointTag.stayDuration.max 0.5
object Bot
add Bot WaypointMover SimpleWaypointTransformMover
set Bot.WaypointMover.waypoints [@Box @B]
set Bot.SimpleWaypointTransformMover.waypointMover @Bot
set Bot.SimpleWaypointTransformMover.speed 4
call Icon.AlertIconController.ToggleActive true
print Icon.Transform.localScale
call Trail.GameObject.SetActive false
call Trail.GameObject.SetActive true
print Trail.TrailRenderer._clearCount
run 0.6
print Icon.Transform.localScale
print Bot.Transform.position
call Box.GameObject.SetActive false
call Box.GameObject.SetActive true
print Lid.GameObject.activeSelf
print Tip.GameObject.activeSelf
print Fps.GameObject.activeSelf
run 0.6
print Icon.GameObject.activeSelf
print Bot.Transform.position"));
        // Nothing in the game calls the animator lookup yet: the controller is found on the parent.
        GameObject rig = new GameObject("Rig");
        // The Animator sits on a child of Bot, while the controller is added to Bot itself.
        rig.transform.SetParent(GameObject.Find("Bot").transform);
        EntityAnimatorController controller = GameObject.Find("Bot").AddComponent<EntityAnimatorController>();
        Assert.Same(controller, AnimatorStateMachineUtility.GetEntityAnimatorController<EntityAnimatorController>(rig.AddComponent<Animator>()));
        // An Animator on a root object whose hierarchy has no controller gives null.
        Assert.Null(AnimatorStateMachineUtility.GetEntityAnimatorController<EntityAnimatorController>(new GameObject("Root").AddComponent<Animator>()));
        // The debug object stays shown in a development build.
        System.Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", "1");
        try
        {
            // A fresh DebugObject is built with the flag set and still reads active after 0.1 s.
            Assert.Equal("true", Values("object Fps\nadd Fps DebugObject\nrun 0.1\nprint Fps.GameObject.activeSelf"));
        }
        finally
        {
            // Cleared in finally so later tests see a non-debug build even if the assertion fails.
            System.Environment.SetEnvironmentVariable("UNITY_DEBUG_BUILD", null);
        }
    }

    [Fact]
    public void TriggersGoalsBreakersAndBarriersFilterWhoTheyActOn()
    {
        // Only Spy is reported. Foe is ignored by its Enemy tag, and Spy's DisguiseIdentity gets
        // it past that filter. The mask -257 is every layer bit except 256 (bit 8), so Ghost on
        // layer 8 is excluded. Eye's collider is a trigger and is not reported. Rock at _level 2
        // survives Hammer, so Shelf keeps 1 child. The barrier pushes neither Mate nor Pet. The
        // goal leaves gameState at Started until withoutAli is set, and then completes it.
        Assert.Equal("T.EntityTrigger.onTriggerEnter(Spy)|Started|1|0,0,0|0,0,0|Completed", Values(PlayerAnd("EntityTrigger") + @"
set T.EntityTrigger.ignoreEntityTags [Enemy]
set T.EntityTrigger.detectableObjectsLayers -257
listen T.EntityTrigger.onTriggerEnter
object Foe pos=0,0,10
add Foe Enemy BoxCollider
set Foe.Enemy.entityTag Enemy
object Spy pos=0,0,10
add Spy Enemy BoxCollider DisguiseIdentity
set Spy.Enemy.entityTag Enemy
object Ghost pos=0,0,10 layer=8
add Ghost PlayerEntity BoxCollider
object Eye pos=0,0,10
add Eye PlayerEntity BoxCollider
set Eye.BoxCollider.isTrigger true
object GM
add GM GameManager
set P.PlayerEntity.characterId Bakar
object Goal pos=0,0,20
add Goal BoxCollider LevelGoalTrigger
set Goal.BoxCollider.isTrigger true
object Shelf
object Rock parent=Shelf pos=0,0,20
add Rock BoxCollider BreakableObject
set Rock.BreakableObject._level 2
object Hammer pos=0,0,20
add Hammer BoxCollider ObjectBreaker
set Hammer.BoxCollider.isTrigger true
object W pos=0,0,30
add W BoxCollider Barrier
set W.BoxCollider.isTrigger true
object Mate pos=0,0,29.5
add Mate Entity BoxCollider Rigidbody
object Pet pos=0,0,29.5
add Pet Cron BoxCollider Rigidbody
set Pet.Cron.entityTag Player
move P 0,0,20
run 0.05
print GM.GameManager.gameState
print Shelf.Transform.childCount
print Mate.Rigidbody.velocity
print Pet.Rigidbody.velocity
move P 0,0,0
set Goal.LevelGoalTrigger.withoutAli true
run 0.05
move P 0,0,20
run 0.05
print GM.GameManager.gameState
call Goal.GameObject.SetActive false"));
    }

    [Fact]
    public void SwitchSequenceAndSwitchEventsKeepTheirOrder()
    {
        // The switches must go on in order. Turning C on before B resets A, logging
        // ValueChangedEvent(false) before switchOffEvent, and C stays off. Going A, B, C in order
        // leaves C on.
        Assert.Equal("A.Switch.ValueChangedEvent(true)|A.Switch.ValueChangedEvent(false)|A.Switch.switchOffEvent()|false|" +
            "A.Switch.ValueChangedEvent(true)|true", Values(@"
object A
add A Switch
object B
add B Switch
object C
add C Switch
object Seq
add Seq SwitchSequenceGroup
set Seq.SwitchSequenceGroup.orderedSwitches [@A @B @C]
listen A.Switch.switchOffEvent
listen A.Switch.ValueChangedEvent
run 0.02
set A.Switch.isOn true
set C.Switch.isOn true
print C.Switch.isOn
set A.Switch.isOn true
set B.Switch.isOn true
set C.Switch.isOn true
print C.Switch.isOn"));
    }

    [Fact]
    public void AutoTurnOffWaitsForAnOpenDoorAndAStandingEntity()
    {
        // With shouldAutoTurnOffIfDoorIsOpened false, S stays on while its door is open, whereas
        // S2 turns off after 0.3 s. Closing Door lets S turn off. The pad reads off at both
        // checks.
        Assert.Equal("true|false|true|false|false", Values(@"
object Door
add Door Door
object S
add S Switch
set S.Switch.door @Door
set S.Switch.autoTurnOff true
set S.Switch.autoTurnOffTime 0.3
set S.Switch.shouldAutoTurnOffIfDoorIsOpened false
object Door2
add Door2 Door
object S2
add S2 Switch
set S2.Switch.door @Door2
set S2.Switch.autoTurnOff true
set S2.Switch.autoTurnOffTime 0.3
object P
add P PlayerEntity BoxCollider
object Area
add Area BoxCollider CollisionMessageRelay
set Area.BoxCollider.isTrigger true
object Pad
add Pad StayTriggerSwitch
set Pad.StayTriggerSwitch.triggerArea @Area
set Pad.StayTriggerSwitch.stayDuration 0.1
set Pad.StayTriggerSwitch.autoTurnOff true
set Pad.StayTriggerSwitch.autoTurnOffTime 0.3
run 0.02
set S.Switch.isOn true
set S2.Switch.isOn true
run 0.5
print S.Switch.isOn
print S2.Switch.isOn
print Pad.StayTriggerSwitch.isOn
set Door.Door.isOpened false
run 0.05
print S.Switch.isOn
move P 0,0,9
run 0.5
print Pad.StayTriggerSwitch.isOn"));
    }

    [Fact]
    public void ChestsAndVisibleShakesActOnce()
    {
        // With oneTimeOnly false, C2 sharing the id c1 stays active. Disabling and re-enabling
        // Sign's renderer leaves the camera at rest, while reactivating the object shakes it.
        string[] lines = Values(ChestScene + @"
set C.TreasureChest.oneTimeOnly false
set C.TreasureChest.reward.itemId ""Bomb""
object Cam
add Cam MainCameraController
object Sign
add Sign MeshRenderer CameraShakeOnVisible
move P 0,0,10
run 0.5
call P.InteractableObjectHandler.OnInteractionButtonDown
call C.GameObject.SetActive true
call P.InteractableObjectHandler.OnInteractionButtonDown
object C2
add C2 TreasureChest
set C2.TreasureChest.id ""c1""
set Sign.MeshRenderer.enabled false
run 0.05
set Sign.MeshRenderer.enabled true
run 0.1
print C2.GameObject.activeSelf
print Cam.Transform.position
call Sign.GameObject.SetActive false
run 0.05
call Sign.GameObject.SetActive true
run 0.1
print Cam.Transform.position").Split('|');
        // The first two lines are the C2 state and the camera position after the renderer toggle.
        Assert.Equal(new[] { "true", "0,0,0" }, lines[0..2]);
        Assert.NotEqual("0,0,0", lines[2]);
        // The chest was interacted with twice, with a reactivation between, yet only one Bomb was
        // added.
        Assert.Equal(1, GameDataManager.gameData.consumableItems["Bomb"]);
    }
}
