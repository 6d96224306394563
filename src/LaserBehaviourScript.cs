using System;
using UnityEngine;

public class LaserBehaviourScript : MonoBehaviour
{
    public Vector2 currentPos;
    //Creates a new Vector 2 called "newPos"
    public Vector2 newPos;
    public bool Moving = true;
    //Creates a float variable called "Xpos"
    public float Xpos;
    //Creates a float variable called "Ypos"
    public float Ypos;
    //Creates a float variable called "MoveSpeed"
    public float MoveSpeed;
    //Creates a float variable called "PosDiffX"
    public float PosDiffX;
    //Creates a float variable called "PosDiffY"
    public float PosDiffY;
    //Creates a gameobject called controller.
    //On run-time, this will find the gameobject called "ToMenuCamera", and store it in this gameobject.
    public GameObject Controller;


    // Start is called before the first frame update
    void Start()
    {
        Controller = GameObject.Find("ToMenuCamera");
        MoveSpeed = Controller.GetComponent<ToMainMenuLaserScript>().MoveSpeed;
        // Requires an object named "ToMenuCamera" carrying ToMainMenuLaserScript, or this line
        // throws.
        newPos = gameObject.transform.position;
    }

    void FixedUpdate()
    {
        // Read every step so speed changes on the controller take effect at once.
        MoveSpeed = Controller.GetComponent<ToMainMenuLaserScript>().MoveSpeed;
        Vector3 dir = new Vector3(Xpos, Ypos) - transform.position;
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        Quaternion q = Quaternion.AngleAxis(angle, Vector3.forward);
        // Slerp clamps its fraction to 1. With MoveSpeed 5 and a 0.02 s step, it turns 10% of the
        // remaining angle.
        transform.rotation = Quaternion.Slerp(transform.rotation, q, Time.deltaTime * MoveSpeed);
        // Exact equality works because MoveTowards returns the target exactly once it is within
        // one step.
        if (gameObject.transform.position.x == newPos.x)
        {
            if (gameObject.transform.position.y == newPos.y)
            {
                // Float Range includes both ends, so x is in -10..10 and y in -6..6.
                RandomNumber(-10, 10, -6, 6);
                Moving = true;
            }
        }
        MoveTo(Xpos, Ypos, MoveSpeed);
    }
    void MoveTo(float XPosition, float YPosition, float Speed)
    {
        newPos.y = YPosition;
        newPos.x = XPosition;
        currentPos = gameObject.transform.position;
        // Assigning a Vector2 sets z to 0.
        gameObject.transform.position = Vector2.MoveTowards(currentPos, newPos, Speed * Time.deltaTime);
    }

    public void RandomNumber(float MinimumXPosition, float MaximumXPosition, float MinimumYPosition, float MaximumYPosition)
    {
        Xpos = UnityEngine.Random.Range(MinimumXPosition, MaximumXPosition);
        Ypos = UnityEngine.Random.Range(MinimumYPosition, MaximumYPosition);
    }
}
