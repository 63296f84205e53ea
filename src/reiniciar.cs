using UnityEngine;
using UnityEngine.SceneManagement;
public class reiniciar : MonoBehaviour
{
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Held Jump reloads the scene named "Kuak"; it is checked before Escape, so holding both
        // restarts.
        if (Input.GetButton("Jump"))
        {
            SceneManager.LoadScene("Kuak");
        }
        else if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
