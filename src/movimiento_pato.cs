/*
 * Turns a trigger volume into a conveyor for ducks and bullets. While a collider tagged "pato" or
 * "bala" stays inside, it is moved left, right or up by VelocidadDeMovimientoDePlataforma per
 * second. Gravity is turned off only for upward travel and back on when anything leaves the
 * trigger.
 */
using UnityEngine;

public class movimiento_pato : MonoBehaviour
{
    public enum DireccionDeMovimientoDePatos
    {
        Izquierda,
        Derecha,
        Arriba
    }
    public DireccionDeMovimientoDePatos Mover;
    public float VelocidadDeMovimientoDePlataforma;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerStay(Collider Objeto_De_Colision)
    {
        if (Objeto_De_Colision.tag == "pato" || Objeto_De_Colision.tag == "bala")
        {
            // Each case sets gravity and moves the object directly, scaled by deltaTime. Left and
            // right keep gravity on, so objects can fall while sliding. Up turns it off, so
            // objects rise without falling back.
            switch (Mover)
            {
                case DireccionDeMovimientoDePatos.Derecha:
                    Objeto_De_Colision.GetComponent<Rigidbody>().useGravity = true;
                    Objeto_De_Colision.transform.position += new Vector3(Time.deltaTime * VelocidadDeMovimientoDePlataforma, 0, 0);
                    break;
                case DireccionDeMovimientoDePatos.Izquierda:
                    Objeto_De_Colision.GetComponent<Rigidbody>().useGravity = true;
                    Objeto_De_Colision.transform.position += new Vector3(Time.deltaTime * -VelocidadDeMovimientoDePlataforma, 0, 0);
                    break;
                case DireccionDeMovimientoDePatos.Arriba:
                    Objeto_De_Colision.GetComponent<Rigidbody>().useGravity = false;
                    Objeto_De_Colision.transform.position += new Vector3(0, Time.deltaTime * VelocidadDeMovimientoDePlataforma, 0);
                    break;

            }
        }
    }
    /// <summary>
    /// Turns gravity back on for any collider leaving the trigger, so objects lifted by an Arriba
    /// zone fall again.
    /// </summary>
    private void OnTriggerExit(Collider Objeto_De_Colision)
    {
        Objeto_De_Colision.GetComponent<Rigidbody>().useGravity = true;
    }
}
