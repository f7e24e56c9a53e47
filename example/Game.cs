// Does the engine's part for src/: builds the scene, calls Start, runs a frame per input line and
// delivers collisions. The stand-in has no physics, so a line names what the newest shot hits.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
    const BindingFlags Hidden = BindingFlags.Instance | BindingFlags.NonPublic;
    GameObject player = new GameObject("Player");
    GameObject target = new GameObject("Target");

    public Game()
    {
        GameObject.scene.Clear();
        Time.deltaTime = 0.1f;
        player.AddComponent<Rigidbody>();
        player.AddComponent<Camera>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        movement.sensX = movement.sensY = 100;
        Shoot shoot = player.AddComponent<Shoot>();
        GameObject bullet = new GameObject("Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Collider>();
        bullet.AddComponent<Kill>();
        // The editor sets these private fields; here reflection does.
        typeof(Shoot).GetField("bullet", Hidden).SetValue(shoot, bullet.transform);
        typeof(Shoot).GetField("bulletSpawnPoint", Hidden).SetValue(shoot, player.transform);
        target.AddComponent<Collider>();
        Text text = target.AddComponent<Text>();
        text.text = "Score: 0";
        target.AddComponent<scoreIncrement>().scoreText = text;
        GameObject ground = new GameObject("Ground");
        ground.AddComponent<Collider>();
        GameObject.scene.AddRange(new[] { player, target, ground });
        Send("Start", GameObject.scene.ToArray());
    }

    // Calls the named method, private as Unity's are, on each component of the objects given.
    static void Send(string message, GameObject[] objects, params object[] args)
    {
        foreach (Component component in objects.SelectMany(o => o.components))
        {
            component.GetType().GetMethod(message, Hidden)?.Invoke(component, args);
        }
    }

    // Items split by commas: "Name:value" sets an input, a bare word sets it to 1.
    public void Frame(string line)
    {
        Input.values.Clear();
        foreach (string[] item in line.Split(',').Select(item => item.Trim().Split(':')))
        {
            Input.values[item[0]] = item.Length > 1 ? float.Parse(item[1]) : 1;
        }
        Send("Update", GameObject.scene.ToArray());
        foreach (string name in Input.values.Keys)
        {
            GameObject hit = GameObject.scene.Find(o => o.CompareTag(name) && o.GetComponent<Collider>() != null);
            GameObject shot = GameObject.scene.FindLast(o => o.CompareTag("Bullet") && o != hit);
            if (hit != null && shot != null)
            {
                Send("OnCollisionEnter", new[] { shot }, new Collision { collider = hit.GetComponent<Collider>() });
                Send("OnCollisionEnter", new[] { hit }, new Collision { collider = shot.GetComponent<Collider>() });
            }
        }
    }

    static void Main()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Game game = new Game();
        PlayerMovement movement = game.player.GetComponent<PlayerMovement>();
        string line;
        for (int frame = 1; (line = Console.ReadLine()) != null; frame++)
        {
            game.Frame(line);
            string shots = string.Concat(GameObject.scene.Where(o => o.CompareTag("Bullet"))
                .Select(o => " " + o.GetComponent<Rigidbody>().velocity));
            Console.WriteLine($"{frame}: velocity {game.player.GetComponent<Rigidbody>().velocity}"
                + $" pitch {movement.xRotation:F0} yaw {movement.yRotation:F0} cursor {Cursor.lockState}"
                + $" | {game.target.GetComponent<Text>().text} | shots{shots}");
        }
    }
}
