/*
 * Central sound player, looked up by other scripts on objects named MUSIC_LEVEL and MUSIC_MENU.
 * Start reads the selected character number from GuardarDatos and finds Player_N. It then adds
 * runtime AudioSources for the character's fruit line, the countdown, the junk-food follow-up and
 * the level music, whose clip depends on the scene index band. The public methods play one-shot
 * effects, and some of them queue a delayed follow-up through a coroutine. From scene index 2 on,
 * Update keeps the sounds positioned on the player.
 */
using UnityEngine;
using System.Collections;

public class Music : MonoBehaviour {

    public AudioSource audioMenu;
    public AudioSource bomb;
    public AudioSource eatFruit;
    public AudioSource pedo;
    public AudioSource soundPostMuerte;
    /// <summary>
    /// The character number read in Start. It builds the Player_N name and the per-character fruit
    /// clip path.
    /// </summary>
    int numPlayer;
    GameObject player;

    public AudioSource yehaAudio;

    public AudioSource sonidoPersonaje_1;
    public AudioSource sonidoPersonaje_3;
    public AudioSource sonidoPersonaje_4;

    AudioSource musicLevel;
    public bool repeatCartoonCantando;

    AudioSource sonidPersonaje_FrutaSource;
    AudioSource cuentaAtras;
    /// <summary>
    /// Set once the countdown starts and never reset in this class, so a call after
    /// CuentaAtrasLevelPassStop does not restart it.
    /// </summary>
    bool isCuentaAtras;

    AudioSource sonidoPersonaje_ComidaBasura;   

    GameObject cartoonCantando;


