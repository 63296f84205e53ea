using UnityEngine;

/// <summary>
/// Cork projectile that destroys itself once temporizado seconds of frame time have elapsed.
/// </summary>
public class BalaCorcho : MonoBehaviour
{
	public float temporizado = 5f;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        temporizado -= Time.deltaTime;
        if (temporizado <= 0)
        {
            Destroy(gameObject);
        }
    }
}
