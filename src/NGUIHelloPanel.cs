/*
 * Runs the opening screen. Start caches the panel, buttons, label and logo and nudges them upward.
 * A 6 s splash then plays the title animation and removes the logo, and after 17 s more the
 * language panel shifts and the hello panel hides. Clicks branch on the name of the object that
 * carries this script: YES loads scene 1, NO opens the language choice, and a language name closes
 * it and sets the Localization language.
 */
using UnityEngine;
using System.Collections;

public class NGUIHelloPanel : MonoBehaviour {

    GameObject panelLanguage;
    GameObject LanguageLabel;
    GameObject panelHello;
    GameObject Yes;
    GameObject No;
    string button;
    GameObject logo;
   
    /// <summary>
    /// NO and the language buttons move the same four objects by equal and opposite amounts, so one
    /// NO followed by one language choice puts them back where they were.
    /// </summary>
    void OnClick()
    {
        button = this.gameObject.name;
        if (button == "YES")
        {            
            Application.LoadLevel(1);
        }
        if(button == "NO"){
            panelLanguage.transform.position = new Vector3(panelLanguage.transform.position.x,panelLanguage.transform.position.y - 5.0f, panelLanguage.transform.position.z);
            Yes.transform.position = new Vector3(Yes.transform.position.x, Yes.transform.position.y + 2.5f, Yes.transform.position.z);
            No.transform.position = new Vector3(No.transform.position.x, No.transform.position.y + 2.5f, No.transform.position.z);
            LanguageLabel.transform.position = new Vector3(LanguageLabel.transform.position.x, LanguageLabel.transform.position.y + 2.5f, LanguageLabel.transform.position.z);
        }		
		// Reverses the NO offsets: the buttons and label move down 2.5 and the language panel
		// moves up 5.
		if (button == "ESPAÑOL" || button == "ENGLISH" || button == "ALEMAN" || button == "FRANCES" || button == "PORTUGUES" || button == "JAPONES")
		{
            Yes.transform.position = new Vector3(Yes.transform.position.x, Yes.transform.position.y - 2.5f, Yes.transform.position.z);
            No.transform.position = new Vector3(No.transform.position.x, No.transform.position.y - 2.5f, No.transform.position.z);            
            LanguageLabel.transform.position = new Vector3(LanguageLabel.transform.position.x, LanguageLabel.transform.position.y - 2.5f, LanguageLabel.transform.position.z);
			panelLanguage.transform.position = new Vector3(panelLanguage.transform.position.x,panelLanguage.transform.position.y + 5.0f, panelLanguage.transform.position.z);
		}
        
        // Sets currentLanguage on the Localization component of MyLanguage for the names that have
        // a case here; any other name leaves it unchanged.
        switch (button) { 
            case "ESPAÑOL":
               GameObject.Find("MyLanguage").GetComponent<Localization>().currentLanguage = "Espayol";                
                break;
            case "ENGLISH":
                GameObject.Find("MyLanguage").GetComponent<Localization>().currentLanguage = "English"; 
                break;
            case "FRANCES":
                GameObject.Find("MyLanguage").GetComponent<Localization>().currentLanguage = "Frances";
                break;
            case "PORTUGUES":
                GameObject.Find("MyLanguage").GetComponent<Localization>().currentLanguage = "Portugues";
                break;
        }
	}

    IEnumerator TimerWelcome()
    {
        // Started from LogoSplash, so this fires about 6 + 17 = 23 s after Start.
        yield return new WaitForSeconds(17.0f);
        panelLanguage.transform.position = new Vector3(panelLanguage.transform.position.x, panelLanguage.transform.position.y - 0.38f, panelLanguage.transform.position.z);
        panelHello.gameObject.SetActive(false);
    }

    void Start(){
        panelLanguage = GameObject.Find("Panel_Language");
        // The language panel rises 0.35 here and drops 0.38 in TimerWelcome, so it ends 0.03 below
        // where it began.
        panelLanguage.transform.position = new Vector3(panelLanguage.transform.position.x,panelLanguage.transform.position.y + 0.35f, panelLanguage.transform.position.z);
        Yes = GameObject.Find("YES");
        Yes.transform.position = new Vector3(Yes.transform.position.x, Yes.transform.position.y + 0.25f, Yes.transform.position.z);
        No = GameObject.Find("NO");
        No.transform.position = new Vector3(No.transform.position.x, No.transform.position.y + 0.25f, No.transform.position.z);
        panelHello = GameObject.Find("Panel__Anim_Inicial");
        LanguageLabel = GameObject.Find("Language");
        // Takes the label's height from NO's already raised y plus 0.25, not from the label's own
        // y.
        LanguageLabel.transform.position = new Vector3(LanguageLabel.transform.position.x, No.transform.position.y + 0.25f, LanguageLabel.transform.position.z);
        logo = GameObject.Find("LOGO");
		StartCoroutine (LogoSplash ());
    }   
	IEnumerator LogoSplash ()
	{
		// After 6 s, plays the title animation, removes the logo and starts the 17 s welcome
		// timer.
		yield return new WaitForSeconds (6.0f);          
		GameObject.Find("AnimacionRotulo").GetComponent<Animation>().Play();
		Destroy (logo);
		AnimaPlayer ();
	}
	void AnimaPlayer()
	{
        StartCoroutine(TimerWelcome());
	}
	void Update () {
    
	}
}
