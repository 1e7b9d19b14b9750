/*
 * Relays trigger contacts to a SolderHoleDrag. Touching the holePos object of a hole whose status
 * is false sets isStayed and records the touched object's parent as collidedObj. Leaving such an
 * object clears isStayed.
 */
using UnityEngine;

public class SolderEffectCollider : MonoBehaviour {

    public SolderHoleDrag solderHoleDragScript;

    void Start() {

    }

    void OnTriggerEnter2D(Collider2D other) {        
        if (solderHoleDragScript.holes.Length > 0 && isObjInTargetPoseObjs(other.gameObject)) {
            solderHoleDragScript.isStayed = true;
            solderHoleDragScript.collidedObj = other.gameObject.transform.parent.gameObject;
        }
    }

    void OnTriggerExit2D(Collider2D other) {
        if (solderHoleDragScript.holes.Length > 0 && isObjInTargetPoseObjs(other.gameObject)) {
            solderHoleDragScript.isStayed = false;
        }
    }

    private bool isObjInTargetPoseObjs(GameObject obj) {
        for (int i = 0; i < solderHoleDragScript.holes.Length; i++) {
            GameObject hole = solderHoleDragScript.holes[i];
            // Holes with status true are skipped, so finished holes stop registering contacts.
            if (hole.GetComponent<SolderHoleInfo>().holePos.Equals(obj) && !hole.GetComponent<SolderHoleInfo>().status) {
                return true;
            }
        }
        return false;
    }

}
