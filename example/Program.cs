// Plays the engine's part for the scene "Kuak": builds it from the scripts of src/, then runs one
// frame of 0.1 seconds for each line of input and prints what the player sees after it.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static void Main() => Run(Console.In, Console.Out);

    public static void Run(TextReader input, TextWriter output)
    {
        // First throws when no object has the name, so every name that input or output uses must
        // be in the scene.
        var scene = SceneManager.objects;
        GameObject Find(string name) => scene.First(o => o.name == name);
        // Statics outlive a call, so each Run resets the quit flag and the 0.1-second step.
        Application.quit = false;
        Time.deltaTime = 0.1f;
        Build();
        // Quit is checked before ReadLine, so no line is read after an Update quits.
        for (string line; !Application.quit && (line = input.ReadLine()) != null;)
        {
            Input.axes.Clear();
            Input.pressed.Clear();
            Input.held.Clear();
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < words.Length; i++)
            {
                switch (words[i])
                {
                    case "mouse":
                        Input.axes["Mouse X"] = float.Parse(words[++i]);
                        Input.axes["Mouse Y"] = float.Parse(words[++i]);
                        break;
                    case "fire": Input.pressed.Add("Fire1"); break;
                    case "jump": Input.held.Add("Jump"); break;
                    case "esc": Input.held.Add("Escape"); break;
                    default: // enter, stay or exit ZONE THING
                        // "stay" becomes OnTriggerStay; the zone named next receives it with the
                        // collider of the thing named after it, so "enter suelo pato1" tells suelo
                        // that pato1 entered.
                        var message = "OnTrigger" + char.ToUpper(words[i][0]) + words[i][1..];
                        Find(words[++i]).SendMessage(message, Find(words[++i]).GetComponent<Collider>());
                        break;
                }
            }
            // Copied because Instantiate adds to the scene during Update; copies get their first
            // Update next frame.
            scene.ToList().ForEach(o => o.SendMessage("Update"));
            // Null minus the step stays null and is never below zero, so only destroyed objects
            // count down; Destroy with no delay goes this frame, as 0 - 0.1 < 0.
            scene.ForEach(o => o.destroyIn -= Time.deltaTime);
            scene.RemoveAll(o => o.destroyIn < 0);

            var aim = Find("escopeta").transform.localEulerAngles;
            // A velocity printing as 0,0,0 is omitted, so "pato1 -1,2,10" is a duck at rest.
            var shown = scene.Where(o => o.tag == "pato" || o.tag == "bala").Select(o =>
            {
                var body = o.GetComponent<Rigidbody>();
                var velocity = Format(body.velocity);
                return o.name + " " + Format(o.transform.position) + (velocity == "0,0,0" ? "" : " v " + velocity) + (body.useGravity ? "" : " no gravity");
            });
            output.WriteLine(string.Join(" | ", new[] {
                $"aim {aim.x:0.##} {aim.y:0.##}",
                "balas " + Find("escopeta").GetComponent<Jugador>().Balas_reservas_text.text,
                "patos " + Find("suelo").GetComponent<DetectarPatos>().PatosTiradosText.text }.Concat(shown)));
            // The reload follows the printed line, which still shows the old scene.
            if (SceneManager.loading != null)
            {
                output.WriteLine("scene " + SceneManager.loading);
                Build();
            }
        }
        if (Application.quit)
        {
            output.WriteLine("quit");
        }
    }

    /// <summary>
    /// 6.8404 prints as 6.84, 2.0 as 2.
    /// </summary>
    static string Format(Vector3 v) => $"{v.x:0.##},{v.y:0.##},{v.z:0.##}";

    static void Build()
    {
        var scene = SceneManager.objects;
        GameObject Add(string name, string tag = null)
        {
            var o = new GameObject(name) { tag = tag };
            scene.Add(o);
            return o;
        }
        scene.Clear();
        SceneManager.loading = null;

        // A template kept out of the scene: it gets no Start or Update and is never listed, so
        // Find("bala") reaches only fired copies.
        var bala = new GameObject("bala") { tag = "bala" };
        bala.AddComponent<Rigidbody>();
        bala.AddComponent<Collider>();
        bala.AddComponent<BalaCorcho>();
        var jugador = Add("escopeta").AddComponent<Jugador>();
        jugador.BalaDeCorcho = bala;
        jugador.BalasReserva = 3;
        jugador.VelocityRotate = 10;
        jugador.BalaVelocidad = 20;
        jugador.Balas_reservas_text = new Text { text = "3" };
        Add("suelo").AddComponent<DetectarPatos>().PatosTiradosText = new Text { text = "0" };
        // Belts are named by the enum value in lower case, such as "derecha".
        foreach (var direccion in Enum.GetValues<movimiento_pato.DireccionDeMovimientoDePatos>())
        {
            var cinta = Add(direccion.ToString().ToLower()).AddComponent<movimiento_pato>();
            cinta.Mover = direccion;
            cinta.VelocidadDeMovimientoDePlataforma = 2;
        }
        for (int i = 1; i <= 2; i++)
        {
            var pato = Add("pato" + i, "pato");
            pato.AddComponent<Rigidbody>();
            pato.AddComponent<Collider>();
            // 2i - 3 puts pato1 at x = -1 and pato2 at x = 1.
            pato.transform.position = new Vector3(2 * i - 3, 2, 10);
        }
        Add("reiniciar").AddComponent<reiniciar>();
        scene.ForEach(o => o.SendMessage("Start"));
    }
}
