using UnityEngine;

[System.Serializable]
public class ManejadorPantallaLogros : MonoBehaviour {
	
	// Ancho de cada fila donde está cada logro
	private float AnchoFila;
	
	// Texturas que se muestran para cada logro (activa o inactiva)
	private Texture2D ImagenLogro_1;
	private Texture2D ImagenLogro_2;
	private Texture2D ImagenLogro_3;
	private Texture2D ImagenLogro_4;
	private Texture2D ImagenLogro_5;
	private Texture2D ImagenLogro_6;
	private Texture2D ImagenLogro_7;
	private Texture2D ImagenLogro_8;
	private Texture2D ImagenLogro_9;
	private Texture2D ImagenLogro_10;
	private Texture2D ImagenLogro_11;
	private Texture2D ImagenLogro_12;
	private Texture2D ImagenLogro_13;
	private Texture2D ImagenLogro_14;
	private Texture2D ImagenLogro_15;
	private Texture2D ImagenLogro_16;
	private Texture2D ImagenLogro_17;
	private Texture2D ImagenLogro_18;
	private Texture2D ImagenLogro_19;
	
	// Texturas de los logros conseguidos (una para cada logro)
	public Texture2D ImagenLogro_1_Activo;
	public Texture2D ImagenLogro_2_Activo;
	public Texture2D ImagenLogro_3_Activo;
	public Texture2D ImagenLogro_4_Activo;
	public Texture2D ImagenLogro_5_Activo;
	public Texture2D ImagenLogro_6_Activo;
	public Texture2D ImagenLogro_7_Activo;
	public Texture2D ImagenLogro_8_Activo;
	public Texture2D ImagenLogro_9_Activo;
	public Texture2D ImagenLogro_10_Activo;
	public Texture2D ImagenLogro_11_Activo;
	public Texture2D ImagenLogro_12_Activo;
	public Texture2D ImagenLogro_13_Activo;
	public Texture2D ImagenLogro_14_Activo;
	public Texture2D ImagenLogro_15_Activo;
	public Texture2D ImagenLogro_16_Activo;
	public Texture2D ImagenLogro_17_Activo;
	public Texture2D ImagenLogro_18_Activo;
	public Texture2D ImagenLogro_19_Activo;			
	
	// Texturas de los logros inactivos
	public Texture2D ImagenLogroInactivo;	
	
	
	// El Skin (GUISkin) que utilizaremos en la interfaz
	public GUISkin MiSkin;
	
	// Imágenes que pulsa el jugador
	public GUITexture ImagenBotonMainMenu;
	// Las siguientes sí se usan
	private bool BotonMainMenuPulsado;
	
	
	// Indica si se ha pulsado cada opción
	// A -1 indica que no se ha pulsado
	private int selected = -1;
	
	// Variables de estado
	
	
	private float scrollVelocity = 0.0f;
	private float timeTouchPhaseEnded = 0.0f;
	private float previousDelta = 0.0f;
	private float inertiaDuration = 0.5f;
	
	
	// Para controlar el scroll que swea en la pantalla de Scores
	private Vector2 scrollPosition;
	
	// Altura del que consta la ventana (área) del scroll
	private float AlturaVentanaScroll;
	
