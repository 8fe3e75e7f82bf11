/*
 * Wraps PlayerPrefs integer keys for the tutorial flag, intro flag, chosen player and highest
 * level reached, and stops game time while the app is paused.
 */
using UnityEngine;

public class GuardarDatos : MonoBehaviour 
{
	public void Tutorial(int tutorial)
	{
		PlayerPrefs.SetInt("TUTORIAL", tutorial);
	}
	
	public int CargaTutorial()
    {
        return PlayerPrefs.GetInt("TUTORIAL");
    }
	
	public void IntroStart(int start)
	{
		PlayerPrefs.SetInt("INTROSTART", start);
	}
	
	public int CargaIsStart()
    {
        return PlayerPrefs.GetInt("INTROSTART");
    }
	
	public void GuardaPlayer(int player)
	{
		PlayerPrefs.SetInt("PLAYERNUMBER", player);
	}
	
	public int CargaSelectPlayer()
    {
        int player = PlayerPrefs.GetInt("PLAYERNUMBER");
		// An unset key reads 0, so a fresh install, like any value outside 1 to 4, yields player
		// 1.
		if(player < 1 || player > 4)
		{
			player = 1;
		}
        return player;
    }
	
	public void GuardaDatosLevel(int level)
    {
        int datosGuardados = CargaDatosLevel();

        // Keeps only the highest level: saving 3 after 5 leaves 5 stored.
        if(level > datosGuardados)
        {
            PlayerPrefs.SetInt("LEVEL", level);
        }
    }
	
	public int CargaDatosLevel()
    {
        int level = PlayerPrefs.GetInt("LEVEL");

		if(level == 0)
		{
			level = 1;
		}
		
		return level;
	}
	
	void OnApplicationPause(bool pauseStatus)
    {        
        if(pauseStatus == true)
        {
            Time.timeScale = 0;
        }
        else
        {
			Time.timeScale = 1;
			// With timeScale at 1 this sets the physics step back to 0.02 s.
			Time.fixedDeltaTime = 0.02f * Time.timeScale;
        }
	}
	
	// Use this for initialization
	void Start (){	
		if(Application.loadedLevel == 2 && CargaTutorial() == 1)
		{
			Destroy(GameObject.Find("Anchor_TUTO"));
		}
	}
	
	// Update is called once per frame
	void Update () {	
	}
}