    /// <summary>
    /// Plays the post-death sound one second after PlayBomb starts this coroutine.
    /// </summary>
    IEnumerator Timer()
    {
        yield return new WaitForSeconds(1.0f);
        SoundPostMuerte();
    }
    public void CuentaAtrasLevelPass()
    {
        if (!isCuentaAtras)
        {
            cuentaAtras.Play();
            isCuentaAtras = true;
        }
    }
    public void CuentaAtrasLevelPassStop()
    {
        cuentaAtras.Stop();
    }
    public void PanelLevelPass()
    {
        // Restarts the level music on a loop only while the player has not reached Finish. The
        // CancioSolsavanLevel clip plays at half volume.
        if (!GameObject.Find("Player_" + numPlayer).GetComponent<MachineStates>().IsFinish())
        {
            if (musicLevel.clip.name == "CancioSolsavanLevel")
            {
                musicLevel.volume = 0.5f;
            }
            musicLevel.loop = true;            
            repeatCartoonCantando = true;
            musicLevel.Play();
        }
    }
    public void YehaSound()
    {
        yehaAudio.Play();
    }
    public void SonidoPersonaje1()
    {
        sonidoPersonaje_1.Play();
    }
    public void SonidoPersonaje3()
    {
        sonidoPersonaje_3.Play();
    }
    public void SonidoPersonaje4()
    {
        sonidoPersonaje_4.Play();
    }
    public void SoundPostMuerte()
    {
        soundPostMuerte.Play();
    }
    public void PedoPlay()
    {
        pedo.Play();
        StartCoroutine(SonidoPlayerFruta("Basura"));
    }
    public void EatFruit()
    {        
        eatFruit.Play();
        StartCoroutine(SonidoPlayerFruta("Sana"));
    }
    /// <summary>
    /// Waits 0.5 s after the bite sound, then plays the character's fruit line for "Sana" and the
    /// junk-food follow-up for any other string.
    /// </summary>
    IEnumerator SonidoPlayerFruta(string comida)
    {
        yield return new WaitForSeconds(0.5f);       
        if (comida == "Sana")
        {            
            sonidPersonaje_FrutaSource.Play();
        }            
        else            
            sonidoPersonaje_ComidaBasura.Play();
        yield return 0;
    }
    public void PlayBomb()
    {
        bomb.Play();        
        StartCoroutine(Timer());
    }
    public void MusicLevelStop()
    {        
        // Disables the source instead of stopping it, which also silences it.
        musicLevel.enabled = false;  
    }
    public void MusicMenu()
    {

        audioMenu.Stop();
    }
    void PositionSound()
    {
        // Needs the player found in Start. Each source is null-checked before it is moved onto the
        // player.
        transform.position = player.transform.position;

        if (musicLevel != null)
            musicLevel.transform.position = player.transform.position;

        if (bomb != null)
            bomb.transform.position = player.transform.position;

        if (eatFruit != null)
            eatFruit.transform.position = player.transform.position;

        if (pedo != null)
            pedo.transform.position = player.transform.position;
        if (soundPostMuerte != null)
            soundPostMuerte.transform.position = player.transform.position;

        if (cuentaAtras != null)
            cuentaAtras.transform.position = player.transform.position;

        if (sonidPersonaje_FrutaSource != null)
           sonidPersonaje_FrutaSource.transform.position = player.transform.position;

        if (sonidoPersonaje_ComidaBasura != null)
            sonidoPersonaje_ComidaBasura.transform.position = player.transform.position;
    }
    void Start()
    {

        numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
        player = GameObject.Find("Player_" + numPlayer);

        repeatCartoonCantando = false;

        // Runtime sources are added to this object. The fruit clip path ends in the player number;
        // for example, player 2 loads Sonido_Player_2.
        sonidPersonaje_FrutaSource = gameObject.AddComponent<AudioSource>();
        sonidPersonaje_FrutaSource.clip = Resources.Load("SonidoComidaPersonaje/SonidoPlayerFrutaComida/Sonido_Player_" + numPlayer) as AudioClip;

        cuentaAtras = gameObject.AddComponent<AudioSource>();
        cuentaAtras.clip = Resources.Load("CuentaAtras") as AudioClip;
        cuentaAtras.loop = true;
        cuentaAtras.playOnAwake = false;
        isCuentaAtras = false;

        sonidoPersonaje_ComidaBasura = gameObject.AddComponent<AudioSource>();
        sonidoPersonaje_ComidaBasura.clip = Resources.Load("SonidoComidaPersonaje/SonidoPlayerComidaBasura/SonidoComidaBasuraDespuesPedo") as AudioClip;

        musicLevel = gameObject.AddComponent<AudioSource>();
        // Picks the clip by scene index band: below 12 gives Level_Sound, 12 to 21 gives
        // CancioSolsavanLevel, 22 to 30 gives MusicLevel_3, and 31 and up gives MusicLevel_2. For
        // example, scene 15 gets CancioSolsavanLevel.
        if(Application.loadedLevel < 12)
            musicLevel.clip = Resources.Load("Level_Sound") as AudioClip;
        else if(Application.loadedLevel >= 12 && Application.loadedLevel < 22)
            musicLevel.clip = Resources.Load("CancioSolsavanLevel") as AudioClip;
        else if(Application.loadedLevel >= 22 && Application.loadedLevel < 31)
            musicLevel.clip = Resources.Load("MusicLevel_3") as AudioClip;
        else if(Application.loadedLevel >= 31)
            musicLevel.clip = Resources.Load("MusicLevel_2") as AudioClip;

        // From scene index 2 on, the singing cartoon's source is set to loop and play on awake but
        // left disabled, so enabling it later starts playback.
        if (Application.loadedLevel > 1)
        {
            cartoonCantando = GameObject.Find("cartoonCantando");
            cartoonCantando.GetComponent<AudioSource>().loop = true;
            cartoonCantando.GetComponent<AudioSource>().playOnAwake = true;
            cartoonCantando.GetComponent<AudioSource>().enabled = false;
        }
    }
    void Update()
    {
        // Sounds follow the player only from scene index 2 on.
        if (Application.loadedLevel > 1)
        {
            PositionSound();
        }
    }
}
