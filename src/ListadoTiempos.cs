using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Shows the current circuit's high-score table, downloaded from a server, in a scroll view that
/// follows touch drags, with a button that loads another scene when released.
/// </summary>
[Serializable]
public class ListadoTiempos : MonoBehaviour
{
	public GUISkin MiSkinTABLA;

	public GUISkin MiSkinTABLACABECERA;

	public GUISkin MiSkinTABLAVACIA;

	public GUISkin MiSkin;

	private int AnchoPantalla;

	private float AnchoFila;

	private float Ancho_GUI_CIRCUITO;

	private float Alto_GUI_CIRCUITO;

	private float Posicion_X_CIRCUITO;

	private float Posicion_Y_CIRCUITO;

	private int selected;

	private float scrollVelocity;

	private float timeTouchPhaseEnded;

	private float previousDelta;

	private float inertiaDuration;

	private Vector2 scrollPosition;

	/// <summary>
	/// Holds the server response after splitting, where each three entries in a row are one score's
	/// name, laps and vehicles destroyed; NumeroScores counts only complete triples.
	/// </summary>
	private UnityScript.Lang.Array received_data;

	private int NumeroScores;

	public GUITexture ImagenBotonMenuPrincipal;

	/// <summary>
	/// Set while the first touch is over the menu button; Update acts on it only once no fingers
	/// remain on the screen.
	/// </summary>
	private bool BotonMenuPrincipalPulsado;

	public GUITexture Titulo;

	private AudioSource EfectoSonidoBoton;

	public ListadoTiempos()
	{
		selected = -1;
		inertiaDuration = 0.5f;
	}

	public virtual void Awake()
	{
		// Sizes and places the button and title, then the fonts and the circuit label, before
		// Start begins the download and before OnGUI runs.
		SituarBotones();
		EstablecerParametrosOnGUI();
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
	}

	public virtual void Start()
	{
		// The coroutine lets frames continue while the request is pending; until it ends
		// NumeroScores stays 0 and OnGUI draws only the header row.
		StartCoroutine_Auto(show_highscore(VariablesGlobales.Circuito));
	}

