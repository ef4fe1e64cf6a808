/*
 * Lays out a gate from one width: the side panels sit half the width either side of the local
 * origin and the center panel stretches to it, so width 10 puts them at x = -5 and 5 with a center
 * x scale of 10.
 */
using UnityEngine;

public class ArchGate : MonoBehaviour
{
    public Transform panelLeft;
    public Transform panelRight;
    public Transform panelCenter;

    [Range(1, 100)]
    public float width = 1f;

    private void OnWidthChanged()
    {
        if (this.panelLeft != null)
        {
            this.panelLeft.localPosition = new Vector3(-this.width / 2, 0, 0);
        }
        if (this.panelRight != null)
        {
            this.panelRight.localPosition = new Vector3(this.width / 2, 0, 0);
        }
        if (this.panelCenter != null)
        {
            // Vector3 is a value type, so the scale is copied, edited and assigned back, changing
            // only x and keeping y and z.
            var scale = this.panelCenter.localScale;
            scale.x = this.width;
            this.panelCenter.localScale = scale;
        }
    }
}
