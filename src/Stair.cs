/*
 * Slides a stair in from the side. Start takes the placed position as the target and moves the
 * stair 10 units left or right of it. Each frame it then eases back until it is within 0.01 units.
 */
using UnityEngine;

public class Stair : MonoBehaviour
{
    Vector2 startPposition;
    Vector2 targetPposition;
    float randomFfloat;
    float smoothTtime = 0.1f;
    Vector2 velocity = Vector2.zero;

    // Start is called before the first frame update
    void Start()
    {
        targetPposition = transform.position;
        // With int arguments Random.Range excludes the max, so this is an even choice between 0
        // and 1.
        if (Random.Range(0, 2) == 0)
        {
            randomFfloat = -10;
        }
        else
        {
            randomFfloat = 10;
        }
        startPposition = new Vector2(targetPposition.x + randomFfloat, targetPposition.y);
        transform.position = startPposition;
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Vector2.Distance(targetPposition, transform.position) > 0.01f)
        {
            MoveToTargetPposition();
        }
    }

    void MoveToTargetPposition()
    {
        // velocity is passed by ref so SmoothDamp keeps speed across frames. Assigning a Vector2
        // to position sets z to 0.
        transform.position = Vector2.SmoothDamp(transform.position, targetPposition, ref velocity, smoothTtime);      
    }
}
