/*
 * Runs a cleanup task. startDustbinTasks turns each dirt object into a draggable trigger by adding
 * a trigger collider, a zero-gravity rigidbody and a DustbinDustDrag that points back here. The
 * drag scripts call appearDustbin and disappearDustbin to slide the dustbin in and out. After a
 * dirt is dropped and deactivated, its script calls checkAndDoTaskComplete, which finishes the
 * task once every dirt is inactive. Start must run before any slide, because it caches the tween
 * endpoints.
 */
using UnityEngine;

public class DustbinController : MonoBehaviour {

    public GameObject dustbin;
    public GameObject dustbinBack;
    public GameObject dustbinUpperPos;
    public GameObject[] dirts;
    public ParticleSystem starsPartical;
    public bool destroyAfterComplete = true;
    public CustomizeEvent onDustbinTaskStart;
    public CustomizeEvent onDustbinTaskComplete;

    private Vector3 dustbinFromPos;
    private Vector3 dustbinToPos;
    private float dustbinSpeed;
    private SoundController soundController;

    void Start() {        
        soundController = GameObject.FindGameObjectWithTag("Sounds").GetComponent<SoundController>();
        // The dustbin's TweenPosition from, to and duration are read once here, so later edits to
        // that tween are not picked up. Appear tweens to 'to', and disappear tweens back to
        // 'from'.
        dustbinFromPos = dustbin.GetComponent<TweenPosition>().from;
        dustbinToPos = dustbin.GetComponent<TweenPosition>().to;
        dustbinSpeed = dustbin.GetComponent<TweenPosition>().duration;
    }

    public void appearDustbin() {
        TweenPosition.Begin(dustbin, dustbinSpeed, dustbinToPos);
    }

	public void disappearDustbin() {
        TweenPosition.Begin(dustbin, dustbinSpeed, dustbinFromPos);
    }

	public void startDustbinTasks() {        
		onDustbinTaskStart.Invoke();
        for (int i = 0; i < dirts.Length; i++) {
            BoxCollider2D dustBox = dirts[i].AddComponent<BoxCollider2D>();
            // A trigger collider with zero gravity lets the dirt report overlaps with the dustbin
            // without falling or pushing anything.
            dustBox.isTrigger = true;
            Rigidbody2D dustRB = dirts[i].AddComponent<Rigidbody2D>();
            dustRB.gravityScale = 0;
			dustRB.mass = 0;
            DustbinDustDrag dustbinDustDragScr = dirts[i].AddComponent<DustbinDustDrag>();
            dustbinDustDragScr.dustbinScript = this;
            dustbinDustDragScr.targetPosObj = dustbin;
            if (starsPartical != null) {
                dustbinDustDragScr.particalStars = starsPartical;
			}
        }
        dustbin.SetActive(true);
    }

    public void checkAndDoTaskComplete() {        
        // Dirts are only deactivated one by one, never destroyed during play, so completion means
        // every dirt is inactive. An empty dirts array passes at once.
        if(isAllDurtInDustbin()) {            
            if(destroyAfterComplete) {                
                for (int i = 0; i < dirts.Length; i++) {
                    Destroy(dirts[i]);
                }
                Destroy(dustbin);
            } else {                
                for (int i = 0; i < dirts.Length; i++) {
                    dirts[i].SetActive(false);
                }
                dustbin.SetActive(false);
            }
			soundController.oneTaskCompleteSound();
            onDustbinTaskComplete.Invoke();
        }
    }

    private bool isAllDurtInDustbin() {
        for (int i = 0; i < dirts.Length; i++) {
            if(dirts[i].activeSelf)
                return false;
        }
        return true;
    }

}
