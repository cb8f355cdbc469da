/*
 * Moves the object in fixed steps while keys are held: W/S along Z, A/D along X, and W/S with Left
 * Shift along Y. One timer, spaced by timeTillNextTime, gates every step. The moveX/Y/Z fields,
 * not the transform, carry the running coordinates, and Main copies the current position into
 * them.
 */
using UnityEngine;

[System.Serializable]
public class KeyboardMover : MonoBehaviour
{
    public float moveZ;
    public float moveY;
    
    public float moveX;
    
    /// <summary>
    /// Time after which the next step may happen; all six keys share it.
    /// </summary>
    public float nextTime;
    
    public float timeTillNextTime = .1f;
    /// <summary>
    /// With the defaults, 0.1 units per 0.1 s caps the speed at 1 unit per second.
    /// </summary>
    public float moveSpeed = .1f;
    
    public void Update()
    {

        // Every branch checks the shared timer and then pushes it forward. Only the first
        // qualifying key in this order moves per interval, so holding W and D moves along Z only.
        if (Input.GetKey(KeyCode.W) && Time.time > nextTime && !(Input.GetKey(KeyCode.LeftShift)))
        {
            nextTime = Time.time + timeTillNextTime;
            moveZ += moveSpeed;
            // Position is rebuilt from moveZ rather than added to, so the fields must start equal
            // to the transform's coordinates.
            transform.position = new Vector3(transform.position.x, transform.position.y, moveZ);
            

        }

        if (Input.GetKey(KeyCode.S) && Time.time > nextTime && !(Input.GetKey(KeyCode.LeftShift)))
        {


            nextTime = Time.time + timeTillNextTime;
            moveZ -= moveSpeed;
            transform.position = new Vector3(transform.position.x, transform.position.y, moveZ);
            

        }
        // A and D ignore Left Shift, so they still move along X while Shift is held.
        if (Input.GetKey(KeyCode.D) && Time.time > nextTime )
        {
            nextTime = Time.time + timeTillNextTime;
            moveX += moveSpeed;
            transform.position = new Vector3(moveX, transform.position.y, transform.position.z);
            
        }



        if (Input.GetKey(KeyCode.A) && Time.time > nextTime )
        {
            nextTime = Time.time + timeTillNextTime;
            moveX -= moveSpeed;
            transform.position = new Vector3(moveX, transform.position.y, transform.position.z);
            
        }
        if (Input.GetKey(KeyCode.W) && Time.time > nextTime && (Input.GetKey(KeyCode.LeftShift)))
        {
            nextTime = Time.time + timeTillNextTime;
            moveY += moveSpeed;
            transform.position = new Vector3(transform.position.x, moveY, transform.position.z);
        }
        if (Input.GetKey(KeyCode.S) && Time.time > nextTime && (Input.GetKey(KeyCode.LeftShift)))
        {


            nextTime = Time.time + timeTillNextTime;
            moveY -= moveSpeed;
            transform.position = new Vector3(transform.position.x, moveY, transform.position.z);


        }
    }

    
    public void Main()
    {
        
        moveZ = transform.position.z;
        moveY = transform.position.y;
        moveX = transform.position.x;
    }
}
