using System.Linq;
using UnityEngine;

// The race as the start program builds it, with the player's car and the points of the track.
public static class Race
{
    public static GameObject Player => GameObject.FindGameObjectWithTag("Player");
    public static GameObject[] Ias => GameObject.FindGameObjectsWithTag("PlayerIA");
    public static Rigidbody Body(GameObject car) => car.GetComponent<Rigidbody>();
    public static T Of<T>(GameObject go) where T : Component => go.GetComponent<T>();
    public static GameObject Named(string name) => Host.SceneObjects().First(g => g.name == name);

    public static void Start(System.Action prepare = null, string circuito = "DIRTY-SNOW")
    {
        Play.Boot(circuito, prepare);
        Play.Do("wait 0.1");
    }

    // Puts a car at a point of the track, heading east unless told, at the given speed.
    public static void Put(GameObject car, float x, float z, float heading = 90, float speed = 0, float y = Levels.AlturaCoche)
    {
        car.transform.position = new Vector3(x, y, z);
        car.transform.rotation = Quaternion.Euler(0, heading, 0);
        Body(car).velocity = car.transform.forward * speed;
    }

    public const string Acelerador = "1170 330", Freno = "1170 115", Izquierda = "116 115", Derecha = "374 115",
                        Disparo = "1003 289", Retrovisor = "1220 492";
}
