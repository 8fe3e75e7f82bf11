/*
 * Lets the player drag the selected Player_n object with a finger and drives the feedback around
 * that drag. Update runs InputMobile only while the player is live, the GO button is pressed and
 * the level is unfinished. A drag starts by hitting the player's 2D collider and sets isTouch,
 * which other scripts read through IsTouch. While no drag is active a two-second countdown runs,
 * and reaching zero reloads the current scene. ChangePlayer changes the sprite's scale and follow
 * speed through coroutines whose _entra flags block repeats.
 */
using UnityEngine;
using System.Collections;

public class Inputs : MonoBehaviour {
	
	private GameObject player;
	public Camera MainCamera;	
	private Vector3 mousePosition;
	
	private Animations animations;
    private MachineStates machinesStates;
	
	private bool isTouch;
	
	public GameObject panelTouch;
	
	RaycastHit hit;
	
	public GameObject animTouchAdvert;
	
	public GameObject planeDanger;
	
	private bool time;
	/// <summary>
	/// Seconds left without a drag before the scene restarts; set to 2 in Start and again each
	/// frame while dragging.
	/// </summary>
	private float _timeWithoutTouch;
	
	public GameObject GO;	
	private int numPlayer;
	
	private float _velocity;
	
	private bool _entra;
	private bool _entra2;
	private bool _entra3;
	
	private Vector3 scale;
	
	public bool IsTouch()
	{
		return isTouch;		
	}
	
	private void InputMobile()
	{
		panelTouch.transform.position = player.transform.position;
		// Restores the transform scale captured in Start each frame; size changes go through
		// tk2dSprite.scale instead.
		player.transform.localScale = scale;
		
		int num = 0;

		foreach (Touch touch in Input.touches)
		{
			Vector2 worldVector = MainCamera.ScreenToWorldPoint(new Vector2(touch.position.x, touch.position.y));
			
			//Raycast de la posición x e y del dedo
			RaycastHit2D hit = Physics2D.Raycast(worldVector, Vector2.zero);
			
			// Ending or cancelled touches drop the drag and show the danger plane and touch hint;
			// other touches are counted in num, which accumulates across the loop.
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				animations.Player_Damage_Stop();
				isTouch = false;
				panelTouch.GetComponent<UIPanel>().enabled = true;
				if(isTouch == false)
				{
					planeDanger.GetComponent<Renderer>().enabled = true;
					planeDanger.gameObject.SetActive(true);
					
					animTouchAdvert.gameObject.SetActive(true);
				    animTouchAdvert.gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, animTouchAdvert.gameObject.transform.position.z);
					machinesStates.TouchEffectStop();
				}
			}
			else
			{
				num++;
			}	

