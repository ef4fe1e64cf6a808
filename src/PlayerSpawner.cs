/*
 * Creates a player character at this transform, from the assigned prefab or else from the prefab
 * loaded for characterId. The new player is registered with PlayerCharactersManager at the given
 * order and gets an initial costume and a controller id. The instance method then hides the
 * spawner, raises PlayerSpawnedEvent and moves an optional minimap marker onto the player. The
 * static overloads let other code spawn a player without a spawner.
 */
using System;
using UnityEngine;

public class PlayerSpawner : MonoBehaviour
{
    public CharacterId characterId;
    public PlayerEntity playerPrefab;
    public int order;
    public bool applySpawnPositionOffset;
    public bool overrideInitialPlayerCostume;
    public string initialPlayerCostumeName;
    public string controllerId;
    public MinimapObject minimapObject;
    public bool spawnOnAwake = true;
    public bool recordDebutPlayer = true;

    public event Action<PlayerEntity> PlayerSpawnedEvent;

    /// <summary>
    /// Null before spawning, or after spawning if no usable prefab was found.
    /// </summary>
    public PlayerEntity playerEntity { get; private set; }

    /// <summary>
    /// All Awake calls in a loaded scene run before any Start, so other objects can find this
    /// player from their Start.
    /// </summary>
    private void Awake()
    {
        if (this.spawnOnAwake)
        {
            this.SpawnPlayer();
        }
    }

    public void SpawnPlayer()
    {
        if (this.playerPrefab != null)
        {
            this.playerEntity = SpawnPlayer(this.playerPrefab, this.transform.position, this.transform.rotation, this.order, this.applySpawnPositionOffset, this.overrideInitialPlayerCostume, this.initialPlayerCostumeName, this.recordDebutPlayer, this.controllerId);
        }
        else
        {
            this.playerEntity = SpawnPlayer(this.characterId, this.transform.position, this.transform.rotation, this.order, this.applySpawnPositionOffset, this.overrideInitialPlayerCostume, this.initialPlayerCostumeName, this.recordDebutPlayer, this.controllerId);
        }

        // The spawner is deactivated even when spawning failed.
        this.gameObject.SetActive(false);

        // Subscribers can receive null here when no player was created.
        if (this.PlayerSpawnedEvent != null)
            this.PlayerSpawnedEvent(this.playerEntity);

        // playerEntity may be null if no prefab was found; the marker is then left where it is.
        if (this.minimapObject != null && this.playerEntity != null)
        {
            var trans = this.minimapObject.transform;
            // SetParent keeps the world pose by default, so the local values are reset afterward
            // to place the marker exactly at the player's origin with unit scale.
            trans.SetParent(this.playerEntity.transform);
            trans.localPosition = Vector3.zero;
            trans.localRotation = Quaternion.identity;
            trans.localScale = Vector3.one;
        }
    }

    public static PlayerEntity SpawnPlayer(CharacterId characterId, Vector3 spawnPosition, Quaternion spawnRotation, int order, bool applySpawnPositionOffset, bool overrideInitialPlayerCostume = false, string initialPlayerCostumeName = null, bool recordDebutPlayer = true, string controllerId = null)
    {
        var prefab = PlayerInfoManager.LoadPlayerPrefab(characterId);
        if (prefab == null)
            return null;

        // A loaded prefab without a PlayerEntity gives null here, and the overload below then
        // returns null.
        var playerEntity = prefab.GetComponent<PlayerEntity>();
        return SpawnPlayer(playerEntity, spawnPosition, spawnRotation, order, applySpawnPositionOffset, overrideInitialPlayerCostume, initialPlayerCostumeName, recordDebutPlayer, controllerId);
    }

    public static PlayerEntity SpawnPlayer(PlayerEntity playerPrefab, Vector3 spawnPosition, Quaternion spawnRotation, int order, bool applySpawnPositionOffset, bool overrideInitialPlayerCostume = false, string initialPlayerCostumeName = null, bool recordDebutPlayer = true, string controllerId = null)
    {
        if (playerPrefab != null)
        {
            if (applySpawnPositionOffset)
            {
                // The offset is added in world space and is not rotated: an offset of (0,1,0) at
                // spawn (5,0,5) gives (5,1,5) whatever spawnRotation is.
                spawnPosition += playerPrefab.spawnPositionOffset;
            }
            var playerEntity = UnityEngine.Object.Instantiate<PlayerEntity>(playerPrefab, spawnPosition, spawnRotation);
            if (recordDebutPlayer)
            {
                // Records the prefab's characterId in the saved game data.
                GameDataManager.gameData.AddDebutCharacter(playerPrefab.characterId);
            }
            PlayerCharactersManager.instance.AddPlayer(playerEntity, order);
            // The costume is chosen only when the player has a costume controller; otherwise both
            // costume settings are ignored.
            if (playerEntity.playerCostumeController != null)
            {
                if (overrideInitialPlayerCostume)
                {
                    // With the override on, the given name is used as is, including the default
                    // null.
                    playerEntity.playerCostumeController.initialSelectedModelName = initialPlayerCostumeName;
                }
                else
                {
                    // Without the override, the costume comes from what the saved game data has
                    // equipped for this character.
                    var equipmentSet = GameDataManager.gameData.playerEquipments.GetCharacterEquipmentSet(playerPrefab.characterId);
                    string equippedCostumeName = equipmentSet.GetEquipment(EquipmentType.Costume);
                    playerEntity.playerCostumeController.initialSelectedModelName = equippedCostumeName;
                }
            }
            // Assigned even when null, which is the default for callers that pass no controllerId.
            playerEntity.controllerId = controllerId;
            return playerEntity;
        }
        return null;
    }
}
