/*
 * Tests a layer's bit in a LayerMask: layer 3 checks bit value 8.
 */
using UnityEngine;

public static class LayerHelper
{
    public static bool ContainsLayer(LayerMask layerMask, int layer)
    {
        return (layerMask.value & (1 << layer)) != 0;
    }
}