	public virtual void Update()
	{
		// Only the first touch is read, for scrolling and for the button hit test.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			if (touch.phase == TouchPhase.Began)
			{
				previousDelta = 0f;
				scrollVelocity = 0f;
			}
			else if (touch.phase == TouchPhase.Canceled)
			{
				previousDelta = 0f;
			}
			else if (touch.phase == TouchPhase.Moved)
			{
				previousDelta = touch.deltaPosition.y;
				// Each drag step adds the finger's vertical movement to the scroll offset that
				// OnGUI passes to the scroll view.
				scrollPosition.y = scrollPosition.y + touch.deltaPosition.y;
			}
			else if (touch.phase == TouchPhase.Ended)
			{
				// Release speed in pixels per second: a last move of 20 pixels over 0.05 s gives
				// 400, stored with the time of release.
				scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
				timeTouchPhaseEnded = Time.time;
			}
			// Any phase of the touch over the button dims it to alpha 0.3 and marks it pressed.
			if (ImagenBotonMenuPrincipal.HitTest(Input.GetTouch(0).position))
			{
				float a = 0.3f;
				Color color = ImagenBotonMenuPrincipal.color;
				color.a = a;
				ImagenBotonMenuPrincipal.color = color;
				BotonMenuPrincipalPulsado = true;
			}
		}
		// On release the press sound plays, the button goes back to alpha 0.7 and the next scene
		// loads.
		if (Input.touchCount == 0 && BotonMenuPrincipalPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1f);
			float a = 0.7f;
			Color color = ImagenBotonMenuPrincipal.color;
			color.a = a;
			ImagenBotonMenuPrincipal.color = color;
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
		}
	}

	public virtual void OnGUI()
	{
		// The table starts a sixth of the screen down, inside a scroll view half the screen tall.
		GUILayout.Space(Screen.height / 6);
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width), GUILayout.Height(Screen.height * 0.5f));
		GUILayout.BeginHorizontal();
		GUI.skin = MiSkinTABLAVACIA;
		// A blank label in the empty skin indents every row by 0.4 of a column, so the four
		// columns plus indent take 4.4 of the five fifths of the width.
		GUILayout.Label(string.Empty, GUILayout.Width(AnchoFila * 0.4f));
		GUI.skin = MiSkinTABLACABECERA;
		GUILayout.Label("POSITION", GUILayout.Width(AnchoFila));
		GUILayout.Label("NAME", GUILayout.Width(AnchoFila));
		GUILayout.Label("LAPS", GUILayout.Width(AnchoFila));
		GUILayout.Label("VEHICLES DESTROYED", GUILayout.Width(AnchoFila));
		GUILayout.EndHorizontal();
		for (int i = 0; i < NumeroScores; i++)
		{
			// Row i reads entries 3i, 3i+1 and 3i+2; row 2, for example, uses entries 6, 7 and 8.
			int indiceNombre = i * 3;
			int indiceVueltas = indiceNombre + 1;
			int indiceDestruidos = indiceVueltas + 1;
			object valorNombre = received_data[indiceNombre];
			// Entries in the array are untyped, so each is converted to a string before display
			// when it is not one already.
			if (!(valorNombre is string))
			{
				valorNombre = Boo.Lang.Runtime.RuntimeServices.Coerce(valorNombre, typeof(string));
			}
			string nombre = (string)valorNombre;
			object valorVueltas = received_data[indiceVueltas];
			if (!(valorVueltas is string))
			{
				valorVueltas = Boo.Lang.Runtime.RuntimeServices.Coerce(valorVueltas, typeof(string));
			}
			string vueltas = (string)valorVueltas;
			object valorDestruidos = received_data[indiceDestruidos];
			if (!(valorDestruidos is string))
			{
				valorDestruidos = Boo.Lang.Runtime.RuntimeServices.Coerce(valorDestruidos, typeof(string));
			}
			string destruidos = (string)valorDestruidos;
			GUILayout.BeginHorizontal();
			GUI.skin = MiSkinTABLAVACIA;
			GUILayout.Label(string.Empty, GUILayout.Width(AnchoFila * 0.4f));
			GUI.skin = MiSkinTABLA;
			// Shows a 1-based position by adding i + 1 to an empty string.
			GUILayout.Label(Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, i + 1), GUILayout.Width(AnchoFila));
			GUILayout.Label(nombre, GUILayout.Width(AnchoFila));
			GUILayout.Label(vueltas, GUILayout.Width(AnchoFila));
			GUILayout.Label(destruidos, GUILayout.Width(AnchoFila));
			GUILayout.EndHorizontal();
		}
		GUILayout.EndScrollView();
		GUI.skin = MiSkin;
		// The circuit name is drawn outside the scroll view with its own larger skin.
		GUI.Label(new Rect(Posicion_X_CIRCUITO, Posicion_Y_CIRCUITO, Ancho_GUI_CIRCUITO, Alto_GUI_CIRCUITO), Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty, VariablesGlobales.Circuito));
	}

	public virtual void EstablecerParametrosOnGUI()
	{
		AnchoPantalla = Screen.width;
		// Integer division: a 1200-pixel-wide screen gives 240-pixel columns, table fonts of 20
		// and a circuit font of 30.
		AnchoFila = Screen.width / 5;
		MiSkinTABLA.label.fontSize = Screen.width / 60;
		MiSkinTABLACABECERA.label.fontSize = Screen.width / 60;
		MiSkinTABLAVACIA.label.fontSize = Screen.width / 60;
		MiSkin.label.fontSize = Screen.width / 40;
		MiSkin.label.normal.textColor = Color.white;
		MiSkin.label.alignment = TextAnchor.MiddleCenter;
		Ancho_GUI_CIRCUITO = Screen.width / 2;
		Alto_GUI_CIRCUITO = Screen.width / 5;
		// Centres the circuit label: at width 1200 it is 600 wide at x = 300, with y at -12% of
		// the height.
		Posicion_X_CIRCUITO = AnchoPantalla / 2 - Ancho_GUI_CIRCUITO / 2;
		Posicion_Y_CIRCUITO = Screen.height * -0.12f;
	}

	public virtual IEnumerator show_highscore(string circuito)
	{
		WWWForm form = new WWWForm();
		// Sends a POST form naming the action and the circuit whose scores are wanted.
		form.AddField("action", "show_highscore");
		form.AddField("circuito", circuito);
		string url = "http://www.highscores.example/Unity3D/DataBaseHighScoreBrutalDeathRacing.php";
		WWW w = new WWW(url, form);
		if (w == null)
		{
			Debug.Log("ERROR");
		}
		// Suspends the coroutine until the request finishes, so w.text is complete below.
		yield return w;
		received_data = System.Text.RegularExpressions.Regex.Split(w.text, "</next>");
		// The text is split on "</next>", and the piece after the last separator is not counted:
		// 10 pieces give (10 - 1) / 3 = 3 rows.
		NumeroScores = (received_data.length - 1) / 3;
	}

	public virtual void SituarBotones()
	{
		float a = 0.7f;
		Color color = ImagenBotonMenuPrincipal.color;
		color.a = a;
		ImagenBotonMenuPrincipal.color = color;
		// With position and scale zeroed, the GUITexture's pixelInset alone sets its screen
		// rectangle in pixels; z = 1 sets its layer.
		ImagenBotonMenuPrincipal.transform.position = Vector3.zero;
		Vector3 posicionBoton = ImagenBotonMenuPrincipal.transform.position;
		posicionBoton.z = 1f;
		ImagenBotonMenuPrincipal.transform.position = posicionBoton;
		ImagenBotonMenuPrincipal.transform.localScale = Vector3.zero;
		float anchoBoton = Screen.width / 2.2f;
		// Rect is a value type, so each field change is made on a copy that is then assigned back.
		Rect pixelInset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		pixelInset.width = anchoBoton;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = pixelInset;
		int altoBoton = Screen.height / 9;
		Rect pixelInset2 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		pixelInset2.height = altoBoton;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = pixelInset2;
		// Centres the button: at width 1100 it is 500 wide at x = 300, with its bottom at 1/5.5 of
		// the height.
		float xBoton = Screen.width / 2 - ImagenBotonMenuPrincipal.guiTexture.pixelInset.width / 2f;
		Rect pixelInset3 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		pixelInset3.x = xBoton;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = pixelInset3;
		float yBoton = Screen.height / 5.5f;
		Rect pixelInset4 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		pixelInset4.y = yBoton;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = pixelInset4;
		Titulo.transform.position = Vector3.zero;
		Vector3 posicionTitulo = Titulo.transform.position;
		posicionTitulo.z = 1f;
		Titulo.transform.position = posicionTitulo;
		Titulo.transform.localScale = Vector3.zero;
		float anchoTitulo = Screen.width * 0.7f;
		Rect pixelInset5 = Titulo.guiTexture.pixelInset;
		pixelInset5.width = anchoTitulo;
		Titulo.guiTexture.pixelInset = pixelInset5;
		int altoTitulo = Screen.height / 8;
		Rect pixelInset6 = Titulo.guiTexture.pixelInset;
		pixelInset6.height = altoTitulo;
		Titulo.guiTexture.pixelInset = pixelInset6;
		float xTitulo = Screen.width * 0.02f;
		Rect pixelInset7 = Titulo.guiTexture.pixelInset;
		pixelInset7.x = xTitulo;
		Titulo.guiTexture.pixelInset = pixelInset7;
		// Puts the title's top edge at 98% of the screen height, 2% in from the left.
		float yTitulo = Screen.height * 0.98f - Titulo.guiTexture.pixelInset.height;
		Rect pixelInset8 = Titulo.guiTexture.pixelInset;
		pixelInset8.y = yTitulo;
		Titulo.guiTexture.pixelInset = pixelInset8;
	}
}
