using UnityEngine;

public class ColorRandomBallControl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.active)
        {
            Vector2 uv = transform.Find("Cylinder").GetComponent<Renderer>().material.mainTextureOffset;
            // Adds 0.005 each frame, so scroll speed follows frame rate: 60 fps gives 0.3 per
            // second.
            transform.Find("Cylinder").GetComponent<Renderer>().material.mainTextureOffset = new Vector2(uv.x, uv.y + 0.005f);
        }
    }
}
