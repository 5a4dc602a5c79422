using UnityEngine;

/*Esta clase es el manejador de todos los botones que aparecen en la escena del menú
 *de selección de controles.
*/
[System.Serializable]
public class ManejadorBotonesMenuControles : MonoBehaviour
{
	//*****************VARIABLES PARA EL SLIDER DE SENSIBILIDAD************************

	//Variable que va a indicar el valor del slider en cada momento.
	private float sliderValue;
	
	//Máximo valor que va  a tener el slider.
	private float maxSliderValue = 1;
	
	//Variables que van a indicar las dimensiones del slider. Más abajo son inicializadas en función del tamaño de
	//la pantalla del dispositivo móvil.
	private float AnchoSlider;
	private float AltoSlider;
	
	//Variables que van a indicar la posición del slider en cada momento. Más abajo son inicializadas en función del tamaño de
	//la pantalla del dispositivo móvil.
	private float PosXSlider;
	private float PosYSlider;
	
	//Skin que vamos a utilizar para el slider de sensibilidad.
	public GUISkin MiSkin;
	//*********************************************************************************
	
	//***************BOTON PARA VOLVER AL MENÚ PRINCIPAL*******************************
	
	//Textura del botón para volver al menu principal.
	public GUITexture ImagenBotonMenuPrincipal;
	
	//Indica si el boton del menú principal ha sido pulsado.
	private bool BotonMenuPrincipalPulsado = false;
	//*********************************************************************************
	
	public GUITexture FondoLabel;
	
	//Reproductor de efectos de sonido
	private AudioSource EfectoSonidoBoton;
	
	//Situamos el elemento interactivo en la escena.
	public virtual void Awake () 
	{
		this.SituarBotones();
		EstablecerParametrosOnGUI();
		EfectoSonidoBoton = (AudioSource)this.GetComponent(typeof(AudioSource));
	}
	
	//Consideramos como valor inicial del slider el valor obtenido de la
	//sensibilidad de los controles almacenado en las preferencias de usuario.
	public virtual void Start () 
	{
		sliderValue = PlayerPrefs.GetFloat("SensibilidadControles", 0.5f);
	}
	
	//Cada icono 3d que representa el tipo de control hará que el juego busque en ese elemento y almacene
	//su información en las Preferencias.
	public virtual void Update () 
	{
		RaycastHit impacto = new RaycastHit();
		for (int i = 0; i < Input.touchCount; i++)
		{
			Ray rayo = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			if(Physics.Raycast(rayo, out impacto, 1000000))
			if(impacto.collider.gameObject.name == "Control_1")
			{
				PlayerPrefs.SetString("Control", "Accelerometer");
			}
			else
			if(impacto.collider.gameObject.name == "Control_2")
			{
				PlayerPrefs.SetString("Control", "Buttons");
			}
		}		
		
		//Si el toque se efectúa sobre el boton de volver al menu, dicho boton se volverá transparente,
		//y al soltarlo sonará el efecto y se cargará la escena intermedia.
		for (int i2 = 0; i2 < Input.touchCount; i2++)
		{
			if(ImagenBotonMenuPrincipal.HitTest(Input.GetTouch(i2).position))
			{
				Color colorPulsado = ImagenBotonMenuPrincipal.color;
				colorPulsado.a = 0.3f;
				ImagenBotonMenuPrincipal.color = colorPulsado;
				BotonMenuPrincipalPulsado = true;
			}
		}
		if(Input.touchCount == 0)
		{
			if(BotonMenuPrincipalPulsado)
			{
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
				BotonMenuPrincipalPulsado = false;
				Color colorNormal = ImagenBotonMenuPrincipal.color;
				colorNormal.a = 0.7f;
				ImagenBotonMenuPrincipal.color = colorNormal;
				Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");	
			}
		}
	}
	
	//Dibujamos el objeto slider de sensibilidad.
	public virtual void OnGUI () 
	{
		GUILayout.BeginArea(new Rect(PosXSlider,PosYSlider,AnchoSlider*1.05f,AltoSlider));
		{
			GUILayout.BeginHorizontal();
			{
				//Asignamos las dimensiones, posiciones y el color que deseemos a las barras del slider.
				GUI.skin = MiSkin;
				MiSkin.horizontalSlider.fixedHeight=Screen.width/40;
				MiSkin.horizontalSliderThumb.fixedHeight=Screen.width/40;
				MiSkin.horizontalSliderThumb.fixedWidth=Screen.width/40;		
			
				//Recuperamos el valor del slider y lo asignamos a sliderValue
    			sliderValue = GUILayout.HorizontalSlider(sliderValue , 0f , maxSliderValue);
    			
    			//Asignamos el valor del slider a las Preferencias, para que se usen en controles y disparo
    			//y tenga así eficacia real en el juego
    			PlayerPrefs.SetFloat("SensibilidadControles",sliderValue);
    		}
			GUILayout.EndHorizontal();
			}
		GUILayout.EndArea();
		
		//Dibujamos etiquetas informativas. No todas ellas son editables posteriormente. 
		//Sólo la indicación de sensibilidad puede ser modificado por el propio usuario a través del widget slider.
		GUI.Label(new Rect(PosXSlider,Screen.height/2,AnchoSlider, AltoSlider), "ADJUST SENSIBILITY");
		GUI.Label(new Rect(PosXSlider,Screen.height*0.02f,AnchoSlider, AltoSlider), 
			"SELECTED CONTROL : " + PlayerPrefs.GetString("Control", "Buttons"));
	}
	
