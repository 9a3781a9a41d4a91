/*
 * Tracks hit points for a destructible object; once damage takes them to zero or below, it starts
 * a child particle emitter and, after detonationDelay seconds, broadcasts Detonate. Detonate
 * decrements the shared static GameLogic.MachineGun count, destroys the object, fires the
 * explosion emitters, plays a one-off sound and spawns a moving wreck.
 */
using UnityEngine;
using UnityEngine.UI;


public class DamageReceiver : MonoBehaviour
{

    public float detonationDelay;
    public float hitPoints = 100;
    public Rigidbody deadReplacement;
    public AudioClip explosionFX;
    public Transform explosion;
    private Vector3 explodePos;

    public void MachineGunDamage (float damage)
    {
        // Once hit points are at zero, later hits return here, so detonation is scheduled only
        // once.
        if(hitPoints<=0)
        {
            return;
        }

        hitPoints -= damage;

        if (hitPoints <= 0)
        {
            ParticleEmitter p = GetComponentInChildren<ParticleEmitter>();
            if (p) p.emit = true;

            Invoke("DelayedDetonate", detonationDelay);
        }
    }

    void DelayedDetonate()
    {
        // Reaches Detonate on this object and on any child component that defines it.
        BroadcastMessage("Detonate");
    }

    void Detonate()
    {
        GameLogic.MachineGun--;

        // Destroy below only takes effect at the end of the frame, so the rest of this method
        // still runs.
        if (GameLogic.MachineGun <= 0)
        {
            GameObject.Find("MachineGunImage").GetComponent<Image>().enabled = true;
        }
        // Destroy ourselves
        Destroy(gameObject);

        // Start emitting particles
        if (explosion)
        {
            // For every particle emitter...
            foreach(Transform exp in explosion)
            {

                //if there is a shockwave then stop it following the object
                if (exp.name == "Shockwave")
                {
                    // The shockwave sits 0.15 below the object's position, and other emitters sit
                    // 0.1 above it.
                    explodePos = new Vector3(transform.position.x, transform.position.y - 0.15f, transform.position.z);
                    exp.GetComponent<ParticleEmitter>().transform.position = explodePos;
                }
                else
                {
                    explodePos = new Vector3(transform.position.x, transform.position.y + 0.1f, transform.position.z);
                    exp.GetComponent<ParticleEmitter>().transform.position = explodePos;
                }
                exp.GetComponent<ParticleEmitter>().transform.rotation = Quaternion.FromToRotation(Vector3.up, transform.up);
                // ... emit a whole bunch of particles
                exp.GetComponent<ParticleEmitter>().Emit();
            }
        }

        //play sound

        AudioSource sound = new GameObject("ExplosionFX").AddComponent<AudioSource>();
        sound.clip = explosionFX;
        sound.pitch = Random.Range(0.75f * Time.timeScale, 1.0f * Time.timeScale);
        sound.Play();
        // A 2 s clip at time scale 1 and pitch 0.8 lasts 2.5 s, so the sound object lives that
        // long.
        Destroy(sound.gameObject, explosionFX.length * Time.timeScale / sound.pitch);

        // Replace ourselves with a burning/broken wreck in one piece
        if (deadReplacement)
        {
            Rigidbody dead = Instantiate (deadReplacement, transform.position, transform.rotation);
            dead.velocity = GetComponent<Rigidbody>().velocity;
            dead.angularVelocity = GetComponent<Rigidbody>().angularVelocity;

            Destroy (dead.gameObject, 4);
        }

        // Stop emitting particles, remove from parent
        ParticleEmitter emitter = GetComponentInChildren<ParticleEmitter>();
        if (emitter)
        {
            emitter.emit = false;
            // Unparenting keeps the emitter from being destroyed with this object.
            emitter.transform.parent = null;
        }
    }
}
