/*
 * Makes one dirt item draggable with the mouse toward the dustbin. Trigger enter and exit against
 * targetPosObj set and clear isStayed. On release inside it, dropDustInDustbin animates the item
 * up and into the bin, plays stars, deactivates the item and asks the DustbinController to check
 * completion. On release elsewhere, the item tweens back to its saved start and the dustbin slides
 * away. The start pose is captured setInitValuesAfter seconds after Start, not in Start itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DustbinDustDrag : MonoBehaviour {

    public DustbinController dustbinScript;
	[HideInInspector]
    public Vector3 initParentPos;
	[HideInInspector]
    public Vector3 initPos;
	[HideInInspector]
    public Quaternion initRotation;
    public GameObject targetPosObj;
    public ParticleSystem particalStars;
    [HideInInspector]
    public bool isStayed = false;
    [HideInInspector]
    public float setInitValuesAfter = 0.01f;
    [HideInInspector]
    public bool canDragItem = true;

    private SoundController soundController;

    void Start() {
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        StartCoroutine(setInitValuesDelay());
    }

    IEnumerator setInitValuesDelay() {
        yield return new WaitForSeconds(setInitValuesAfter);
        setInitValues();
    }

    public void setInitValues() {
        initParentPos = transform.position;
        initPos = transform.localPosition;
        initRotation = transform.rotation;
    }

    void OnMouseDrag() {
        if (canDragItem) {
            Vector3 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // Z is pinned 0.1 in front of the starting depth, so only x and y follow the cursor.
            transform.position = new Vector3(worldPos.x, worldPos.y, initParentPos.z - 0.1f);
        }
    }

    void OnMouseDown() {
        soundController.itemPickSound();
        dustbinScript.appearDustbin();
    }

    void OnMouseUp() {
        if(isStayed) {
            StartCoroutine(dropDustInDustbin());
            // Removing the collider and rigidbody stops further mouse and trigger events on this
            // item while its drop animation runs.
            Destroy(gameObject.GetComponent<BoxCollider2D>());
            Destroy(gameObject.GetComponent<Rigidbody2D>());
            // This item is still active during its drop, so a count of 1 means it is the last dirt
            // left, and the dustbin's own collider is removed too.
            if (System.Array.FindAll(dustbinScript.dirts, dirt => dirt.activeSelf).Length == 1)
                Destroy(targetPosObj.GetComponent<BoxCollider2D>());
        } else {
            if (canDragItem) {
                TweenPosition.Begin(gameObject, 0.1f, initPos);
                TweenRotation.Begin(gameObject, 0.1f, initRotation);
            }
            dustbinScript.disappearDustbin();
        }
    }

    IEnumerator dropDustInDustbin() {
        TweenPosition.Begin(gameObject, 0.1f, dustbinScript.dustbinUpperPos.transform.position, true);
        TweenScale.Begin(gameObject, 0.2f, new Vector3(0.3f, 0.3f, 0.3f));
        // Timeline: the lift to the upper point starts at 0 s, the slide to the back point at 0.1
        // s, the stars at 0.2 s, and deactivation plus the completion check at 0.4 s.
        yield return new WaitForSeconds(0.1f);
        TweenPosition.Begin(gameObject, 0.2f, dustbinScript.dustbinBack.transform.position, true);
        yield return new WaitForSeconds(0.1f);
        if(particalStars != null) {
			particalStars.transform.localPosition = gameObject.transform.localPosition;
            particalStars.Play();
        }
        yield return new WaitForSeconds(0.2f);
        gameObject.SetActive(false);
        dustbinScript.disappearDustbin();
        dustbinScript.checkAndDoTaskComplete();
    }

    void OnTriggerEnter2D(Collider2D other) {        
        if (targetPosObj != null && targetPosObj.Equals(other.gameObject)) {
            isStayed = true;
        }
    }

    void OnTriggerExit2D(Collider2D other) {
        if (targetPosObj != null && targetPosObj.Equals(other.gameObject)) {
            isStayed = false;
        }
    }
}
