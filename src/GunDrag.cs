/*
 * Drives a glue gun in two phases: the player drags it onto targetPosObj and lets go, which snaps
 * it there, then taps it again to fire. The trigger callbacks keep isStayed true while the gun
 * overlaps targetPosObj. OnMouseUp combines that flag with canApplyGlu to snap the gun, return it
 * to its rest pose, or fire. Outside controllers lock dragging through canDragItem.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GunDrag : MonoBehaviour
{
    [HideInInspector]
    public Vector3 twFrom, twTo, initPos;
    [HideInInspector]
    public Quaternion initRotation;

    public GameObject gunBtn, gunDrop, targetPosObj, hand;
    [HideInInspector]
    public bool canApplyGlu = false, isStayed = false;
    SoundController soundController;

    public CustomizeEvent onMouseDown, onMouseUp, onGunOnPos, onGluApply;
    [HideInInspector]
    public bool canDragItem = true;

    // Start is called before the first frame update
    void Start()
    {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        twFrom = gameObject.GetComponent<TweenPosition>().from;
        twTo = gameObject.GetComponent<TweenPosition>().to;
        StartCoroutine(appearingSound());
        StartCoroutine(setInitValues());
    }

    IEnumerator appearingSound()
    {
        yield return new WaitForSeconds(gameObject.GetComponent<TweenPosition>().duration/2f);
        soundController.itemAppearSound();
    }

    IEnumerator setInitValues()
    {
        // Waits out the entry tween, then records the rest pose, and only after that enables the
        // collider.
        yield return new WaitForSeconds(2.02f);
        initPos = this.gameObject.transform.localPosition;
        initRotation = this.gameObject.transform.rotation;
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void disappearFromScreen()
    {
        TweenPosition.Begin(gameObject, 0.5f, twFrom);
    }

    void OnMouseDrag()
    {
        if (canDragItem)
        {
            Vector3 mousePos2D = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Keeps z 2 below the rest z while dragging, so a rest z of 0 gives -2.
            transform.position = new Vector3(mousePos2D.x, mousePos2D.y, initPos.z - 2);
        }
    }

    void OnMouseDown()
    {
        soundController.itemPickSound();
        hand.SetActive(false);
        if (canDragItem)
        {
            // The target marker shows only while dragging is allowed, so tapping a locked gun to
            // fire shows no marker.
            targetPosObj.SetActive(true);
        }
        onMouseDown.Invoke();
    }

    void OnMouseUp()
    {
        targetPosObj.SetActive(false);
        onMouseUp.Invoke();
        // With canApplyGlu false, a release over the target snaps the gun; with it true, the
        // release is the firing tap.
        if (!canApplyGlu)
        {
            if (isStayed)
            {
                soundController.oneTaskCompleteSound();
                canApplyGlu = true;
                onGunOnPos.Invoke();
                // The Animator is turned off so it cannot fight the 0.2 s tween onto the target.
                gameObject.GetComponent<Animator>().enabled = false;
                TweenTransform.Begin(gameObject, 0.2f, targetPosObj.transform);
                StartCoroutine(enableHand());
            }
            else if (canDragItem)
            {
                TweenPosition.Begin(gameObject, 0.1f, initPos);
                TweenRotation.Begin(gameObject, 0.1f, initRotation);
            }
        }
        else
        {
            // Turning the collider off blocks any further taps after firing.
            gameObject.GetComponent<BoxCollider2D>().enabled = false;
            canApplyGlu = false;
            Quaternion destinationRotation = Quaternion.Euler(new Vector3(0, 0, 35));
            TweenRotation.Begin(gunBtn, 0.5f, destinationRotation);
            onGluApply.Invoke();
            StartCoroutine(checkAndDisableHand());
        }
    }

    IEnumerator enableHand()
    {
        yield return new WaitForSeconds(0.5f);
        // The hand shows only if the player has not fired within 0.5 s of the snap.
        if (canApplyGlu)
        {
            hand.SetActive(true);
        }
    }

    IEnumerator checkAndDisableHand()
    {
        yield return new WaitForSeconds(0.9f);
        if (hand.activeSelf == true)
        {
            hand.SetActive(false);
        }
            
    }
    
    void OnTriggerEnter2D(Collider2D other)
    {
        if (targetPosObj != null && targetPosObj.Equals(other.gameObject))
        {
            isStayed = true;
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (targetPosObj != null && targetPosObj.Equals(other.gameObject))
        {
            isStayed = false;
        }
    }
}
