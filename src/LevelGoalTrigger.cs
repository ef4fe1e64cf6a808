/*
 * Wins the level when the right player enters: only the Ali character, or any player when
 * withoutAli is set. Enabled triggers that are not hidden register in a static list. The most
 * recently enabled trigger becomes current, and disabling a trigger removes it from both.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelGoalTrigger : MonoBehaviour
{
    public bool withoutAli;
    public bool deactivateOnTriggerEnter;
    public bool hidden;
    public bool winGameOnTriggerEnter = true;
    /// <summary>
    /// Static, so the list is shared by every LevelGoalTrigger and lives beyond any single
    /// instance.
    /// </summary>
    private static List<LevelGoalTrigger> _activeTriggers = new List<LevelGoalTrigger>();

    public static LevelGoalTrigger current { get; private set; }
    public static List<LevelGoalTrigger> activeTriggers
    {
        get
        {
            return _activeTriggers;
        }
        private set
        {
            _activeTriggers = value;
        }
    }

    private void OnEnable()
    {
        current = this;
        // The Contains check keeps an instance from being listed twice across repeated enable
        // cycles.
        if (!this.hidden && !activeTriggers.Contains(this))
        {
            activeTriggers.Add(this);
        }
    }

    private void OnDisable()
    {
        // current is cleared only if it still points here, so a trigger enabled later keeps its
        // place.
        if (this == current)
        {
            current = null;
        }
        activeTriggers.Remove(this);
    }

    private void OnTriggerEnter(Collider otherCollider)
    {
        if (this.winGameOnTriggerEnter)
        {
            var playerEntity = otherCollider.GetComponent<PlayerEntity>();
            // The controller is stopped before WinGame is called so the player stops moving as the
            // level ends.
            if (playerEntity != null && (this.withoutAli || playerEntity.characterId == CharacterId.Ali))
            {
                if (playerEntity.characterController != null)
                {
                    playerEntity.characterController.Stop();
                }
                GameManager.instance.WinGame(true);
            }
        }
        // This runs for any collider that enters, including ones that are not players.
        if (this.deactivateOnTriggerEnter)
        {
            this.gameObject.SetActive(false);
        }
    }
}