			// The drag block runs while exactly one non-ending touch has been counted, so with two
			// fingers down only the first one moves the player.
			if(num > 0 && num<2)
			{
				
				if(hit.collider != null)
			    {
				    if(hit.collider.name == "Player_"+numPlayer)
				    {
					    isTouch = true;
						time = false;

					    panelTouch.GetComponent<UIPanel>().enabled = false;
					    //Para desactivar la animación de touch o twist! Porque se convierte en Play
					    animTouchAdvert.gameObject.SetActive(false);
				    }
			    }
					if(isTouch == true)
					{
						planeDanger.gameObject.SetActive(false);
						machinesStates.TouchEffectPlay();
					}
				
				
				animations.Player_Damage_Play();
				// Each frame covers deltaTime*_velocity of the remaining gap to a point 250 units
				// above the finger, e.g. about 0.13 of it at 60 fps with _velocity 8.
				transform.position = Vector2.Lerp(transform.position, new Vector2(worldVector.x, worldVector.y + 250), Time.deltaTime*_velocity);
				if(player.transform.position.y <= GameObject.Find("LimiteBottom").transform.position.y)
				{
					player.transform.position = new Vector2(player.transform.position.x, player.transform.position.y + 100);
				}
			}
		}
	}
	
	/// <summary>
	/// Mouse version of InputMobile: releasing the button ends the drag, and holding it checks for
	/// a hit on the player and follows the cursor 150 units above it.
	/// </summary>
	private void InputOrdenador()
	{
		panelTouch.transform.position = player.transform.position;
		player.transform.localScale = scale;
		
		if(Input.GetMouseButtonUp(0))
		{
			animations.Player_Damage_Stop();
			isTouch = false;
			panelTouch.GetComponent<UIPanel>().enabled = true;
			
			animTouchAdvert.gameObject.SetActive(true);
						
			if(isTouch == false)
			{
				planeDanger.GetComponent<Renderer>().enabled = true;
				planeDanger.gameObject.SetActive(true);
				machinesStates.TouchEffectStop();
			}
		}
		if(Input.GetMouseButton(0))
		{
			mousePosition = Input.mousePosition;
			mousePosition = MainCamera.ScreenToWorldPoint(mousePosition);

			//Raycast de la posición x e y del Player
			RaycastHit2D hit = Physics2D.Raycast(MainCamera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if(hit.collider != null)
			{
				if(hit.collider.gameObject.name == "Player_"+numPlayer)
				{
					isTouch = true;
					time = false;
					animTouchAdvert.gameObject.SetActive(false);
				}
			}

			if(isTouch == true)
			{
				player.GetComponent<Animation>().Stop("Player_Touch");
						
				planeDanger.gameObject.SetActive(false);
				
				machinesStates.TouchEffectPlay();
			}
			if(player.transform.position.y <= GameObject.Find("LimiteBottom").transform.position.y)
			{
				player.transform.position = new Vector2(player.transform.position.x, 
			                                        player.transform.position.y + 250);
			}

			if(Input.mousePosition.x < Screen.width-15)
			{
				// Screen.width / Screen.width is the integer 1, so this needs x above 16; together
				// these tests keep the cursor more than about 15 pixels inside each screen edge.
				if(Input.mousePosition.x > Screen.width / Screen.width+15)
				{
					if(Input.mousePosition.y < Screen.height-15)
					{
				        if(Input.mousePosition.y > Screen.height / Screen.height+15 && isTouch == true)
				        {
					        animations.Player_Damage_Play();
							panelTouch.GetComponent<UIPanel>().enabled = false;				
							transform.position = Vector2.Lerp(transform.position, new Vector2(mousePosition.x, mousePosition.y+150), Time.deltaTime*_velocity);
						}
					}
				}
			}
		}
	}

	private void TimeTouch()
	{
		if(_timeWithoutTouch > 0)
		{
			_timeWithoutTouch -= Time.deltaTime;
		}
		// Once the countdown reaches zero, time stays true until a new hit on the player clears
		// it, and Update reloads the scene while it is true.
		if(_timeWithoutTouch <= 0)
		{
			time = true;
		}
	}
	
	IEnumerator TimeChange(int type)
    {
		// Type 1 grows the sprite by 0.05 per axis and cuts the follow speed by 0.75 while both
		// axes are below 0.9, e.g. scale 0.5 and speed 8 become 0.55 and 7.25; type 2 does the
		// reverse while both are above 0.5. Each flag blocks a repeat for 0.5 s.
		if(type == 1)
		{
			if(player.GetComponent<tk2dSprite>().scale.x < 0.9f)
			{
				if(player.GetComponent<tk2dSprite>().scale.y < 0.9f)
				{
					_velocity = _velocity - 0.75f;
				    player.GetComponent<tk2dSprite>().scale = new Vector3(player.GetComponent<tk2dSprite>().scale.x + 0.05f, player.GetComponent<tk2dSprite>().scale.y + 0.05f, player.GetComponent<tk2dSprite>().scale.z);
				    _entra = true;
				    yield return new WaitForSeconds (0.5f);
				    _entra = false;
				}
			}
		}
		if(type == 2)
		{
			if(player.GetComponent<tk2dSprite>().scale.x > 0.5f)
			{
				if(player.GetComponent<tk2dSprite>().scale.y > 0.5f)
				{
					_velocity = _velocity + 0.75f;
				    player.GetComponent<tk2dSprite>().scale = new Vector3(player.GetComponent<tk2dSprite>().scale.x - 0.05f, player.GetComponent<tk2dSprite>().scale.y - 0.05f, player.GetComponent<tk2dSprite>().scale.z);
				    _entra2 = true;
                    yield return new WaitForSeconds (0.5f);
				    _entra2 = false;
				}
			}
		}
	}
	
	IEnumerator TimeChangePesoVelocity(int type, int aumento)
    {
		if(type == 1)
		{
			// The aumento argument is replaced by 4, so one call lowers _velocity by 3, grows the
			// sprite by 0.2 per axis and moves the two progress sliders 0.6 in opposite
			// directions.
			aumento = 4;
			_velocity = _velocity - 0.75f*aumento;
			player.GetComponent<tk2dSprite>().scale = new Vector3(player.GetComponent<tk2dSprite>().scale.x + 0.05f*aumento, player.GetComponent<tk2dSprite>().scale.y + 0.05f*aumento, player.GetComponent<tk2dSprite>().scale.z);
			GameObject.Find("Progress_Bar").GetComponent<UISlider>().sliderValue += 0.6f;
			GameObject.Find("Progress_Bar2").GetComponent<UISlider>().sliderValue -= 0.6f;
			// Nothing in this class clears _entra3 after Start, so type 3 takes effect once per
			// scene load.
			_entra3 = true;
		}
		yield return 0;
    }
	
	public void ChangePlayer(int type)
	{
		if(type == 1 && _entra == false)
		{
			StartCoroutine(TimeChange(1));
		}
		else if(type == 2 && _entra2 == false)
		{
			StartCoroutine(TimeChange(2));
		}
		else if(type == 3 && _entra3 == false)
		{
			StartCoroutine(TimeChangePesoVelocity(1, 4));
		}
		
		// Outside IsComidaBasura, _entra is cleared at once, so type 1 can repeat without waiting
		// the 0.5 s.
		if(machinesStates.IsComidaBasura() == false)
		{
			_entra = false;
		}
	}

	// Use this for initialization
	void Start () {
		
		animations = gameObject.GetComponent<Animations>();
		machinesStates = gameObject.GetComponent<MachineStates>();
		
		// The danger plane keeps its scene scale at aspect 1.7 and above, and gets fixed sizes for
		// 1.5 to 1.7 and for narrower screens.
		if(GameObject.Find("Main Camera").GetComponent<Camera>().aspect >= 1.7f)
		{
			
		}
		else if(GameObject.Find("Main Camera").GetComponent<Camera>().aspect >= 1.5f)
		{
			planeDanger.gameObject.transform.localScale = new Vector3(153.3269f, planeDanger.gameObject.transform.localScale.y, 101.3844f);
		}
		else
		{
			print ("4:3");
			planeDanger.gameObject.transform.localScale = new Vector3(155.776f, planeDanger.gameObject.transform.localScale.y, 116.7887f);
		}

		planeDanger.gameObject.SetActive(false);
		planeDanger.GetComponent<Renderer>().enabled = false;
				
		time = false;
		_timeWithoutTouch = 2;
		
		numPlayer = GameObject.Find("GuardarDatos").GetComponent<GuardarDatos>().CargaSelectPlayer();
		player = GameObject.Find("Player_"+numPlayer);
		
		player.GetComponent<tk2dSpriteAnimator>().playAutomatically = true;
		
		_velocity = 8;
		_entra = false;
		_entra2 = false;
		_entra3 = false;
		
		scale = player.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		if(machinesStates.IsLive() == true && GO.GetComponent<NGUI_Start_Level>().IsGoPulsado() == true && machinesStates.IsFinish() == false)
		{
			InputMobile();

			if(isTouch == false)
			{
				TimeTouch();
				machinesStates.TouchEffectStop();
			}
			else
			{
				_timeWithoutTouch = 2;
			}
			
			if(time == true)
			{
				// Reloads the current scene, restarting the level after two seconds without a
				// drag.
				Application.LoadLevel(Application.loadedLevel);
			}
			
			animTouchAdvert.gameObject.transform.position = new Vector3(player.transform.position.x, player.transform.position.y, animTouchAdvert.gameObject.transform.position.z);
		}
	}
}
