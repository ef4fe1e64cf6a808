/*
 * When a player enters, sets every listed object active or inactive according to active, then by
 * default deactivates itself so it fires only once. In the editor it draws a line from each target
 * to this trigger.
 */
using UnityEngine;

public class ObjectActivationTrigger : MonoBehaviour
{
    public GameObject[] objects;
    public bool deactivateOnTriggered = true;
    public bool active = true;

    protected virtual void OnTriggerEnter(Collider otherCollider)
    {
        var playerEntity = otherCollider.GetComponent<PlayerEntity>();
        if (playerEntity != null)
        {
            for (int i=0; i<this.objects.Length; i++)
            {
                // Empty slots are skipped in both the trigger and the gizmo loop, so the array may
                // contain unassigned entries.
                if (this.objects[i] == null)
                    continue;

                this.objects[i].SetActive(this.active);
            }
            if (this.deactivateOnTriggered)
            {
                this.gameObject.SetActive(false);
            }
        }
    }

    private void OnDrawGizmos()
    {
        if (this.objects != null && this.objects.Length > 0)
        {
            for (int i=0; i<this.objects.Length; i++)
            {
                if (this.objects[i] == null)
                    continue;
                Debug.DrawLine(this.objects[i].transform.position, this.transform.position);
            }
        }
    }
}
