/*
 * Opens a door once every listed enemy is destroyed. It subscribes to each enemy's death event and
 * rechecks the whole list on every death. When selected in the editor, it draws red lines from the
 * door to each enemy.
 */
using UnityEngine;

public class EnemyDoorKeeper : MonoBehaviour
{
    public Door door;
    public Enemy[] enemies;

    private void Start()
    {
        for (int i = 0; i < enemies.Length; i++)
        {
            if (enemies[i] == null)
                continue;
            enemies[i].DeathEvent += OnEnemyDestroyed;
        }
    }

    private void OnEnemyDestroyed(Entity entity, Entity attacker)
    {
        // Stays true unless a non-null enemy is still alive, and null slots are skipped, so the
        // door opens on the death that leaves no live enemy in the list.
        bool enemyDestroyed = true;
        for (int i=0; i<enemies.Length; i++)
        {
            if (enemies[i] == null)
                continue;
            if (!enemies[i].isDestroyed)
            {
                enemyDestroyed = false;
                break;
            }
        }

        if (enemyDestroyed)
        {
            // Opening is one-way; nothing in this component closes the door again.
            door.isOpened = true;
        }
    }

    private void OnDrawGizmosSelected()
    {
        if (enemies == null)
            return;
        for (int i=0; i<enemies.Length; i++)
        {
            if (enemies[i] == null)
                continue;
            Gizmos.color = Color.red;
            Gizmos.DrawLine(this.door.transform.position, enemies[i].transform.position);
        }
    }
}
