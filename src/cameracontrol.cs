using UnityEngine;

public class cameracontrol : MonoBehaviour
{
    // Start is called before the first frame update
 
    
       public GameObject target;
       /// <summary>
       /// Offset is fixed once at Start, so the camera keeps the same relative position and never
       /// rotates with the target.
       /// </summary>
       private Vector3 displacement;
       void Start()
    {
       displacement = transform.position - target.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = target.transform.position +displacement;
    }
}
