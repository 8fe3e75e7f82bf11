/*
 * Builds a multiplication question with three answer choices. The panel sits 10 units above its
 * start until PanelActive returns it there. NumeroAleatorio_Resultado draws two factors, writes
 * them to labels and computes the product plus two decoys. Rellenar then puts the product in a
 * randomly chosen slot, which CorrectButton reports. Start must find the factor labels before the
 * first question is built.
 */
using UnityEngine;

public class ParentalGate : MonoBehaviour {
	//GAMEOBJECT
	private GameObject MULTIPLICACION_1; //LABEL MULTIPLICACION
	private GameObject MULTIPLICACION_2; //LABEL MULTIPLICACION
	//INT 
	private int INTnumeroMulti_1;//numerador aleatorio
	private int INTnumeroMulti_2;//numerador aleatorio
	/// <summary>
	/// The correct product; resultado_2 and resultado_3 are the wrong choices.
	/// </summary>
	private int resultado; //RESUTLADOS DE LAS MULTIPLICACIONES
	private int resultado_2;
	private int resultado_3;
	/// <summary>
	/// Slot, 1 to 3, that holds the correct product.
	/// </summary>
	private int aleatorioBoton;
	//Control de la poscion
	private Vector2 positionIni;
	private Vector2 positionChange;
	private string typeButton;

	public int CorrectButton(){
		return aleatorioBoton;
	}

	public void PanelActive(string type){
		// Stored so TypeButton can report which button opened the gate.
		typeButton = type;
		transform.position = positionIni;
	}

	public string TypeButton(){
		return typeButton;
	}
	// Use this for initialization
	void Start () {
		//INICIALIZAMOS
		resultado = 0;
		resultado_2 = 0;
		resultado_3 = 0;
		aleatorioBoton = 0;
		MULTIPLICACION_1 = GameObject.Find("MULTIPLICACION_1");
		MULTIPLICACION_2 = GameObject.Find("MULTIPLICACION_2");
		NumeroAleatorio_Resultado();
		// Recorded before the move so PanelActive can return here; as a Vector2 it sets z to 0
		// when assigned back.
		positionIni = gameObject.transform.position;
		positionChange= new Vector2(gameObject.transform.position.x,gameObject.transform.position.y+10);
		transform.position = positionChange;
	}

	//OBTENER NUMERO ALEATORIO
	public void NumeroAleatorio_Resultado()
	{
		// Integer Random.Range excludes the upper bound, so this gives 1 to 3 and the factors
		// below 1 to 8.
		aleatorioBoton = Random.Range (1, 4);
		//SABER RESULTADOS ALEORIOS

		INTnumeroMulti_1 = Random.Range (1,9);
		INTnumeroMulti_2 = Random.Range (1,9);
		
		//ESCIRBIMOS EN LOS LABELS MULTIPLICACION 
		MULTIPLICACION_1.GetComponent<UILabel>().text = INTnumeroMulti_1.ToString();
		MULTIPLICACION_2.GetComponent<UILabel>().text = INTnumeroMulti_2.ToString();
		//RESULTADOS DE LAS POSIBLES RESPUESTAS.
		resultado = INTnumeroMulti_1 * INTnumeroMulti_2;
		// For 3 and 5 the choices are 15, 18 and 20.
		resultado_2 = resultado + INTnumeroMulti_1;
		resultado_3 = resultado + INTnumeroMulti_2;
		//Comparamos si el resultado_2 esta resultado 3
		if(resultado_2 == resultado_3)
		{
			// Equal factors make equal decoys, e.g. 4 and 4 give 16, 20, 20; this turns the first
			// 20 into 19.
			resultado_2 = resultado_2 - 1;
		}
		//RELLENAR POSICIONES BOTON
		Rellenar ();
	}

	private void Rellenar()
	{
		// In case 2 the decoys also swap slots: resultado_3 goes to slot 1 and resultado_2 to slot
		// 3.
		switch(aleatorioBoton.ToString()){
		case "1":
			GameObject.Find ("Respuesta1_Label").GetComponent<UILabel> ().text = resultado.ToString();
			GameObject.Find ("Respuesta2_Label").GetComponent<UILabel> ().text = resultado_2.ToString();
			GameObject.Find ("Respuesta3_Label").GetComponent<UILabel> ().text = resultado_3.ToString();
			break;
		case "2":
			GameObject.Find ("Respuesta2_Label").GetComponent<UILabel> ().text = resultado.ToString();
			GameObject.Find ("Respuesta1_Label").GetComponent<UILabel> ().text = resultado_3.ToString();
			GameObject.Find ("Respuesta3_Label").GetComponent<UILabel> ().text = resultado_2.ToString();
			break;
		case "3":
			GameObject.Find ("Respuesta3_Label").GetComponent<UILabel> ().text = resultado.ToString();
			GameObject.Find ("Respuesta1_Label").GetComponent<UILabel> ().text = resultado_2.ToString();
			GameObject.Find ("Respuesta2_Label").GetComponent<UILabel> ().text = resultado_3.ToString();
			break;
		}
	}

	// Update is called once per frame
	void Update () {

	}
}
