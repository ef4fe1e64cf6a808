/*
 * Plays the inherited game event as soon as any listed enemy reports detecting a target.
 */
using UnityEngine;

public class EnemyAlertEventTrigger : GameEventTrigger
{
    public GenericEnemy[] enemies;

    private void Start()
    {
        for (int i = 0; i < enemies.Length; i++)
        {
            enemies[i].TargetDetectedEvent += OnEnemyAlert;
        }
    }

    private void OnEnemyAlert(Enemy enemy)
    {
        TriggerEvent();
    }
}
