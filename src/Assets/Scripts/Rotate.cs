/*
 * Turns the object about the world up axis while the first finger drags across the screen, using
 * the horizontal pointer delta.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    public float speed = 8.0f;
    bool Fire;

    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {

        if (Input.touchCount >= 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                // The angle is the pointer delta times speed, converted from degrees to radians.
                float Horizontal = Input.GetAxis("Mouse X") * speed * Mathf.Deg2Rad;
                transform.RotateAround(Vector3.up, -Horizontal);

            }

        }

    }

    void callTouchObje()
    {

    }
}
