/*
 * Aims the object with the mouse and fires cork bullets from it. Each frame the mouse deltas turn
 * the yaw (Y) and pitch (X) angles, and both are clamped to within limite_angulo of zero. On a
 * Fire1 press with bullets left, one bullet is taken from the reserve, the on-screen count is
 * refreshed, and the BalaDeCorcho prefab is spawned and pushed forward.
 */
using UnityEngine.UI;
using UnityEngine;

public class Jugador : MonoBehaviour
{
 
    public GameObject BalaDeCorcho;
    public int BalasReserva;
    public float VelocityRotate;
    public float BalaVelocidad;
    public Text Balas_reservas_text;
    public float limite_angulo = 20f;

    // Start is called before the first frame update
    void Start()
    {
        // Starting from zero angles keeps the clamp below centred on the initial facing.
        transform.localEulerAngles = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        float NuevoMovimientoDeCamaraY;
        NuevoMovimientoDeCamaraY = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * Time.deltaTime * VelocityRotate;
        float NuevoMovimientoDeCamaraX;
        // Mouse Y is negated, so moving the mouse up lowers the X angle.
        NuevoMovimientoDeCamaraX = transform.localEulerAngles.x + Input.GetAxis("Mouse Y") * Time.deltaTime * -VelocityRotate;
    
        // Euler angles wrap into 0–360, so (limite, 180] is past the limit on the positive side.
        // With limite_angulo 20, a yaw of 25 becomes 20.
        if (NuevoMovimientoDeCamaraY > limite_angulo && NuevoMovimientoDeCamaraY <= 180)
        {
            NuevoMovimientoDeCamaraY = limite_angulo;
        }
        else if (NuevoMovimientoDeCamaraY < 360f - limite_angulo && NuevoMovimientoDeCamaraY > 180)
        {
            NuevoMovimientoDeCamaraY = 360 - limite_angulo;
        }
  
        if (NuevoMovimientoDeCamaraX > limite_angulo && NuevoMovimientoDeCamaraX <= 180)
            {
                NuevoMovimientoDeCamaraX = limite_angulo;
            }
    
        else if (NuevoMovimientoDeCamaraX < 360f - limite_angulo && NuevoMovimientoDeCamaraX > 180)
        {
            NuevoMovimientoDeCamaraX = 360 - limite_angulo;
        }

        transform.localEulerAngles = new Vector3(NuevoMovimientoDeCamaraX, NuevoMovimientoDeCamaraY, transform.localEulerAngles.z);
        // GetButtonDown fires once per press, and the reserve check stops the count at zero.
        if (Input.GetButtonDown("Fire1")&& BalasReserva > 0)
        {
            BalasReserva -= 1;
            Balas_reservas_text.text = BalasReserva.ToString();
            GameObject balaInstantanea = Instantiate(BalaDeCorcho, transform.localPosition, transform.localRotation);
            // The prefab must carry a Rigidbody. The impulse is applied once, so BalaVelocidad
            // sets the launch speed.
            balaInstantanea.GetComponent<Rigidbody>().AddForce(balaInstantanea.transform.forward * BalaVelocidad, ForceMode.Impulse);
        }
    }
}