	// Título
	public GUITexture Titulo;
	
	
	void Awake() {		
		// Establecemos parámetros de los elementos OnGUI
		EstablecerParametrosOnGUI();		
		SituarBotones();
	}
	
	
	void Start() {
		
		// Mostramos (o no) los logros en función de si se han conseguido
		if (PlayerPrefs.GetInt("CampeonatosGanados") > 0)
			ImagenLogro_1 = ImagenLogro_1_Activo;
		else
			ImagenLogro_1 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetInt("CampeonatosGanados") > 2)
			ImagenLogro_2 = ImagenLogro_2_Activo;
		else
			ImagenLogro_2 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetInt("CampeonatosGanados") > 9)
			ImagenLogro_3 = ImagenLogro_3_Activo;
		else
			ImagenLogro_3 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_4") == "Conseguido")
			ImagenLogro_4 = ImagenLogro_4_Activo;
		else
			ImagenLogro_4 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_5") == "Conseguido")
			ImagenLogro_5 = ImagenLogro_5_Activo;
		else
			ImagenLogro_5 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_6") == "Conseguido")
			ImagenLogro_6 = ImagenLogro_6_Activo;
		else
			ImagenLogro_6 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_7") == "Conseguido")
			ImagenLogro_7 = ImagenLogro_7_Activo;
		else
			ImagenLogro_7 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_8") == "Conseguido")
			ImagenLogro_8 = ImagenLogro_8_Activo;
		else
			ImagenLogro_8 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_9") == "Conseguido")
			ImagenLogro_9 = ImagenLogro_9_Activo;
		else
			ImagenLogro_9 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_10") == "Conseguido")
			ImagenLogro_10 = ImagenLogro_10_Activo;
		else
			ImagenLogro_10 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_11") == "Conseguido")
			ImagenLogro_11 = ImagenLogro_11_Activo;
		else
			ImagenLogro_11 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_12") == "Conseguido")
			ImagenLogro_12 = ImagenLogro_12_Activo;
		else
			ImagenLogro_12 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_13") == "Conseguido")
			ImagenLogro_13 = ImagenLogro_13_Activo;
		else
			ImagenLogro_13 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_14") == "Conseguido")
			ImagenLogro_14 = ImagenLogro_14_Activo;
		else
			ImagenLogro_14 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_15") == "Conseguido")
			ImagenLogro_15 = ImagenLogro_15_Activo;
		else
			ImagenLogro_15 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_16") == "Conseguido")
			ImagenLogro_16 = ImagenLogro_16_Activo;
		else
			ImagenLogro_16 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_17") == "Conseguido")
			ImagenLogro_17 = ImagenLogro_17_Activo;
		else
			ImagenLogro_17 = ImagenLogroInactivo;
		
		if (PlayerPrefs.GetString("Logro_18") == "Conseguido")
			ImagenLogro_18 = ImagenLogro_18_Activo;
		else
			ImagenLogro_18 = ImagenLogroInactivo;

		if (PlayerPrefs.GetString("Logro_19") == "Conseguido")
			ImagenLogro_19 = ImagenLogro_19_Activo;
		else
			ImagenLogro_19 = ImagenLogroInactivo;
		
		
	}
	
	
	void Update() {		
		// Háptica de las imágenes
		
		if (Input.touchCount > 0)
			{
			Touch touch = Input.touches[0];
			
			switch(touch.phase) { 
				case TouchPhase.Began:
					previousDelta = 0.0f; 
					scrollVelocity = 0.0f; 
					break;
				case TouchPhase.Canceled:
					previousDelta = 0.0f; break; 
				case TouchPhase.Moved:
					previousDelta = touch.deltaPosition.y;
					scrollPosition.y = scrollPosition.y + (touch.deltaPosition.y)*2;
					break; 
				case TouchPhase.Ended:
					scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
					timeTouchPhaseEnded = Time.time;
					break; 
			}
			
			// BOTÓN MAIN MENU (Imagenes que no son elementos OnGUI)
			if (ImagenBotonMainMenu.HitTest(Input.GetTouch(0).position)) {
				float v = 0.5F;
				Color c = ImagenBotonMainMenu.color;
				c.a = v;
				ImagenBotonMainMenu.color = c;
				BotonMainMenuPulsado = true;
			}				
		}
		
		// Transparencia cuando se levanta el dedo
		if (Input.touchCount == 0 && BotonMainMenuPulsado) {					  
			float v = 0.7F;
			Color c = ImagenBotonMainMenu.color;
			c.a = v;
			ImagenBotonMainMenu.color = c;					
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
		}
	}
	
	
	// Sitúa y dimensiona los botones, textos y logo en la escena
	public void SituarBotones () {
		
		// Creamos variable 'position' para ajustar la posición de los elementos hasta los 0
		Vector3 position;
		int p_textura;
		Rect pixel;
		float ydiv;
		float xdiv;
		float yprueba;
		
		
		// TÍTULO
		Titulo.transform.position = Vector3.zero;
		p_textura = 1;
		position = Titulo.transform.position;
		position.z = p_textura;				// En Pseudo-3D este valor es el que adelanta / retrasa el elemento
		Titulo.transform.position = position;
		Titulo.transform.localScale = Vector3.zero;
		
		// El ancho siempre será el 100% de la pantalla
		pixel = Titulo.guiTexture.pixelInset;
		pixel.width = Screen.width;
		Titulo.guiTexture.pixelInset = pixel;
		// De alto será proporcional a la pantalla, aquí 1/1.8 aprox
		ydiv = Screen.height / 1.8F;
		pixel = Titulo.guiTexture.pixelInset;
		pixel.height = ydiv;
		Titulo.guiTexture.pixelInset = pixel;
		// La posición X será 0 para que esté en la parte izquierda de la pantalla
		xdiv = 0;
		pixel = Titulo.guiTexture.pixelInset;
		pixel.x = xdiv;
		Titulo.guiTexture.pixelInset = pixel;
		// La posición Y será la altura total menos la del título, para situarlo arriba
		yprueba = Screen.height - Titulo.guiTexture.pixelInset.height;
		pixel = Titulo.guiTexture.pixelInset;
		pixel.y = yprueba;
		Titulo.guiTexture.pixelInset = pixel;
		
		
		// BOTÓN MAIN MENU
		ImagenBotonMainMenu.transform.position = Vector3.zero;
		p_textura = 1;
		position = ImagenBotonMainMenu.transform.position;
		position.z = p_textura;				// En Pseudo-3D este valor es el que adelanta / retrasa el elemento
		ImagenBotonMainMenu.transform.position = position;
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
		
		// El ancho siempre será el 45% de la pantalla
		pixel = ImagenBotonMainMenu.guiTexture.pixelInset;
		pixel.width = Screen.width / 2.2F;
		ImagenBotonMainMenu.guiTexture.pixelInset = pixel;
		// De alto será proporcional a la pantalla, aquí 1/9
		ydiv = Screen.height / 9;
		pixel = ImagenBotonMainMenu.guiTexture.pixelInset;
		pixel.height = ydiv;
		ImagenBotonMainMenu.guiTexture.pixelInset = pixel;
		// La posición X será la mitad del ancho total (50%), menos la del objeto dividido por dos
		xdiv = Screen.width / 2 - ImagenBotonMainMenu.guiTexture.pixelInset.width / 2;
		pixel = ImagenBotonMainMenu.guiTexture.pixelInset;
		pixel.x = xdiv;
		ImagenBotonMainMenu.guiTexture.pixelInset = pixel;
		// La posición Y será 1/40 de la altura total, para situarlo abajo
		yprueba = Screen.height / 40;
		pixel = ImagenBotonMainMenu.guiTexture.pixelInset;
		pixel.y = yprueba;
		ImagenBotonMainMenu.guiTexture.pixelInset = pixel;
		
		AlturaVentanaScroll = Screen.height * 0.65F;
	}
	
	
	// Aquí se encuentran los elementos de la interfaz de GUI
	void OnGUI() {
		
		// En el eje Y le sumamos la posicion del título (y)
		GUILayout.Space(Screen.height / 5);
		
		
		// Comienzo de ventana de SCROLL
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width), GUILayout.Height(AlturaVentanaScroll));
		
				
		// Establecemos el Skin seleccionado
		GUI.skin = MiSkin;
		
		
		// Lista de logros
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_1,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 1 Championship",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_2,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 3 Championship",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_3,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 10 Championship",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
			
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_4,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 10 Racing of Championship in EASY difficulty",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_5,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 20 Racing of Championship in EASY difficulty [Pro Version]",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_6,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 10 Racing of Championship in MEDIUM difficulty",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_7,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 20 Racing of Championship in MEDIUM difficulty [Pro Version]",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_8,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 10 Racing of Championship in HARD difficulty",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_9,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 20 Racing of Championship in HARD difficulty [Pro Version]",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_10,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 50 Racing",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_11,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 100 Racing",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_12,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 250 Racing",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_13,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 500 Racing",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_14,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("WIN 1000 Racing",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_15,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("SUPERATE 300 Km/h",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_16,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("SUPERATE 350 Km/h",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_17,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("SUPERATE 400 Km/h",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_18,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("SUPERATE 425 Km/h",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.Label(ImagenLogro_19,GUILayout.Width(AnchoFila));
		// El último parámetro es la altura (alto), que aquí es en base a la textura
		GUILayout.Label("SUPERATE 450 Km/h",GUILayout.Width(AnchoFila*3), GUILayout.Height(ImagenLogro_1.height));
		GUILayout.Label(string.Empty,GUILayout.Width(AnchoFila*0.4f));
		GUILayout.EndHorizontal();
		
		
		// Fin de la ventana de SCROLL
		GUILayout.EndScrollView();
	}
	
	
	// Establecemos parámetros de los elementos OnGUI
	public void EstablecerParametrosOnGUI () {
		AnchoFila = Screen.width / 5.5F;
		
		// Establecemos parámetros del material GUIText (desde código)
		MiSkin.label.normal.textColor = Color.white;
		MiSkin.label.fontSize = Screen.width / 45;
		MiSkin.label.alignment = TextAnchor.MiddleLeft;
	}
}
