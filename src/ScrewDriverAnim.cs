/*
 * Fakes a turning screw driver by toggling the sprite's horizontal flip every screwDriverAnimSpeed
 * seconds, with the first flip immediate. After stopAnim clears the flag, the loop ends at its
 * next wake-up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ScrewDriverAnim : MonoBehaviour
{
    public float screwDriverAnimSpeed = 0.3f;
    bool canPlayAnim = false;
    // Use this for initialization
    void Start ()
    {

	}
    public void startAnim()
    {
        canPlayAnim = true;
        StartCoroutine(startAnimLoop());
    }
    IEnumerator startAnimLoop()
    {
        while (canPlayAnim)
        {
            gameObject.GetComponent<SpriteRenderer>().flipX = !gameObject.GetComponent<SpriteRenderer>().flipX;
            yield return new WaitForSeconds(screwDriverAnimSpeed);
        }
    }
    public void stopAnim()
    {
        canPlayAnim = false;
    }
}
