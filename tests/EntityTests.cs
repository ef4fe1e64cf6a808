/*
 * Exercises the entity components through Scene.Run scripts that build objects, set fields, call
 * methods, advance time and print values, then compares the printed lines, in order, with expected
 * strings. Some tests carry on after the script and reach the same scene through GameObject.Find,
 * stepping time with EngineLoop.Advance. Shared fragments (Game, Effects) are put in front of a
 * test's own script so the game manager, the player manager and the registered status effect
 * prefabs exist before its objects do.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EntityTests
{
    // Values printed by a script, in order.
    static string[] Values(string output)
    {
        // Output is split on newlines with empty entries dropped, so a trailing newline adds no
        // value. Each remaining line goes through Scene.Value, and the array keeps the order of
        // the print commands.
        return output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(Scene.Value).ToArray();
    }

    /// <summary>
    /// Game manager and player manager objects, put first by tests that call
    /// PlayerCharactersManager.AddPlayer or read GameManager fields.
    /// </summary>
    const string Game = @"
        object Game
        add Game GameManager
        object Players
        add Players PlayerCharactersManager
    ";

    [Fact]
    public void HurtAndDeathRaiseEventsSpawnEffectsAndKnockBack()
    {
        // The hit goes to Part, an EntitySubstitute whose originalEntity is Target, so every
        // expected result shows on Target. Its hp reads 6, the hurt listener starts Sound, and the
        // hurt effect clone appears at the hit point 1,2,0. The flasher tints Body with flashColor
        // at full alpha (1,0,0,1). The run 0.3 before the hit matches the other tests, where a hit
        // sent before such a wait is expected to do nothing.
        string output = Scene.Run(@"
            object HurtFx inactive
            object DeathFx inactive
            object Body
            add Body MeshRenderer
            object Sound
            add Sound AudioSource
            object Sparks
            add Sparks ParticleSystem
            object Target pos=1,0,0
            add Target ExplosibleEntity Rigidbody ObjectFlasher
            set Target.ExplosibleEntity.hurtEffectPrefab @HurtFx
            set Target.ExplosibleEntity.destructionEffectPrefab @DeathFx
            set Target.ExplosibleEntity.destructionMethod Deactivate
            set Target.ExplosibleEntity.objectFlasher @Target
            set Target.ObjectFlasher.renderers [@Body]
            set Target.ObjectFlasher.flashColor 1,0,0
            object Part
            add Part EntitySubstitute
            set Part.EntitySubstitute.originalEntity @Target
            call Target.ExplosibleEntity.OnEntityHurt.AddListener @Sound.AudioSource.Play
            call Target.ExplosibleEntity.OnEntityDeath.AddListener @Sparks.ParticleSystem.Play
            run 0.3
            call Part.EntitySubstitute.ApplyDamage 5 1,2,0 null false 0.2 Heavy 0.1,0,0 Impulse
            print Target.ExplosibleEntity.hp
            print Sound.AudioSource.isPlaying
            print HurtFx(Clone).Transform.position
            print Body.MeshRenderer.material.color
            run 0.02
            print Target.Rigidbody.velocity
            call Target.ExplosibleEntity.Explode
            print Target.GameObject.activeSelf
            print Sparks.ParticleSystem.isPlaying
            print DeathFx(Clone).Transform.position");
        // Velocity is read only after run 0.02, once a frame has passed since the hit. Explode
        // with destructionMethod Deactivate leaves Target inactive but still findable, starts
        // Sparks through the death listener and places the death effect clone at 1.12,0,0.
        Assert.Equal(new[] { "6", "true", "1,2,0", "1,0,0,1", "6,0,0", "false", "true", "1.12,0,0" }, Values(output));
    }

    [Fact]
    public void DamageIsFilteredByDefenceTheDamageWindowAndInvulnerableLayers()
    {
        // The first 5 hit is expected to be cut by defence 2, and the second, sent at the same
        // instant, to do nothing, so hp reads 7. After another 0.3 s, a hit of 2, equal to the
        // defence, leaves isHurt false. The same 2 sent with the trailing true flag lands in full
        // and takes hp from 7 to 5.
        string output = Scene.Run(@"
            object Foe layer=8
            add Foe Entity
            object A
            add A Entity
            set A.Entity.defense 2
            run 0.3
            call A.Entity.ApplyDamage 5 0,0,0 null
            call A.Entity.ApplyDamage 5 0,0,0 null
            print A.Entity.hp
            run 0.3
            call A.Entity.ApplyDamage 2 0,0,0 null
            print A.Entity.isHurt
            call A.Entity.ApplyDamage 2 0,0,0 null true
            print A.Entity.hp
            set A.Entity.invulnerable true
            set A.Entity.invulnerableObjectLayers 256
            run 0.3
            call A.Entity.ApplyDamage 5 0,0,0 @Foe
            print A.Entity.hp
            call A.Entity.ApplyDamage 5 0,0,0 null
            print A.Entity.hp
            set A.Entity.invulnerableObjectLayers -1
            run 0.3
            call A.Entity.ApplyDamage 5 0,0,0 null
            print A.Entity.hp
            set A.Entity.invulnerable false
            set A.Entity.infiniteHp true
            call A.Entity.ApplyDamage 50 0,0,0 null
            print A.Entity.hp
            set A.Entity.oneHitDeath true
            call A.Entity.ApplyDamage 1 0,0,0 null
            print A.Entity.isDestroyed
            object B
            add B Entity
            listen B.Entity.DeathEvent
            call B.Entity.ApplyDamage 50 0,0,0 @Foe");
        // Mask 256 is bit 8, Foe's layer, so the invulnerable A ignores Foe's hit but not the
        // attacker-less one that follows at once: 5 minus defence 2 takes hp from 5 to 2. With
        // mask -1, every layer, the attacker-less hit is blocked too. infiniteHp keeps hp at 2
        // under a 50 hit, and oneHitDeath lets a hit of 1 destroy A. B's DeathEvent carries B
        // itself and the attacker Foe.
        Assert.Equal(new[] { "7", "false", "5", "5", "2", "2", "2", "true", "B.Entity.DeathEvent(B, Foe)" }, Values(output));
    }

    [Fact]
    public void ControllableEntityFollowsTheGameStateAndControlRules()
    {
        // Hero is a PlayerEntity registered with the player manager, while Buddy is a
        // ControllableEntity that is never registered. The first hit, sent before any wait, is
        // expected to leave hp at 10. Right after the heavy hit with force 2,0,0, Hero's action
        // controller and movement are both off. 0.3 s later Hero's action controller is back on,
        // Buddy's stays off, and Hero has been pushed to x 0.3165.
        string output = Scene.Run(Game + @"
            object Hero
            add Hero PlayerEntity EntityCharacterController EntityActionController
            set Hero.PlayerEntity.characterController @Hero
            set Hero.PlayerEntity.actionController @Hero
            object Buddy
            add Buddy ControllableEntity EntityActionController
            set Buddy.ControllableEntity.actionController @Buddy
            call Players.PlayerCharactersManager.AddPlayer @Hero 0
            call Hero.PlayerEntity.ApplyDamage 5 0,0,0 null
            print Hero.PlayerEntity.hp
            run 0.3
            call Hero.PlayerEntity.ApplyDamage 5 0,0,0 null false 0.2 Heavy 2,0,0 Force
            call Buddy.ControllableEntity.ApplyDamage 5 0,0,0 null
            print Hero.EntityActionController.enabled
            print Hero.EntityCharacterController.canMove
            run 0.3
            print Hero.EntityActionController.enabled
            print Buddy.EntityActionController.enabled
            print Hero.Transform.position
            call Hero.PlayerEntity.ApplyDamage 20 0,0,0 null
            print Game.GameManager.playerDamageTotal
            print Hero.GameObject.activeSelf
            print Game.GameManager.gameState");
        // The 20 hit is expected to raise GameManager.playerDamageTotal to 14, deactivate Hero and
        // leave the game state at GameOver.
        Assert.Equal(new[] { "10", "false", "false", "true", "false", "0.3165,0,0", "14", "false", "GameOver" }, Values(output));
    }

    [Fact]
    public void EnergyRefillsByUnscaledTimeFasterInsideEnergyRecovery()
    {
        // Energy starts at 10. Set to 0 and refilled for one second at energyRefillRate 2, it
        // reaches 2. Standing in the Station trigger raises the rate to 8, and leaving puts it
        // back to 2. The run 0.1 after each move lets the trigger callbacks fire. The script ends
        // by emptying energy for the checks that follow it.
        string output = Scene.Run(@"
            object Hero
            add Hero PlayerEntity BoxCollider
            set Hero.PlayerEntity.energyRefillRate 2
            object Station pos=10,0,0
            add Station EnergyRecovery BoxCollider
            set Station.BoxCollider.isTrigger true
            print Hero.PlayerEntity.energy
            set Hero.PlayerEntity.energy 0
            run 1
            print Hero.PlayerEntity.energy
            move Hero 10,0,0
            run 0.1
            print Hero.PlayerEntity.energyRefillRate
            move Hero 0,0,0
            run 0.1
            print Hero.PlayerEntity.energyRefillRate
            set Hero.PlayerEntity.energy 0");
        Assert.Equal(new[] { "10", "2", "8", "2" }, Values(output));
        // With Time.timeScale at 0.5, one second of EngineLoop.Advance still refills 2 (rate 2
        // times 1 s) where scaled time would give 1, so the refill runs on unscaled time.
        // timeScale is set back to 1 before the next step.
        PlayerEntity hero = GameObject.Find("Hero").GetComponent<PlayerEntity>();
        Time.timeScale = 0.5f;
        EngineLoop.Advance(1);
        Assert.Equal(2, hero.energy, 3);
        Time.timeScale = 1;
        // With hp at 0, another second adds nothing, so energy stays at 2.
        hero.hp = 0;
        EngineLoop.Advance(1);
        Assert.Equal(2, hero.energy, 3);
    }

    /// <summary>
    /// Registers StunFx and ParalyzeFx as prefabs under StatusEffects paths. Then it builds a
    /// registered Hero at 3,0,0 whose StatusEffectController it owns, with a top offset of 0,2,0,
    /// and waits 0.3 s.
    /// </summary>
    const string Effects = Game + @"
        object StunFx
        add StunFx StatusEffect_Stun
        set StunFx.StatusEffect_Stun.positionAnchor Top
        prefab StatusEffects/StatusEffect_Stun_Medium StunFx
        object ParalyzeFx
        add ParalyzeFx StatusEffect_Paralyze
        set ParalyzeFx.StatusEffect_Paralyze.removeOnHurt true
        prefab StatusEffects/StatusEffect_Paralyze ParalyzeFx
        object Hero pos=3,0,0
        add Hero PlayerEntity EntityActionController StatusEffectController
        set Hero.PlayerEntity.actionController @Hero
        set Hero.PlayerEntity.statusEffectController @Hero
        set Hero.StatusEffectController.owner @Hero
        set Hero.StatusEffectController.positionOffsetTop 0,2,0
        call Players.PlayerCharactersManager.AddPlayer @Hero 0
        run 0.3
    ";

    [Fact]
    public void StatusAilmentsImmobilizeUntilTheyEndOrAHurtOrDeathRemovesThem()
    {
        // Stun uses the Top anchor, so its clone sits at Hero's position plus positionOffsetTop:
        // 3,0,0 + 0,2,0 = 3,2,0. Stun immobilizes Hero and turns its action controller off. After
        // 1.1 s the 1 s stun has ended, the list is empty and control is back. Paralyze has
        // removeOnHurt, so a hit of 2 clears it, and Kill clears a 5 s stun.
        string output = Scene.Run(Effects + @"
            call Hero.StatusEffectController.AddStatusAilment Stun 1
            print StunFx(Clone).Transform.position
            print Hero.PlayerEntity.isImmobilize
            print Hero.EntityActionController.enabled
            run 1.1
            print Hero.StatusEffectController.effects
            print Hero.EntityActionController.enabled
            call Hero.StatusEffectController.AddStatusAilment Paralyze 5
            call Hero.PlayerEntity.ApplyDamage 2 0,0,0 null
            print Hero.StatusEffectController.effects
            call Hero.StatusEffectController.AddStatusAilment Stun 5
            call Hero.PlayerEntity.Kill
            print Hero.StatusEffectController.effects");
        Assert.Equal(new[] { "3,2,0", "true", "false", "[0]", "true", "[0]", "[0]" }, Values(output));
    }

    [Fact]
    public void AddingAPresentEffectReactivatesItAndImmunityRefusesIt()
    {
        // Re-adding Stun 0.6 s into a 1 s stun leaves a single entry. Hero is still immobilized
        // 1.2 s after the first add, past its original end, and free 1.1 s after the re-add, so
        // the re-add restarts the effect. With Stun on the immunity list, only Paralyze gets
        // added.
        string output = Scene.Run(Effects + @"
            call Hero.StatusEffectController.AddStatusAilment Stun 1
            run 0.6
            call Hero.StatusEffectController.AddStatusAilment Stun
            print Hero.StatusEffectController.effects
            run 0.6
            print Hero.PlayerEntity.isImmobilize
            run 0.5
            print Hero.PlayerEntity.isImmobilize
            set Hero.StatusEffectController.statusAilmentImmunityList [Stun]
            call Hero.StatusEffectController.AddStatusAilment Stun 1
            call Hero.StatusEffectController.AddStatusAilment Paralyze 1
            print Hero.StatusEffectController.effects");
        Assert.Equal(new[] { "[1] StunFx(Clone)", "true", "false", "[1] ParalyzeFx(Clone)" }, Values(output));
    }

    [Fact]
    public void PowerBoostsSetTheOwnersMultiplierAndRestoreItWhenRemoved()
    {
        // The DefenseBoost is registered as the Medium variant. defenseMultiplier starts at 1.5,
        // so its later restore can be told apart from a default of 1.
        Scene.Run(@"
            object Flash inactive
            object Boost
            add Boost StatusEffect_AttackBoost
            set Boost.StatusEffect_AttackBoost.activationEffectPrefab @Flash
            prefab StatusEffects/StatusEffect_AttackBoost Boost
            object Shield
            add Shield StatusEffect_DefenseBoost
            prefab StatusEffects/StatusEffect_DefenseBoost_Medium Shield
            object Hero
            add Hero Entity StatusEffectController
            set Hero.Entity.statusEffectController @Hero
            set Hero.StatusEffectController.owner @Hero
            set Hero.Entity.defenseMultiplier 1.5
            run 0.1");
        Entity hero = GameObject.Find("Hero").GetComponent<Entity>();
        StatusEffectController effects = hero.statusEffectController;
        // Add takes the duration in seconds. The attack boost sets attackMultiplier to 2 and
        // spawns a clone of its activation effect Flash, and the defence boost brings finalDefense
        // to 2.
        effects.Add<StatusEffect_AttackBoost>(1f);
        effects.Add<StatusEffect_DefenseBoost>(2f);
        Assert.Equal(2f, hero.attackMultiplier);
        Assert.Equal(2, hero.finalDefense);
        Assert.NotNull(GameObject.Find("Flash(Clone)"));
        // At 1.1 s the 1 s attack boost is gone and attackMultiplier is back to 1, while the 2 s
        // defence boost still holds defenseMultiplier at 2. At 2.1 s that boost is gone too and
        // the earlier 1.5 returns, not a default.
        EngineLoop.Advance(1.1f);
        Assert.Equal(1f, hero.attackMultiplier);
        Assert.Equal(2f, hero.defenseMultiplier);
        EngineLoop.Advance(1f);
        Assert.Equal(1.5f, hero.defenseMultiplier);
    }

    [Fact]
    public void RespawnAtTheStartPoseAndRevivalAtItsPointsSpacedApart()
    {
        // Reviver watches A and B with one revival point, a 1 s delay and at least 2 s between
        // revivals. Respawn(1, 3, false) is expected to move Hero back to its starting pose 1,0,0
        // at once, even after it was moved to 9,0,0.
        string output = Scene.Run(Game + @"
            object SpawnFx inactive
            object Hero pos=1,0,0
            add Hero PlayerEntity
            set Hero.PlayerEntity.spawnEffectPrefab @SpawnFx
            object Spot pos=0,0,5
            object A
            add A Enemy
            object B
            add B Enemy
            object Reviver
            add Reviver EntityRevivalPoint
            set Reviver.EntityRevivalPoint.entities [@A @B]
            set Reviver.EntityRevivalPoint.revivalPoints [@Spot]
            set Reviver.EntityRevivalPoint.revivalDelay 1
            set Reviver.EntityRevivalPoint.minRevivalInterval 2
            run 3
            move Hero 9,0,0
            call Hero.PlayerEntity.Respawn 1 3 false
            print Hero.Transform.position
            call A.Enemy.Kill
            call B.Enemy.Kill
            run 1.1
            print Hero.PlayerEntity.hp
            print SpawnFx(Clone).Transform.position
            print A.Transform.position
            print A.Enemy.hp
            print B.GameObject.activeSelf
            run 2
            print B.GameObject.activeSelf");
        // After 1.1 s, Hero has hp 7 and its spawn effect sits at the start pose. A is revived at
        // Spot 0,0,5 with hp 10, while B stays inactive under the 2 s interval and is active again
        // 2 s later.
        Assert.Equal(new[] { "1,0,0", "7", "1,0,0", "0,0,5", "10", "false", "true" }, Values(output));
    }

    [Fact]
    public void RespawnGoesToTheLastCheckpointOverTheStartPose()
    {
        // Checkpoint1's spawnPoint is a child at local 0,0,2 turned 180 degrees, so its world pose
        // is 10,0,2 with yaw 180. The run 0.1 after moving Hero onto the trigger lets the
        // checkpoint be recorded before Hero is moved away to 30,0,0.
        Scene.Run(Game + @"
            object Hero pos=1,0,0
            add Hero PlayerEntity BoxCollider
            object Checkpoint1 pos=10,0,0
            add Checkpoint1 Checkpoint BoxCollider
            set Checkpoint1.BoxCollider.isTrigger true
            object Point parent=Checkpoint1 pos=0,0,2 rot=0,180,0
            set Checkpoint1.Checkpoint.spawnPoint @Point
            run 0.1
            move Hero 10,0,0
            run 0.1
            move Hero 30,0,0");
        // A dead player is respawned by another object, as its own coroutines stop with it.
        PlayerEntity hero = GameObject.Find("Hero").GetComponent<PlayerEntity>();
        hero.Kill();
        GameManager.instance.StartCoroutine(hero.Respawn(0.5f, 0, true));
        // The pose is checked straight after the coroutine starts. Hero is already at the
        // checkpoint pose, not its start at 1,0,0, and still inactive. After 0.6 s, past the 0.5 s
        // delay, it is active again with hp 10.
        Assert.Equal("10,0,2 180", $"{hero.transform.position.x},{hero.transform.position.y},{hero.transform.position.z} {hero.transform.eulerAngles.y}");
        Assert.False(hero.gameObject.activeSelf);
        EngineLoop.Advance(0.6f);
        Assert.True(hero.gameObject.activeSelf);
        Assert.Equal(10, hero.hp);
    }

    [Fact]
    public void SpawnerSpawnsRegistersAndDressesThePlayerThenDeactivates()
    {
        // A spawns on awake from characterId Ali, using the prefab registered at
        // Players/Prefabs/PlayerAli. It has order 2, and the prefab's offset 0,1,0 is added to A's
        // position 0,0,4. It also gets the Ali_Red costume override, controller id pad1 and the
        // minimap marker. B does not spawn on awake; it uses PlayerBakar directly with order 1 and
        // is spawned by hand after Twin's CopyStats is hooked to its spawn event.
        string output = Scene.Run(@"
            object PlayerAli
            add PlayerAli PlayerEntity PlayerCostumeController
            set PlayerAli.PlayerEntity.characterId Ali
            set PlayerAli.PlayerEntity._spawnPositionOffset 0,1,0
            set PlayerAli.PlayerEntity.playerCostumeController @PlayerAli
            prefab Players/Prefabs/PlayerAli PlayerAli
            object PlayerBakar
            add PlayerBakar PlayerEntity
            set PlayerBakar.PlayerEntity.characterId Bakar
            set PlayerBakar.PlayerEntity.hpMax 30
            object Players
            add Players PlayerCharactersManager
            object Marker
            add Marker MinimapObject
            object Twin
            add Twin Entity
            object A pos=0,0,4
            add A PlayerSpawner
            set A.PlayerSpawner.characterId Ali
            set A.PlayerSpawner.order 2
            set A.PlayerSpawner.applySpawnPositionOffset true
            set A.PlayerSpawner.overrideInitialPlayerCostume true
            set A.PlayerSpawner.initialPlayerCostumeName ""Ali_Red""
            set A.PlayerSpawner.controllerId ""pad1""
            set A.PlayerSpawner.minimapObject @Marker
            object B pos=5,0,0
            add B PlayerSpawner
            set B.PlayerSpawner.spawnOnAwake false
            set B.PlayerSpawner.playerPrefab @PlayerBakar
            set B.PlayerSpawner.order 1
            call B.PlayerSpawner.add_PlayerSpawnedEvent @Twin.Entity.CopyStats
            call B.PlayerSpawner.SpawnPlayer
            print A.GameObject.activeSelf
            print PlayerAli(Clone).Transform.position
            print PlayerAli(Clone).PlayerEntity.controllerId
            print PlayerAli(Clone).PlayerCostumeController.initialSelectedModelName
            print Marker.Transform.parent
            print Twin.Entity.hpMax
            print Players.PlayerCharactersManager._players
            print Players.PlayerCharactersManager.selectedPlayer");
        // The expected output: A is inactive after spawning, and the Ali clone sits at 0,1,4. The
        // marker is parented under the Ali clone. CopyStats gives Twin the Bakar clone's hpMax of
        // 30. The manager lists players by order (1 Bakar, 2 Ali) and selects the Bakar clone.
        Assert.Equal(new[] { "false", "0,1,4", "pad1", "Ali_Red", "PlayerAli(Clone)", "30", "[2] 1: PlayerBakar(Clone), 2: PlayerAli(Clone)", "PlayerBakar(Clone)" }, Values(output));
        // Both characters are recorded as debuted, Ali first. The static SpawnPlayer, called with
        // override false, takes the costume saved in the game data's equipment set, Ali_Blue.
        Assert.Equal(new[] { CharacterId.Ali, CharacterId.Bakar }, GameDataManager.gameData.debutCharacters);
        GameDataManager.gameData.playerEquipments.GetCharacterEquipmentSet(CharacterId.Ali).equipments[EquipmentType.Costume] = "Ali_Blue";
        PlayerEntity ali = PlayerSpawner.SpawnPlayer(CharacterId.Ali, Vector3.zero, Quaternion.identity, 3, false);
        Assert.Equal("Ali_Blue", ali.playerCostumeController.initialSelectedModelName);
    }
}
