/*
 * Spawns stairs as children of this object, each 5 units above the last at a random x, slightly
 * narrower and usually shifted in hue. Start sets a random hue for the camera background and
 * builds four stairs. MakeNewSstair can be called again for more, with stairIindex, huee and
 * stairWwidth carrying state between calls.
 */
using UnityEngine;

public class StairsManager : MonoBehaviour
{
    public GameObject stairPrefab;
    int stairIindex;
    
    float huee;
    float stairWwidth = 3;
    float stairHheight = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        InitCcolor();
        for (int i = 0; i < 4; i++)
        {
            MakeNewSstair();
        }
    }

    void InitCcolor()
    {
        huee = Random.Range(0.0f, 1.0f);
        Camera.main.backgroundColor = Color.HSVToRGB(huee, 0.6f, 0.8f);
    }
    public void MakeNewSstair()
    {
        int xIndex;
        // The first stair sits at x 0. Later ones take an integer from -5 to 4, since the int max
        // is excluded.
        if(stairIindex == 0)
        {
            xIndex = 0;
        }
        else
        {
            xIndex = (Random.Range(-5, 5));
        }
        Vector2 position = new Vector2(xIndex, stairIindex * 5);
        GameObject newStair = Instantiate(stairPrefab, position, Quaternion.identity);
        newStair.transform.SetParent(transform);
        newStair.transform.localScale = new Vector2(stairWwidth, stairHheight);

        SetCcolor(newStair);
        DecreaseStairWwidth();
        stairIindex++;
    }

    void SetCcolor(GameObject newStair)
    {
        // Two in three stairs, and always the first, advance the hue by 0.11 and wrap it into
        // [0,1), so 0.95 becomes 0.06. Otherwise the previous colour repeats.
        if(Random.Range(0,3) != 0 || stairIindex == 0)
        {
            huee += 0.11f;
            if(huee >= 1)
            {
                huee--;
            }
        }
        newStair.GetComponent<SpriteRenderer>().color = Color.HSVToRGB(huee, 0.6f, 0.8f);
    }

    void DecreaseStairWwidth()
    {
        // From a width of 3, the clamp at 1 is reached after about 200 stairs.
        stairWwidth -= 0.01f;
        if(stairWwidth < 1)
        {
            stairWwidth = 1;
        }
    }
}
