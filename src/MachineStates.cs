/*
 * Tracks the player's state: alive, finished, touching a boundary, hit by an enemy, or eating
 * food. It sets these from 2D trigger enter and exit events, matched by the name of the other
 * object, and other scripts read them through the getters. Eating food nudges two UISlider bars
 * through delayed coroutines and switches the Inputs player mode. An enemy contact triggers the
 * explosion, and the Finish trigger starts the countdown, stops the level music and may start ads
 * once. Start must cache the animations and both bars before any trigger fires.
 */
using UnityEngine;
using System.Collections;

public class MachineStates : MonoBehaviour {

    bool isFinish;

    /// <summary>
    /// Each boundary flag is set on trigger enter and cleared on exit, so it is true only while the
    /// player overlaps the matching Limite object.
    /// </summary>
    bool isCollisionLimitLeft;
    bool isCollisionLimitRight;
    bool isCollisionLimitBottom;
    /// <summary>
    /// Set on any enemy contact and never cleared in this class; Explode reads it together with
    /// isLive.
    /// </summary>
    bool isCollisionBomb;
    bool isLive;

    Animations animations;

    GameObject progressBar;
    GameObject progressBarVelocity;

    bool IscomidaSana;
    bool IscomidaBasura;

    public ParticleSystem pedo;
    public ParticleSystem smoke;
    public ParticleSystem effectoComidaSana;
    public ParticleSystem touchEffect;

    /// <summary>
    /// Guards the ad call in OnTriggerEnter2D so it runs at most once per component instance.
    /// </summary>
    private bool ADSSHOW;

