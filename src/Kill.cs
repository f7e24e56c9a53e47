/*
 * Destroys its own game object when it collides with a Ground- or Target-tagged collider.
 */
using UnityEngine;
using UnityEngine.UI;

public class Kill : MonoBehaviour
{
    private void OnCollisionEnter(Collision collision)
    {
        if (collision != null && collision.collider.CompareTag("Ground"))
        {
            // Destroy is deferred, so the Target check below still runs.
            Destroy(this.gameObject);
        }

        if (collision != null && collision.collider.CompareTag("Target"))
        {
            Destroy(this.gameObject);
        }

    }
}
