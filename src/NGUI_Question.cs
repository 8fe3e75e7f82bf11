/*
 * Sits on each of three answer buttons and branches on the button's own name. A click is accepted
 * only on that option's listed scene indices, which sets the option's flag. Otherwise the button's
 * pressed colour changes and the buttonIncorrect sound plays. Update polls Options every frame,
 * and once any flag is set it switches the level-pass panel, moves and enables the singing
 * cartoon, plays the congratulation particles and saves the scene index as progress.
 */
using UnityEngine;

public class NGUI_Question : MonoBehaviour
{

    /// <summary>
    /// Each instance has its own three flags. A click sets at most one, and nothing here clears
    /// them once set.
    /// </summary>
    private bool question1;
    private bool question2;
    private bool question3;
    public GameObject questions1;
    public GameObject questions2;
    public GameObject questions3;
    int aleatorio;
    void OnClick()
    {
        switch (this.gameObject.name)
        {
            case "OPCION_1":
                // Each scene index from 2 to 41 appears in exactly one of the three lists, so on
                // those scenes exactly one option is accepted. For example, on scene 5 only
                // OPCION_1 sets its flag.
                if (Application.loadedLevel != 2 &&
                    Application.loadedLevel != 5 &&
                    Application.loadedLevel != 8 &&
                    Application.loadedLevel != 13 &&
                    Application.loadedLevel != 14 &&
                    Application.loadedLevel != 20 &&
                    Application.loadedLevel != 22 &&
                    Application.loadedLevel != 25 &&
                    Application.loadedLevel != 30 &&
                    Application.loadedLevel != 34 &&
                    Application.loadedLevel != 38 &&
                    Application.loadedLevel != 39)
                {
                    // On any scene not in the list, the click changes the button's pressed colour
                    // and plays buttonIncorrect without setting a flag.
                    questions1.GetComponent<UIButton>().pressed = new Color(255, 0, 0);
                    GameObject.Find("buttonIncorrect").GetComponent<AudioSource>().Play();
                }
                else
                {
                    question1 = true;                    
                }
                break;
            case "OPCION_2":
                if (Application.loadedLevel != 4 &&
                   Application.loadedLevel != 7 &&
                   Application.loadedLevel != 9 &&
                   Application.loadedLevel != 10 &&
                   Application.loadedLevel != 11 &&
                   Application.loadedLevel != 12 &&
                   Application.loadedLevel != 18 &&
                   Application.loadedLevel != 19 &&
                   Application.loadedLevel != 23 &&
                   Application.loadedLevel != 26 &&
                   Application.loadedLevel != 29 &&
                   Application.loadedLevel != 31 &&
                   Application.loadedLevel != 35 &&
                   Application.loadedLevel != 36 &&
                   Application.loadedLevel != 40 &&
                   Application.loadedLevel != 41)
                {
                    questions2.GetComponent<UIButton>().pressed = new Color(255, 0, 0);
                    GameObject.Find("buttonIncorrect").GetComponent<AudioSource>().Play();
                }
                else
                {
                    question2 = true;                    
                }
                break;
            case "OPCION_3":
                if (Application.loadedLevel != 3 &&
                  Application.loadedLevel != 6 &&
                  Application.loadedLevel != 15 &&
                  Application.loadedLevel != 16 &&
                  Application.loadedLevel != 17 &&
                  Application.loadedLevel != 21 &&
                  Application.loadedLevel != 24 &&
                  Application.loadedLevel != 27 &&
                  Application.loadedLevel != 28 &&
                  Application.loadedLevel != 32 &&
                  Application.loadedLevel != 33 &&
                  Application.loadedLevel != 37)
                {
                    questions3.GetComponent<UIButton>().pressed = new Color(255, 0, 0);
                    GameObject.Find("buttonIncorrect").GetComponent<AudioSource>().Play();
                }
                else
                {
                    question3 = true;
                }
                break;
        }
    }
    /// <summary>
    /// Polled from Update each frame, so once any flag is set these calls repeat on every later
    /// frame.
    /// </summary>
    void Options()
    {
        if (question1 || question2 || question3)
        {
            GameObject.Find("Panel_Level_Pass").GetComponent<PanelLevelPass>().PanelChange();
            GameObject player = GameObject.Find("Player_" + GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer());
            // Moves the singing cartoon to the selected player and enables its source. Music.Start
            // set that source to play on awake, so enabling it starts it.
            GameObject.Find("cartoonCantando").transform.position = player.transform.position;
            GameObject.Find("cartoonCantando").GetComponent<AudioSource>().enabled = true;
            GameObject.Find("Particulas_Congrats").GetComponent<ParticleSystem>().Play();
            // Saves the current scene index as progress only from index 2 on.
            if (Application.loadedLevel >= 2)
            {
                GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().GuardaDatosLevel(Application.loadedLevel);
            }
        }
    }
    void Start()
    {        
        question1 = false;
        question2 = false;
        question3 = false;
    }     
    void Update()
    {        
        Options();
    }
}
