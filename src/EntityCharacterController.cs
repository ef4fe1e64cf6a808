using UnityEngine;

/// <summary>
/// Moves its transform each frame by its velocity, scaled by speedMultiplier, while canMove, and
/// by the velocity that forces gave it, which always applies and wears off by forceDrag per second.
/// </summary>
public class EntityCharacterController : MonoBehaviour
{
    public bool canMove = true;
    public bool canRotate = true;
    public float forceDrag = 5f;

    public bool isGrounded { get; set; }

    public Vector3 velocity { get; set; }

    public float speedMultiplier { get; set; } = 1f;

    private Vector3 _forceVelocity;

    private void Update()
    {
        Vector3 motion = _forceVelocity;
        if (canMove)
        {
            motion += velocity * speedMultiplier;
        }

        transform.position += motion * Time.deltaTime;

        _forceVelocity *= Mathf.Max(0f, 1f - forceDrag * Time.deltaTime);
    }

    /// <summary>
    /// A force is a change of velocity, given at once; Entity scales the forces it gives a
    /// rigidbody so that the same values push alike.
    /// </summary>
    public void AddForce(Vector3 force)
    {
        _forceVelocity += force;
    }

    public void CancelForce()
    {
        _forceVelocity = Vector3.zero;
    }

    public void Stop()
    {
        velocity = Vector3.zero;
        _forceVelocity = Vector3.zero;
    }

    public void MoveTo(Vector3 position)
    {
        transform.position = position;
    }
}
