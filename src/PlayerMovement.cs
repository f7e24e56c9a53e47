using UnityEngine;

/// <summary>
/// Drives the Rigidbody from keyboard input relative to where the camera faces, and turns the body
/// with the mouse.
/// </summary>
public class PlayerMovement : MonoBehaviour
{
    private Rigidbody rb;
    public float speed = 5f;
    public Vector2 turn;

    [SerializeField] 
    private Transform cam;
    public float xRotation;
    public float yRotation;
    public float sensX;
    public float sensY;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;

    }

    // Update is called once per frame
    void Update()
    {
        
        // Both lookups run every frame; they throw if no Rigidbody or child Camera exists.
        rb = GetComponent<Rigidbody>(); //set a Rigidbody component to a variable called rb
        cam = GetComponentInChildren<Camera>().transform;
        // Keep the current vertical speed so gravity and falling are not overwritten below.
        float velocity_y = rb.velocity.y;
        float strafe = Input.GetAxis("Horizontal");//left and right
        float vertical = Input.GetAxis("Vertical");//forward and back


        Vector3 camForward = cam.forward;
        Vector3 camRight = cam.right;
        // Flattening stops looking up or down from pushing the player into the air or ground;
        // diagonal input can then exceed speed.
        camForward.y = 0;
        camRight.y = 0;
        camForward = camForward.normalized; // full speed at any pitch

        Vector3 relForwardMovement = vertical * camForward;
        Vector3 relRightMovement = strafe * camRight;

        Vector3 movement = relForwardMovement + relRightMovement;

        //base the y direction off of the current velocity to only move on the x and z plane
        rb.velocity = new Vector3(movement.x * speed, velocity_y, movement.z * speed);


        Rotation();
    }

    void Rotation(){
        // Raw mouse deltas scaled by frame time and sensitivity; sensX and sensY default to zero,
        // so set them or nothing turns.
        float mouseX = Input.GetAxisRaw("Mouse X")*Time.deltaTime*sensX;
        float mouseY = Input.GetAxisRaw("Mouse Y")*Time.deltaTime*sensY;

        yRotation += mouseX;
        xRotation -= mouseY;
        
        // Limits looking up or down to 75 degrees either way so the view cannot flip over.
        xRotation = Mathf.Clamp(xRotation, -75f, 75f);


        // Pitch and yaw are applied to the whole body, so the camera follows as a child.
        transform.rotation = Quaternion.Euler(xRotation, yRotation, 0);

    }
}
