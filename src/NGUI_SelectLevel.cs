/*
 * Drives the level-select menu. Each frame it hides the padlocks up to the saved level and
 * disables clicks on later level buttons. A click on a level button shows the loading panel, stops
 * the menu music and loads that level after 5 s.
 */
using UnityEngine;
using System.Collections;

public class NGUI_SelectLevel : MonoBehaviour {

    Vector3 panelSelectLevePosIni;
    GameObject panelCargando;

    int nextCandado;
    /// <summary>
    /// Stops the menu music, waits 5 s, then loads "Level_" plus the suffix; a button named Level_7
    /// loads Level_7.
    /// </summary>
    IEnumerator Timer(string level)
    {
        GameObject.Find("MUSIC_MENU").GetComponent<Music>().MusicMenu();
        yield return new WaitForSeconds(5.0f);
        Application.LoadLevel("Level_" + level);
    }
    void OnClick()
    {
        // Relies on exactly one part after '_'; a name without '_' throws on partes[1].
        string[] partes = gameObject.name.Split(new char[] { '_' });
        
        StartCoroutine(Timer(partes[1]));       
        
        GameObject.Find("Panel_Menu_SelectLevel").transform.position = panelSelectLevePosIni;
        GameObject.Find("Panel_Menu_SelectLevel_2").transform.position = panelSelectLevePosIni;
        // Both select panels return to the stored start position, and the loading panel shows
        // during the wait.
        panelCargando.GetComponent<UIPanel>().enabled = true;
    }
   
	void Start () {
        panelCargando = GameObject.Find("Panel_Cargando");

        panelSelectLevePosIni = GameObject.Find("Panel_Menu_SelectLevel").transform.position;
        GameObject.Find("Panel_Menu_SelectLevel_2").gameObject.transform.position = panelSelectLevePosIni;
        nextCandado = 2;
    }

    void Update()
    {
       
        // Runs only while nextCandado is not past the saved level; it grows once per unlocked
        // padlock, so the loop stops repeating after the first pass.
        if (nextCandado <= GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaDatosLevel())
        {
            // With saved level 5, j runs from 2 to 5, hiding Candado_2 to Candado_5 and raising
            // nextCandado from 2 to 6. GameObject.Find skips inactive objects, so the null check
            // covers padlocks that are already hidden.
            for(int j = 2; j<=GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaDatosLevel();j++){
                if (GameObject.Find("Candado_" + j) != null)
                {
                    GameObject.Find("Candado_" + j).gameObject.SetActive(false);
                }
                nextCandado++;
            }            
            
        }
        // Disables colliders on Level_ buttons above the saved level, up to Level_40, every frame.
        // With saved level 5, Level_6 through Level_40 cannot be clicked.
        for (int j = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaDatosLevel() + 1; j < 41; j++)
        {
            if (GameObject.Find("Level_" + j) != null)
            {
                GameObject.Find("Level_" + j).gameObject.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

	       
}
