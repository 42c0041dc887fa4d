/*
 * Keeps a physics ball bouncing and marks each of its landings. Every physics step adds a custom
 * downward acceleration. A collision queues an upward impulse, plays a sound, and spawns a splash
 * and a decal chosen by the static Ball_Loader.BallsCurrentLevel. The bounce is split across two
 * callbacks: OnCollisionEnter only sets isforce, and the next Update applies the impulse. A hit on
 * an object tagged obstacle also raises the shared BallGameOver.isGameOver flag and notifies the
 * component on the object named Level Finish Tag.
 */
using UnityEngine;

public class Ball : MonoBehaviour
{
	public Rigidbody Player;
    /// <summary>
    /// Static, so every Ball shares one base value, which gravityScale then scales per instance.
    /// </summary>
    public static float GlobalGravity = -5.8f;
	/// <summary>
	/// Size of the upward impulse given on each bounce; with ForceMode.Impulse the change in
	/// velocity is speed divided by the Rigidbody's mass.
	/// </summary>
	public float speed;
    public float gravityScale = 1.0f;//bigger gravity_1.0 more speed
    /// <summary>
    /// Set by OnCollisionEnter and cleared by force, so it carries one pending bounce from the
    /// collision callback to the next Update.
    /// </summary>
    bool isforce;
    /// <summary>
    /// Decal prefabs placed at the contact point; the level mapping in OnCollisionEnter indexes 0
    /// to 10, so this needs at least 11 entries, as does particlDrop.
    /// </summary>
    public GameObject[] ColorHall;
    public GameObject[] particlDrop;
    void Start()
    {
        // Replaces any Rigidbody assigned in the Inspector with the one on this object.
        Player = GetComponent<Rigidbody>();
    }
    void FixedUpdate()
    {
        // With the defaults this is -5.8 * 1.0 = (0, -5.8, 0); a gravityScale of 2 gives (0,
        // -11.6, 0).
        Vector3 gravity = GlobalGravity * gravityScale * Vector3.up;
        // ForceMode.Acceleration ignores mass, so balls of any mass fall at the same rate; calling
        // it every fixed step makes it act continuously.
        Player.AddForce(gravity, ForceMode.Acceleration);
    }

    void force()
    {
        // Cleared before the impulse, so one collision yields exactly one impulse.
        isforce = false;
        Player.AddForce(Vector3.up * speed, ForceMode.Impulse);
    }

    void Update()
    {
        // The impulse is applied here, in the frame after the collision, not inside the physics
        // callback.
        if(isforce)
        {
           force();
        }
    }
    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "obstacle")
        {
            BallGameOver.isGameOver = true;
            // GameObject.Find runs on every obstacle hit, so an active object with this exact name
            // and a BallGameOver component must exist in the scene.
            GameObject.Find("Level Finish Tag").GetComponent<BallGameOver>().Ball_TouchObject();

        }
        // Set for every collision, obstacle or not, so the ball still bounces after a game-over
        // hit.
        isforce = true;
        // Only the first contact point positions the decal.
        ContactPoint contact = col.contacts[0];
        // Needs an AudioSource on this same object; a sound plays on every collision.
        gameObject.GetComponent<AudioSource>().Play();
        // Levels 1–11 use prefab index level−1, levels 12–18 reuse indices 4–10 (level−8), and
        // levels 19–20 use 0–1. For example, level 15 gives index 7. Any other level spawns
        // nothing.
        if (Ball_Loader.BallsCurrentLevel == 1)
        {
            Instantiate(particlDrop[0], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[0], contact.point, transform.rotation);
            // Parenting the decal to the struck object makes it move with that object.
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 2)
        {
            Instantiate(particlDrop[1], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[1], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 3)
        {
            Instantiate(particlDrop[2], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[2], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 4)
        {
            Instantiate(particlDrop[3], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[3], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 5)
        {
            Instantiate(particlDrop[4], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[4], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 6)
        {
            Instantiate(particlDrop[5], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[5], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 7)
        {
            Instantiate(particlDrop[6], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[6], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 8)
        {
            Instantiate(particlDrop[7], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[7], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 9)
        {
            Instantiate(particlDrop[8], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[8], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 10)
        {
            Instantiate(particlDrop[9], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[9], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 11)
        {
            Instantiate(particlDrop[10], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[10], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 12)
        {
            Instantiate(particlDrop[4], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[4], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 13)
        {
            Instantiate(particlDrop[5], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[5], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 14)
        {
            Instantiate(particlDrop[6], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[6], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 15)
        {
            Instantiate(particlDrop[7], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[7], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 16)
        {
            Instantiate(particlDrop[8], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[8], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 17)
        {
            Instantiate(particlDrop[9], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[9], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 18)
        {
            Instantiate(particlDrop[10], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[10], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 19)
        {
            Instantiate(particlDrop[0], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[0], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }
        else if (Ball_Loader.BallsCurrentLevel == 20)
        {
            Instantiate(particlDrop[1], transform.position, transform.rotation);
            GameObject trail = Instantiate(ColorHall[1], contact.point, transform.rotation);
            trail.transform.parent = col.transform;
        }




    }
    void check_Particle()
    { }
}
