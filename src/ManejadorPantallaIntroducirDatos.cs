/*
 * Shows a results screen with the lap count and destroyed-vehicle count read from
 * VariablesGlobales, a name text field and three GUITexture buttons: main menu, online ranking and
 * score upload. Awake finds the connecting-message object, then SituarBotones lays out the
 * buttons, background, title and message in pixels, and EstablecerParametrosOnGUI computes the
 * immediate-mode GUI rectangles and font sizes. Update dims a button and sets its pressed flag
 * when a touch begins on it, and acts on that flag once no finger remains on screen. The upload
 * branch starts the submit_highscore coroutine with the name that OnGUI keeps writing back into
 * NombreIntroducidoTextField.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ManejadorPantallaIntroducirDatos : MonoBehaviour {

	//-------------------------VARIABLES GUI-------------------
	private string NombreIntroducidoTextField;
	/// <summary>
	/// Together with PosX and PosY this is computed once from the screen size in
	/// EstablecerParametrosOnGUI; OnGUI draws the name field with them at a fixed height of 40
	/// pixels.
	/// </summary>
	private float AnchoTextField;
	private float PosX,PosY;
	public GUISkin MiSkin;
	/// <summary>
	/// Each pressed flag records that a touch began on that button; Update performs the action only
	/// when Input.touchCount drops to zero, so buttons fire on release, not on press.
	/// </summary>
	private bool BotonMenuPrincipalPulsado;
	public GameObject BotonMenuPrincipal;
	/// <summary>
	/// Filled in SituarBotones from the button GameObjects; used both for HitTest against touch
	/// positions and for the alpha changes that show the pressed state.
	/// </summary>
	private GUITexture ImagenBotonMenuPrincipal;
	private bool BotonVerClasificacionOnlinePulsado;
	public GameObject BotonVerClasificacionOnline;
	private GUITexture ImagenBotonVerClasificacionOnline;
	private bool BotonSubirPuntuacionOnlinePulsado;
	public GameObject BotonSubirPuntuacionOnline;
	private GUITexture ImagenBotonSubirPuntuacionOnline;
	public GameObject Fondo;
	public GUITexture Titulo;
	
	/// <summary>
	/// Found by name in Awake and hidden at the end of SituarBotones; submit_highscore shows it
	/// while the upload is pending and writes the outcome into TextoMensajeConectando.
	/// </summary>
	private GameObject ObjetoTextoMensajeConectando;
	private GUIText TextoMensajeConectando;
	
	//------------------------Variables para mostrar en el GUI-----------
	private int NumeroVueltas;
	private int NumeroVehiculosDestruidos;
	
	/// <summary>
	/// Rectangle of the laps and vehicles label drawn in OnGUI, computed in
	/// EstablecerParametrosOnGUI.
	/// </summary>
	private float Ancho_GUI_CRONO;
	private float Alto_GUI_CRONO;
	private float Posicion_X_CRONO;
	private float Posicion_Y_CRONO;
	
	private float AnchoPantalla;
	
	//----------Instrumental----------------
	private AudioSource EfectoSonidoBoton;//El efecto de sonido
	//-------------------------------
	
	//Metodo Constructor de la clase
	public ManejadorPantallaIntroducirDatos()
	{
		//Inicializamos las variables
		NombreIntroducidoTextField = "Enter name";

	}
	
	//Metodo de inicializacion
	//--------------------------
	public  virtual void Awake()
	{
		// Has to run before SituarBotones, which reads this object's GUIText component;
		// GameObject.Find only returns active objects, so it must be active when the scene loads.
		ObjetoTextoMensajeConectando =GameObject.Find("GUITextoMensajeConectando");	

		SituarBotones();
		
		EstablecerParametrosOnGUI();	
		
		
		// The clip of this AudioSource is the click played with PlayOneShot when a button is
		// released.
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
		
		
		
	}
	
	//-------------------------
	public virtual void Start () {
		// Inicializamos el Time Scale y el volumen del listener
		Time.timeScale = 1;
		// Sets normal game speed and full volume whatever their values were when this scene
		// loaded.
		AudioListener.volume = 1;
	
	}
	
	//Metodo Update
	//----------------------
	public virtual void Update () {
	
	
		//Cuando toca la pantalla
		for (int i = 0; i < Input.touchCount; i++) {
		
			// Only the first frame of a touch is tested; the else-if chain marks at most one
			// button per touch, checked in the order main menu, ranking, upload.
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				
				if (ImagenBotonMenuPrincipal.HitTest(Input.GetTouch(i).position)) 
				{
					//El boton menu principal esta pulsado y cambiamos su color
					float PulsadoGUICajaConfirmacionAlfa = 0.3f;
					// Alpha 0.3 shows the pressed state; the release branches restore 0.7, the
					// resting alpha set in SituarBotones.
					Color PulsadoGUIColorConfirmacion = ImagenBotonMenuPrincipal.color;						
					PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
					ImagenBotonMenuPrincipal.color = PulsadoGUIColorConfirmacion;	
					
					// Read by the release checks below, which are chained, so the main menu flag
					// takes precedence over the ranking flag and that one over the upload flag.
					BotonMenuPrincipalPulsado = true;
				}
				
				else if (ImagenBotonVerClasificacionOnline.HitTest(Input.GetTouch(i).position)) 
				{
					//El boton de ver clasificacion online esta pulsado y cambiamos su color
					float PulsadoGUICajaConfirmacionAlfa = 0.3f;
					Color PulsadoGUIColorConfirmacion = ImagenBotonVerClasificacionOnline.color;						
					PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
					ImagenBotonVerClasificacionOnline.color = PulsadoGUIColorConfirmacion;	
					
					// The ranking release branch loads another scene, so this flag is only read
					// until that load.
					BotonVerClasificacionOnlinePulsado = true;
				}
				
				else if (ImagenBotonSubirPuntuacionOnline.HitTest(Input.GetTouch(i).position)) 
				{
					//El boton de subir puntuacion online esta pulsado y cambiamos su color
					float PulsadoGUICajaConfirmacionAlfa = 0.3f;
					Color PulsadoGUIColorConfirmacion = ImagenBotonSubirPuntuacionOnline.color;						
					PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
					ImagenBotonSubirPuntuacionOnline.color = PulsadoGUIColorConfirmacion;	
					
					// Unlike the other two flags, this one is cleared by its own release branch,
					// which keeps the upload from starting again on later frames.
					BotonSubirPuntuacionOnlinePulsado = true;
				}

				
				
			}
		}
		
		//Cuando deja de tocar la pantalla 
		if (Input.touchCount==0 && BotonMenuPrincipalPulsado==true)
		{
			//Efecto de sonido
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			//Colocamos de nuevo el boton menu principal a opaco
			float PulsadoGUICajaConfirmacionAlfa = 0.7f;
			// Back to the resting alpha of 0.7 before the scene change.
			Color PulsadoGUIColorConfirmacion = ImagenBotonMenuPrincipal.color;						
			PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
			ImagenBotonMenuPrincipal.color = PulsadoGUIColorConfirmacion;	
			
			//Cargamos la escena intermedia
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
		}
		
			//Cuando deja de tocar la pantalla 
		else if (Input.touchCount==0 && BotonVerClasificacionOnlinePulsado==true)
		{
			//Efecto de sonido
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			//Colocamos de nuevo el boton ver clasificacion online a opaco
			float PulsadoGUICajaConfirmacionAlfa = 0.7f;
			// Restores the resting alpha of 0.7 before loading the ranking scene.
			Color PulsadoGUIColorConfirmacion = ImagenBotonVerClasificacionOnline.color;						
			PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
			ImagenBotonVerClasificacionOnline.color = PulsadoGUIColorConfirmacion;	
			
			//Cargamos la pantalla del ranking
			Application.LoadLevel("PANTALLA_LISTADO_SCORES_RANKING");
		}	

		//Cuando deja de tocar la pantalla 
		else if (Input.touchCount==0 && BotonSubirPuntuacionOnlinePulsado==true)
		{
			//Efecto de sonido
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			
			//Colocamos de nuevo el boton subir puntuacion online a opaco
			BotonSubirPuntuacionOnlinePulsado = false;
			// The flag was cleared just above, so this branch runs on a single frame per release
			// and the coroutine below starts once.
			float PulsadoGUICajaConfirmacionAlfa = 0.7f;
			Color PulsadoGUIColorConfirmacion = ImagenBotonSubirPuntuacionOnline.color;						
			PulsadoGUIColorConfirmacion.a = PulsadoGUICajaConfirmacionAlfa;
			ImagenBotonSubirPuntuacionOnline.color = PulsadoGUIColorConfirmacion;	
			
			//Subimos la puntuacion
			StartCoroutine(submit_highscore(NombreIntroducidoTextField, VariablesGlobales.NumeroTotalVueltas,VariablesGlobales.VehiculosDestruidos,VariablesGlobales.Circuito));
			
			//Le cambiamos la posicion al boton para que desaparezca
			BotonSubirPuntuacionOnline.SetActive(false);
			// After deactivation, the inset is also rebuilt with the same origin, z = 1 and zero
			// scale layout as in SituarBotones, but with x = 100000 pixels so the rectangle sits
			// far beyond the right edge.
			ImagenBotonSubirPuntuacionOnline.transform.position = new Vector3(0,0,0);
			int PosicionZImagenBotonSubirPuntuacionOnline = 1;
			ImagenBotonSubirPuntuacionOnline.transform.position =  new Vector3(ImagenBotonSubirPuntuacionOnline.transform.position.x,ImagenBotonSubirPuntuacionOnline.transform.position.y,PosicionZImagenBotonSubirPuntuacionOnline);
			ImagenBotonSubirPuntuacionOnline.transform.localScale= new Vector3(0,0,0);
			
			float AnchuraBoton = Screen.width/2.2f;
			Rect InsetBoton = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
			InsetBoton.width = AnchuraBoton;
			ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = InsetBoton;
			
			// Screen.height/9 is integer division: 1080 gives 120, 1000 gives 111.
			int AlturaBoton = Screen.height/9 ;
			InsetBoton = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
			InsetBoton.height = AlturaBoton;
			ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = InsetBoton;
		
			// Far right of any screen width, so the button cannot be hit-tested or seen.
			int PosicionX = 100000;			
			InsetBoton = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
			InsetBoton.x = PosicionX;
			ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = InsetBoton;
		
			float PosicionY = Screen.height/2.5f;
			InsetBoton = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
			InsetBoton.y = PosicionY;
			ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = InsetBoton;
		
			
		}					
	}

  /// <summary>
  /// Posts the action, name, lap count, destroyed vehicles and circuit as form fields through WWW,
  /// shows the connecting message, yields until the request completes, then replaces the message
  /// with a success or error text. The caller passes the VariablesGlobales values at the moment of
  /// release and the typed name, at most 20 characters from the text field, or "Enter name" if
  /// never edited.
  /// </summary>
  public virtual IEnumerator submit_highscore( string player_name, int numero_vueltas ,int numero_vehiculos_destruidos ,string circuito ) {
    WWWForm form = new WWWForm();
    form.AddField("action", "submit_highscore");
    form.AddField("name", player_name);
    form.AddField("vueltas", numero_vueltas);
    form.AddField("vehiculos_destruidos", numero_vehiculos_destruidos);
    form.AddField("circuito", circuito);
    string url = "http://www.highscores.example/Unity3D/DataBaseHighScoreBrutalDeathRacing.php";
    WWW w = new WWW(url, form);
    // Shows the message object hidden at the end of SituarBotones, still carrying the
    // "CONNECTING...." text set there.
    ObjetoTextoMensajeConectando.SetActive(true);
    yield return w;
    // Only w.error decides the message: null gives the success text; the response body is not
    // read.
    TextoMensajeConectando.text = w.error == null ? "DATA RECEIVED!!!" : "CONNECTION ERROR!!!";

  }	
	
	//Metodo encargado de situar los botones 
	public virtual void SituarBotones(){
	
		
		//Cogemos los botones
		ImagenBotonSubirPuntuacionOnline = (GUITexture)BotonSubirPuntuacionOnline.GetComponent(typeof(GUITexture));
		// Each button GameObject must carry a GUITexture; the casts here feed every later HitTest
		// and colour change.
		ImagenBotonMenuPrincipal = (GUITexture)BotonMenuPrincipal.GetComponent(typeof(GUITexture));	
		ImagenBotonVerClasificacionOnline = (GUITexture)BotonVerClasificacionOnline.GetComponent(typeof(GUITexture));
	
		//Establecemos la transparencia inicial
		float AlfaInicial = 0.7f;
		// Resting alpha 0.7 for the main menu button; the ranking and upload buttons get the same
		// value below.
		Color ColorBotonSubirPuntuacionOnline = ImagenBotonMenuPrincipal.color;						
		ColorBotonSubirPuntuacionOnline.a = AlfaInicial;
		ImagenBotonMenuPrincipal.color = ColorBotonSubirPuntuacionOnline;	
		
		//Establecemos la transparencia inicial del boton ver clasificacion online
		float AlfaInicialBotonVerClasificacionOnline = 0.7f;
		Color ColorInicialBotonVerClasificacionOnline = ImagenBotonVerClasificacionOnline.color;						
		ColorInicialBotonVerClasificacionOnline.a = AlfaInicialBotonVerClasificacionOnline;
		ImagenBotonVerClasificacionOnline.color = ColorInicialBotonVerClasificacionOnline;	
		
		//Establecemos la transparencia inicial del boton subir puntuacion online
		float AlfaInicialBotonSubirPuntuacionOnline= 0.7f;
		Color ColorInicialBotonSubirPuntuacionOnline = ImagenBotonSubirPuntuacionOnline.color;						
		ColorInicialBotonSubirPuntuacionOnline.a = AlfaInicialBotonSubirPuntuacionOnline;
		ImagenBotonSubirPuntuacionOnline.color = ColorInicialBotonSubirPuntuacionOnline;	
		
		
		// GUITexture of the background object, laid out further down behind the buttons.
		GUITexture Imagen_Seleccion_Vehiculo = (GUITexture)Fondo.GetComponent(typeof(GUITexture));//El fondo de la escena
		
		//Altura de los botones
		float AlturaBoton = Screen.height/9 ;		
		
		//-BOTON MENU PRINCIPAL-
		
		//Le damos una posicion inicial fuera de la pantalla
		BotonMenuPrincipal.transform.position =  new Vector3(0,0,0);
		// GUITextures are drawn in order of z, so buttons at z = 1 sit over the background at z =
		// 0; zero localScale at the origin makes pixelInset alone define the on-screen rectangle
		// in pixels from the bottom-left corner.
		int PosicionZBotonMenuPrincipal = 1;
		BotonMenuPrincipal.transform.position =  new Vector3(BotonMenuPrincipal.transform.position.x,BotonMenuPrincipal.transform.position.y,PosicionZBotonMenuPrincipal);
		BotonMenuPrincipal.transform.localScale= new Vector3(0,0,0);
		
		//Le asignamos el pixelInset							
		float AnchuraBoton = Screen.width/2.2f;
		Rect InsetMenuPrincipal = ImagenBotonMenuPrincipal.pixelInset;
		InsetMenuPrincipal.width = AnchuraBoton;
		ImagenBotonMenuPrincipal.pixelInset = InsetMenuPrincipal;
		
		int AlturaBotonMenuPrincipal = Screen.height/9 ;
		InsetMenuPrincipal = ImagenBotonMenuPrincipal.pixelInset;
		InsetMenuPrincipal.height = AlturaBotonMenuPrincipal;
		ImagenBotonMenuPrincipal.pixelInset = InsetMenuPrincipal;
		
		// Integer division: 1920/2 = 960, so the main menu button starts at the horizontal centre
		// and extends right.
		int PosicionX = Screen.width/2 ;
		InsetMenuPrincipal = ImagenBotonMenuPrincipal.pixelInset;
		InsetMenuPrincipal.x = PosicionX;
		ImagenBotonMenuPrincipal.pixelInset = InsetMenuPrincipal;
		
		// Same height fraction as the ranking button, so both sit on one row: 1080/4.3 is about
		// 251.2 pixels above the bottom.
		float PosicionY = Screen.height/4.3f;
		InsetMenuPrincipal = ImagenBotonMenuPrincipal.pixelInset;
		InsetMenuPrincipal.y = PosicionY;
		ImagenBotonMenuPrincipal.pixelInset = InsetMenuPrincipal;
		
		
		//--------------------------------------------------
		
		//-BOTON VER RANKING ONLINE-
		
		//Le damos una posicion inicial fuera de la pantalla
		BotonVerClasificacionOnline.transform.position =  new Vector3(0,0,0);
		int PosicionZBotonVerClasificacionOnline = 1;
		BotonVerClasificacionOnline.transform.position =  new Vector3(BotonVerClasificacionOnline.transform.position.x,BotonVerClasificacionOnline.transform.position.y,PosicionZBotonVerClasificacionOnline);
		BotonVerClasificacionOnline.transform.localScale= new Vector3(0,0,0);
		
		//Le asignamos el pixelInset							
		float AnchuraBotonVerClasificacionOnline = Screen.width/2.2f;
		Rect InsetVerClasificacionOnline = ImagenBotonVerClasificacionOnline.pixelInset;
		InsetVerClasificacionOnline.width = AnchuraBotonVerClasificacionOnline;
		ImagenBotonVerClasificacionOnline.pixelInset = InsetVerClasificacionOnline;
		
		int AlturaBotonVerClasificacionOnline = Screen.height/9 ;
		InsetVerClasificacionOnline = ImagenBotonVerClasificacionOnline.pixelInset;
		InsetVerClasificacionOnline.height = AlturaBotonVerClasificacionOnline;
		ImagenBotonVerClasificacionOnline.pixelInset = InsetVerClasificacionOnline;
		
		// 1920/25 = 76 with integer division, placing the ranking button near the left edge, left
		// of the main menu button on the same row.
		int PosicionXBotonVerClasificacionOnline = Screen.width/25 ;
		InsetVerClasificacionOnline = ImagenBotonVerClasificacionOnline.pixelInset;
		InsetVerClasificacionOnline.x = PosicionXBotonVerClasificacionOnline;
		ImagenBotonVerClasificacionOnline.pixelInset = InsetVerClasificacionOnline;
		
		float PosicionYBotonVerClasificacionOnline = Screen.height/4.3f;
		InsetVerClasificacionOnline = ImagenBotonVerClasificacionOnline.pixelInset;
		InsetVerClasificacionOnline.y = PosicionYBotonVerClasificacionOnline;
		ImagenBotonVerClasificacionOnline.pixelInset = InsetVerClasificacionOnline;
		
		
		//---------------------------------------
		
		
		//--BOTON SUBIR PUNTUACION ONLINE--
		
		//Le damos una posicion inicial fuera de la pantalla
		BotonSubirPuntuacionOnline.transform.position =  new Vector3(0,0,0);
		int PosicionZBotonSubirPuntuacionOnline = 1;
		BotonSubirPuntuacionOnline.transform.position =  new Vector3(BotonSubirPuntuacionOnline.transform.position.x,BotonSubirPuntuacionOnline.transform.position.y,PosicionZBotonSubirPuntuacionOnline);
		BotonSubirPuntuacionOnline.transform.localScale= new Vector3(0,0,0);
		
		//Le asignamos el pixelInset							
		float AnchuraBotonSubirPuntuacionOnline = Screen.width/2.2f;
		Rect InsetSubirPuntuacionOnline = ImagenBotonSubirPuntuacionOnline.pixelInset;
		InsetSubirPuntuacionOnline.width = AnchuraBotonSubirPuntuacionOnline;
		ImagenBotonSubirPuntuacionOnline.pixelInset = InsetSubirPuntuacionOnline;
		
		int AlturaBotonSubirPuntuacionOnline = Screen.height/9 ;
		InsetSubirPuntuacionOnline = ImagenBotonSubirPuntuacionOnline.pixelInset;
		InsetSubirPuntuacionOnline.height = AlturaBotonSubirPuntuacionOnline;
		ImagenBotonSubirPuntuacionOnline.pixelInset = InsetSubirPuntuacionOnline;
		
		// Centres the upload button; it reads the width set just above, so that assignment must
		// come first: 1920 gives 960 - 436.4 = 523.6.
		float PosicionXBotonSubirPuntuacionOnline = Screen.width/2 - ImagenBotonSubirPuntuacionOnline.pixelInset.width/2 ;
		InsetSubirPuntuacionOnline = ImagenBotonSubirPuntuacionOnline.pixelInset;
		InsetSubirPuntuacionOnline.x = PosicionXBotonSubirPuntuacionOnline;
		ImagenBotonSubirPuntuacionOnline.pixelInset = InsetSubirPuntuacionOnline;
		
		// 1080/2.5 = 432, placing the upload button above the other two.
		float PosicionYBotonSubirPuntuacionOnline = Screen.height/2.5f;
		InsetSubirPuntuacionOnline = ImagenBotonSubirPuntuacionOnline.pixelInset;
		InsetSubirPuntuacionOnline.y = PosicionYBotonSubirPuntuacionOnline;
		ImagenBotonSubirPuntuacionOnline.pixelInset = InsetSubirPuntuacionOnline;
		
		//----------------------------------
		
		
		//--------IMAGEN FONDO SELECCION VEHICULO--------
		
		
		//Le damos la posicion en la pantalla
		Imagen_Seleccion_Vehiculo.transform.position =  new Vector3(0,0,0);
		// z = 0 keeps the background behind every button and text.
		int PosicionZImagenFondoSeleccionVehiculo = 0;
		Imagen_Seleccion_Vehiculo.transform.position =  new Vector3(Imagen_Seleccion_Vehiculo.transform.position.x,Imagen_Seleccion_Vehiculo.transform.position.y,PosicionZImagenFondoSeleccionVehiculo);
		Imagen_Seleccion_Vehiculo.transform.localScale= new Vector3(0,0,0);
		
		// Full width and Screen.height/1.4 tall starting at Screen.height/5.5: on 1080 pixels it
		// spans about 196.4 to 967.8.
		int AnchuraImagenFondoSeleccionVehiculo = Screen.width ;
		Rect InsetFondo = Imagen_Seleccion_Vehiculo.pixelInset;
		InsetFondo.width = AnchuraImagenFondoSeleccionVehiculo;
		Imagen_Seleccion_Vehiculo.pixelInset = InsetFondo;
		
		float AlturaImagenFondoSeleccionVehiculo = Screen.height/1.4f;
		InsetFondo = Imagen_Seleccion_Vehiculo.pixelInset;
		InsetFondo.height = AlturaImagenFondoSeleccionVehiculo;
		Imagen_Seleccion_Vehiculo.pixelInset = InsetFondo;
		
		int PosicionXImagenFondoSeleccionVehiculo = 0;
		InsetFondo = Imagen_Seleccion_Vehiculo.pixelInset;
		InsetFondo.x = PosicionXImagenFondoSeleccionVehiculo;
		Imagen_Seleccion_Vehiculo.pixelInset = InsetFondo;
		
		float PosicionYImagenFondoSeleccionVehiculo = Screen.height/5.5f;
		InsetFondo = Imagen_Seleccion_Vehiculo.pixelInset;
		InsetFondo.y = PosicionYImagenFondoSeleccionVehiculo;
		Imagen_Seleccion_Vehiculo.pixelInset = InsetFondo;
			
		//-------------------------------------
		
		//----------TITULO VEHICULO SELECCIONADO--------
		//Le damos la posicion en la parte superior de la pantalla
		Titulo.transform.position =  new Vector3(0,0,0);
		// z = 1, the same layer as the buttons, so the title draws over the background.
		int PosicionZTitulo = 1;
		Titulo.transform.position =  new Vector3(Titulo.transform.position.x,Titulo.transform.position.y,PosicionZTitulo);
		Titulo.transform.localScale= new Vector3(0,0,0);
		
		float AnchuraTitulo = Screen.width*0.9f ;
		Rect InsetTitulo = Titulo.pixelInset;
		InsetTitulo.width = AnchuraTitulo;
		Titulo.pixelInset = InsetTitulo;
		
		int AlturaTitulo= Screen.height/7 ;
		InsetTitulo = Titulo.pixelInset;
		InsetTitulo.height = AlturaTitulo;
		Titulo.pixelInset = InsetTitulo;
		
		float PosicionXTitulo = Screen.width*0.02f;
		InsetTitulo = Titulo.pixelInset;
		InsetTitulo.x = PosicionXTitulo;
		Titulo.pixelInset = InsetTitulo;
		
		// Uses the height set just above, so the title's top touches the top edge: 1080/7 = 154
		// with integer division, giving y = 926.
		float PosicionYTitulo = Screen.height-Titulo.pixelInset.height;
		InsetTitulo = Titulo.pixelInset;
		InsetTitulo.y = PosicionYTitulo;
		Titulo.pixelInset = InsetTitulo;
		//--------------------------------------------
		
		//---------TEXTO MENSAJE CONECTANDO
		TextoMensajeConectando = (GUIText)ObjetoTextoMensajeConectando.GetComponent(typeof(GUIText));
		// Integer division, e.g. 1920/40 gives a 48 point font.
		TextoMensajeConectando.fontSize = Screen.width/40;
		
		ObjetoTextoMensajeConectando.transform.position =  new Vector3(0,0,0);
		// z = 2 puts the message in front of the buttons and title.
		int PosicionZTextoMensajeConectando = 2;
		ObjetoTextoMensajeConectando.transform.position =  new Vector3(ObjetoTextoMensajeConectando.transform.position.x,ObjetoTextoMensajeConectando.transform.position.y,PosicionZTextoMensajeConectando);
		ObjetoTextoMensajeConectando.transform.localScale= new Vector3(0,0,0);
		
		// With the object at the origin, pixelOffset alone places the text: 1920x1080 gives about
		// (834.8, 514.3).
		float AnchoMensajeConectando = Screen.width/2.3f;
		Vector2 OffsetMensajeConectando = TextoMensajeConectando.pixelOffset;
		OffsetMensajeConectando.x = AnchoMensajeConectando;
		TextoMensajeConectando.pixelOffset = OffsetMensajeConectando;

		float AltoMensajeConectando = Screen.height/2.1f;
		OffsetMensajeConectando = TextoMensajeConectando.pixelOffset;
		OffsetMensajeConectando.y = AltoMensajeConectando;
		TextoMensajeConectando.pixelOffset = OffsetMensajeConectando;

		TextoMensajeConectando.text = "CONNECTING....";
		
		// Stays hidden until submit_highscore shows it.
		ObjetoTextoMensajeConectando.SetActive(false);
	}
	
		
	

	
	//Este metodo se utiliza para establecer los parametros del gui
	public virtual void OnGUI()
	{	
					
		//El skin
		GUI.skin = MiSkin;
			
		//Mostramos las vueltas y los vehiculos destruidos por pantalla
		GUI.Label(new Rect(Posicion_X_CRONO,Posicion_Y_CRONO,Ancho_GUI_CRONO,Alto_GUI_CRONO), "Laps Number:  "+VariablesGlobales.NumeroTotalVueltas+ " | Vehicles destroyed : "+VariablesGlobales.VehiculosDestruidos);
	
		//Mostramos el cuadro de texto donde vamos a escibir nuestro nombre para el highscore
		NombreIntroducidoTextField = GUI.TextField(new Rect(PosX, PosY, AnchoTextField, 40), NombreIntroducidoTextField, 20);		
	
	}
	
	//Este metodo es utilizado para establecer los parametros de el GUI
	public virtual void EstablecerParametrosOnGUI()
	{
		//El cuadro de texto del nombre
		AnchoTextField = Screen.width/4;
		// Centres the name field horizontally: 1920 gives a width of 480 and PosX = 960 - 240 =
		// 720. OnGUI measures y from the top, unlike the GUITextures, so PosY = 1080/3 = 360 is a
		// third of the way down.
		PosX =  Screen.width/2- AnchoTextField/2;
		PosY =  Screen.height/3 ;
		
		//Ancho de la pantalla
		AnchoPantalla = Screen.width;
		
		//Anchura y altura del GUI
		Ancho_GUI_CRONO = Screen.width;
		// Integer division, e.g. 1920/5 = 384 pixels of label height.
		Alto_GUI_CRONO = Screen.width/5 ;
		
		//Colocamos el GUIT en su sitio
		Posicion_X_CRONO = Screen.width/2 - Ancho_GUI_CRONO/2;
		// Posicion_X_CRONO works out to 0 because the label is as wide as the screen; the label
		// text is centred within it by the alignment set below.
		Posicion_Y_CRONO =Screen.height/8;//Lo colocamos a 1/8 de la altura de la pantalla
		
		//Escala del texto
		MiSkin.label.fontSize = Screen.width/50;
		// Both font sizes scale with screen width, e.g. 1920/50 = 38 with integer division; OnGUI
		// assigns this skin to GUI.skin on every call.
		MiSkin.textField.fontSize = Screen.width/50;
		MiSkin.label.normal.textColor = Color.white;
		// MiddleCenter centres the laps text inside the full-width label rectangle.
		MiSkin.label.alignment = TextAnchor.MiddleCenter;	
		
		
		
	}	
	
}
