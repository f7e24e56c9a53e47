using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fires one projectile per left click from the spawn point along its facing direction.
/// </summary>
public class Shoot : MonoBehaviour
{
    public float bulletSpeed = 2f; //we make this public and adjust in unity

    [SerializeField]
    private Transform bullet;//the "Transform" type allows you to drag in something and make that your prefab

    [SerializeField]
    private Transform bulletSpawnPoint;

    // Update is called once per frame
    void Update()
    {
        Shooting();
    }

    void Shooting()
    {
        // GetKeyDown fires once per press, so holding the button does not repeat shots.
        if(Input.GetKeyDown(KeyCode.Mouse0)){
            //the below lines create a spawn point for the bullet, so the launchpointspider isn't a giant launchpad
            //when using the Transform type version you don't need the GameObject.Find() in this case to find the bulletSpawnPoint
            Transform _bullet;
            // The prefab must carry a Rigidbody, or the velocity line below throws.
            _bullet = Instantiate(bullet, bulletSpawnPoint.position, bulletSpawnPoint.rotation);

            Vector3 direction = bulletSpawnPoint.forward;
            // Speed is set once at spawn; with bulletSpeed 2 the shot starts at 2 units per
            // second.
            _bullet.GetComponent<Rigidbody>().velocity= direction * bulletSpeed;

            // Have one game object "Bullet" which the others will clone and some kind of destroyer game object to remove the bullets
        }
    }
}
