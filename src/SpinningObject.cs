/*
 * Rotates the object every frame about its own axes, each at its own rate from axisSpeed, scaled
 * by the smoothed frame time.
 */
using System;
using UnityEngine;


[System.Serializable]
public class SpinningObject : MonoBehaviour
{
    /// <summary>
    /// Rates in degrees per second: entries 0, 1 and 2 drive the left, up and forward axes, so
    /// Update needs at least three entries.
    /// </summary>
    public float[] axisSpeed;

    public void Update()
    {
        if (axisSpeed[0] != 0)
            transform.Rotate(Vector3.left * Time.smoothDeltaTime * axisSpeed[0]);
        if (axisSpeed[1] != 0)
            transform.Rotate(Vector3.up * Time.smoothDeltaTime * axisSpeed[1]);
        if (axisSpeed[2] != 0)
            transform.Rotate(Vector3.forward * Time.smoothDeltaTime * axisSpeed[2]);
    }
}
