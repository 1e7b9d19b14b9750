/*
 * Plays the stick fall sound when the assigned stick collides with this object; other collisions,
 * and an unassigned stick, are ignored.
 */
using UnityEngine;

public class StickFallingSound : MonoBehaviour
{
    public GameObject stick;
    SoundController soundController;

    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        if (stick != null && stick.Equals(other.gameObject))
        {
            soundController.stickFallSound();
        }
    }
}
