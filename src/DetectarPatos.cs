using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectarPatos : MonoBehaviour
{
	private int PuntuacionPatosCaidos;
	public Text PatosTiradosText;
	// Start is called before the first frame update
	void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void OnTriggerEnter(Collider other)
	{
        // Only objects tagged "pato" score; anything else entering the trigger is ignored.
        if (other.transform.tag == "pato")
        { 
            // The duck is removed ten seconds later, not at once, so it can still be seen falling.
            Destroy(other.gameObject, 10);
            PuntuacionPatosCaidos += 1;
            PatosTiradosText.text = PuntuacionPatosCaidos.ToString();
        }
	}
}
