/*
 * Wraps a single float that is set at construction and can be changed afterwards.
 */
using UnityEngine;

public class RMExampleData
{
    // Current value
    public float value { get; set; }

    public RMExampleData(float value)
    {
        this.value = value;
    }
}
