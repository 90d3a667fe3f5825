using UnityEngine;

public class stonecontrol : MonoBehaviour
{
    public float angularvelocity = 45f;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime makes the spin 45 degrees per second regardless of frame rate.
        transform.Rotate(new Vector3(0, 0, angularvelocity) * Time.deltaTime);
    }
}