	//Función para situar correctamente los controles (Interactive) en la pantalla del móvil.
	public virtual void SituarBotones ()
	{
		//Asignamos el valor de opacidad de las imágenes de los controles de juego.
		Color colorBoton = ImagenBotonMenuPrincipal.color;
		colorBoton.a = 0.7f;
		ImagenBotonMenuPrincipal.color = colorBoton;
		
		/*
		 * Boton volver vertical
		 * Lo inicializamos a 0
		 */
		ImagenBotonMenuPrincipal.transform.position = Vector3.zero;
		
		Vector3 posicionBoton = ImagenBotonMenuPrincipal.transform.position;
		posicionBoton.z = 1;
		ImagenBotonMenuPrincipal.transform.position = posicionBoton;
		ImagenBotonMenuPrincipal.transform.localScale = Vector3.zero;
		
		//Ancho del botón en relación proporcional a la pantalla del móvil.
		Rect insetBoton = ImagenBotonMenuPrincipal.pixelInset;
		insetBoton.width = Screen.width/2.2f;
		ImagenBotonMenuPrincipal.pixelInset = insetBoton;
		
		//Alto del botón en relación proporcional a la pantalla del móvil.
		insetBoton = ImagenBotonMenuPrincipal.pixelInset;
		insetBoton.height = Screen.height/9;
		ImagenBotonMenuPrincipal.pixelInset = insetBoton;
		
		//Centrado horizontalmente. Argumentos: Columnas que recorremos + dimensión del botón.
		float xBoton = Screen.width/2-ImagenBotonMenuPrincipal.pixelInset.width/2;
		insetBoton = ImagenBotonMenuPrincipal.pixelInset;
		insetBoton.x = xBoton;
		ImagenBotonMenuPrincipal.pixelInset = insetBoton;
		
		//Situamos el Y del botón en la zona inferior de la pantalla.
		insetBoton = ImagenBotonMenuPrincipal.pixelInset;
		insetBoton.y = Screen.height*0.19f;
		ImagenBotonMenuPrincipal.pixelInset = insetBoton;
		
		/*Etiqueta para el slider de la sección sensibilidad.*/
		/*
	    * Lo inicializamos a 0
	    */
		FondoLabel.transform.position = Vector3.zero;
		
		Vector3 posicionFondo = FondoLabel.transform.position;
		posicionFondo.z = 1;
		FondoLabel.transform.position = posicionFondo;
		FondoLabel.transform.localScale = Vector3.zero;
		
		//Ancho del fondo en relación proporcional a la pantalla del móvil.
		Rect insetFondo = FondoLabel.pixelInset;
		insetFondo.width = Screen.width;
		FondoLabel.pixelInset = insetFondo;
		
		//Alto del fondo en relación proporcional a la pantalla del móvil.
		insetFondo = FondoLabel.pixelInset;
		insetFondo.height = Screen.height/3;
		FondoLabel.pixelInset = insetFondo;
		
		//Centrado horizontalmente. Argumentos: Columnas que recorremos + dimensión del fondo.
		float xFondo = Screen.width/2-FondoLabel.pixelInset.width/2;
		insetFondo = FondoLabel.pixelInset;
		insetFondo.x = xFondo;
		FondoLabel.pixelInset = insetFondo;
		
		//Situamos el Y del fondo en la zona superior de la pantalla.
		float yFondo = Screen.height-FondoLabel.pixelInset.height;
		insetFondo = FondoLabel.pixelInset;
		insetFondo.y = yFondo;
		FondoLabel.pixelInset = insetFondo;
	}
	
	//Función para establecer los parámetros del slider "sensibilidad" en función de las dimensiones de el dispositivo móvil
	//utilizado por el jugador.
	public virtual void EstablecerParametrosOnGUI ()
	{
		//Título del slider
		MiSkin.label.alignment = TextAnchor.MiddleCenter;
		MiSkin.label.normal.textColor = Color.white;
		MiSkin.label.fontSize = Screen.width/40;
		
		AnchoSlider = Screen.width/1.5f;
		AltoSlider = Screen.height/8;
		PosXSlider = Screen.width/2-AnchoSlider/2;
		PosYSlider = Screen.height/1.6f;
	}
	
	//Función principal de la clase.
	public virtual void Main ()
	{
	}
	
	
}