    public void TouchEffectPlay()
    {
        // The touch effect starts only while alive; Explode stops it on death, so a later touch
        // cannot restart it.
        if (isLive)
        {
            touchEffect.loop = true;
            touchEffect.Play();
        }
    }
    public void TouchEffectStop()
    {
        touchEffect.loop = false;
        touchEffect.Stop();
    }
    public bool IsComidaBasura()
    {
        return IscomidaBasura;
    }
    public bool IsComidaSana()
    {
        return IscomidaSana;
    }
    public bool IsLive()
    {
        return isLive;
    }
    public bool IsFinish()
    {
        return isFinish;
    }
    public bool IsCollisionBomb()
    {
        return isCollisionBomb;
    }
    public bool IsCollisionLimiBottom()
    {
        return isCollisionLimitBottom;
    }
    public bool IsCollisionLimitLeft()
    {
        return isCollisionLimitLeft;
    }
    public bool IsCollisionLimitRight() {
        return isCollisionLimitRight;
    }
    void Explode()
    {
        // Acts only on the first enemy hit, because it sets isLive to false and later calls then
        // fail the check. Smoke moves to the player's x and y but keeps its own z.
        if (isCollisionBomb && isLive) {
            smoke.gameObject.transform.position = new Vector3(transform.position.x, transform.position.y, smoke.gameObject.transform.position.z);          
            smoke.Play();
            GameObject.Find("MUSIC_LEVEL").GetComponent<Music>().PlayBomb();
            Handheld.Vibrate();
            isLive = false;
            TouchEffectStop();
            // On death the first bar drops to 0 and the second fills to 1.
            progressBar.GetComponent<UISlider>().sliderValue = 0;
            progressBarVelocity.GetComponent<UISlider>().sliderValue = 1;
        }
    }
    /// <summary>
    /// Junk food raises the first bar by 0.15 at once and lowers the second by 0.15 after 0.4 s
    /// if still alive.
    /// UISlider values stay in 0 to 1, so repeated bites stop changing a bar once it hits either
    /// end.
    /// </summary>
    IEnumerator ColorBarChangeBasura()
    {        
        progressBar.GetComponent<UISlider>().sliderValue += 0.15f;
        yield return new WaitForSeconds(0.4f);        
        // If the player died during the wait, the decrement is skipped, so the second bar stays at
        // the 1 that Explode set.
        if (isLive)
            progressBarVelocity.GetComponent<UISlider>().sliderValue -= 0.15f;
    }
    /// <summary>
    /// Mirror of the junk-food change: the second bar rises first and the first bar drops 0.4 s
    /// later if still alive.
    /// </summary>
    IEnumerator ColorBarChangeSana()
    {
        
        progressBarVelocity.GetComponent<UISlider>().sliderValue += 0.15f;
        yield return new WaitForSeconds(0.4f);             
        // Same check as the junk-food case: a death during the wait leaves the first bar at
        // Explode's 0.
        if (isLive)
            progressBar.GetComponent<UISlider>().sliderValue -= 0.15f;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {               
        // Food is handled only while alive, but the boundary, enemy and finish checks below run
        // whether alive or not.
        if (isLive) {
            if (collision.gameObject.name == "ComidaBasura") {
                IscomidaBasura = true;
                StartCoroutine (ColorBarChangeBasura ());
                Destroy (collision.gameObject);
                animations.Player_Comida_Basura ();
                pedo.gameObject.transform.position = transform.position;
                pedo.Play ();
                GameObject.Find ("MUSIC_LEVEL").GetComponent<Music> ().PedoPlay ();
                // Junk food sets the Inputs player mode to 1, and healthy food sets it to 2.
                GetComponent<Inputs> ().ChangePlayer (1);
            }
            if (collision.gameObject.name == "ComidaSana") {
                IscomidaSana = true;
                StartCoroutine (ColorBarChangeSana ());
                Destroy (collision.gameObject);
                GameObject.Find ("MUSIC_LEVEL").GetComponent<Music> ().EatFruit ();
                animations.Player_Comida_Sana ();
                GetComponent<Inputs> ().ChangePlayer (2);
                effectoComidaSana.Play ();
            }
        }
       
        if (collision.gameObject.name == "LimiteBottom") {
            Debug.Log ("LIMITE BOTTOM");
            isCollisionLimitBottom = true;
        }        
        if (collision.gameObject.name == "LimiteLeft") {
            isCollisionLimitLeft = true;
            Debug.Log ("LIMITE LEFT");
        }
        if (collision.gameObject.name == "LimiteRight") {
            isCollisionLimitRight = true;
            Debug.Log ("LIMITE Right");
        }
        // The flag is set before Explode because Explode checks it. Player_Die and the enemy's
        // Bomba_Die clip play even when the player is already dead, and in that case Explode does
        // nothing.
        if ((collision.gameObject.name == "Enemy" || collision.gameObject.name == "Enemy_Mov")) {
            isCollisionBomb = true;
            animations.Player_Die ();
            collision.gameObject.GetComponent<tk2dSpriteAnimator> ().Play ("Bomba_Die");            
            Explode ();
            // Hides the enemy 0.25 s later, so the Bomba_Die clip shows for that long.
            StartCoroutine (TimeChangeSprite(collision.gameObject));
        }
        if (collision.gameObject.name == "Finish") {
            GameObject.Find ("MUSIC_LEVEL").GetComponent<Music> ().CuentaAtrasLevelPass ();
            GameObject.Find ("MUSIC_LEVEL").GetComponent<Music> ().MusicLevelStop ();
            isFinish = true;
            TouchEffectStop ();
            GameObject.Find ("Particulas_Level_Pass").GetComponent<ParticleSystem> ().Play ();
            // Ads start at most once, and only if an object named UnityADS exists in the scene.
            if (!ADSSHOW)
				if (GameObject.Find ("UnityADS") != null) {
					ADSSHOW = true;
					GameObject.Find ("UnityADS").GetComponent<ADS>().AdverseitmentInit();
				}
        }
    }
    /// <summary>
    /// Checks the name again after the wait, then deactivates the object rather than destroying it.
    /// </summary>
    IEnumerator TimeChangeSprite(GameObject enemy)
    {
        yield return new WaitForSeconds(0.25f);
        if(enemy.gameObject.name == "Enemy_Mov" || enemy.gameObject.name == "Enemy"){
            enemy.gameObject.SetActive(false);      
        }            
    }
    /// <summary>
    /// Clears the food and boundary flags when an overlap ends. The bomb and finish flags have no
    /// exit case, so they stay set.
    /// </summary>
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "ComidaBasura")
        {
            IscomidaBasura = false;
        }
        if (collision.gameObject.name == "ComidaSana")
        {
            IscomidaSana = false;
        }
        if (collision.gameObject.name == "LimiteLeft")
        {
            isCollisionLimitLeft = false;
        }
        if (collision.gameObject.name == "LimiteRight")
        {
            isCollisionLimitRight = false;
        }
        if (collision.gameObject.name == "LimiteBottom")
        {
            isCollisionLimitBottom = false;
        }        
    }
    /// <summary>
    /// Start must run before any trigger, because it caches Animations and both bars that the
    /// handlers use; isLive starts true here.
    /// </summary>
    void Start () {
        isCollisionLimitLeft = false;
        isCollisionLimitRight = false;
        isCollisionBomb = false;
        isFinish = false;
        isLive = true;        
        animations = gameObject.GetComponent<Animations>();
        progressBar = GameObject.Find("Progress_Bar");
        progressBarVelocity = GameObject.Find("Progress_Bar2");
        touchEffect.transform.localPosition = new Vector3(-118.0f,-593.0f,164.5f);
        ADSSHOW = false;
    }

    /// <summary>
    /// On the listed scene indices this calls ChangePlayer(3) every frame, so it always follows any
    /// ChangePlayer(1) or (2) that a food trigger made.
    /// </summary>
    void Update () {

        if (Application.loadedLevel == 10 ||
            Application.loadedLevel == 14 ||
            Application.loadedLevel == 17 ||
            Application.loadedLevel == 25 ||
            Application.loadedLevel == 26)
            GetComponent<Inputs>().ChangePlayer(3); //Comida especial
    }

   
}
