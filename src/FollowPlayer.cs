/*
 * Keeps this object following the player upward each frame, smoothly damping toward a point
 * yOfffset above the player, with x held at 0 and z at -17.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FollowPlayer : MonoBehaviour
{
    public GameObject playerObj;
    public int yOfffset;

    public float smoothTtime = 0.3f;
    Vector2 velocity = Vector2.zero;

    // Update is called once per frame
    void Update()
    {
        Vector2 destination = playerObj.transform.TransformPoint(new Vector3(0, yOfffset));

        // Points below the current height are ignored, so it only follows upward.
        if (destination.y < transform.position.y)
        {
            return;
        }


        destination = new Vector2(0, destination.y);
        transform.position = Vector2.SmoothDamp(transform.position, destination, ref velocity, smoothTtime);
        // SmoothDamp works on a Vector2, so z is reset afterwards.
        transform.position = new Vector3(transform.position.x, transform.position.y, -17);
    }
}
