using UnityEngine;

/// <summary>
/// Holds no behaviour; attaching it changes nothing at runtime.
/// </summary>
public class quitar_coliders : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
