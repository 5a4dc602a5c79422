/*
 * Builds the main menu: Awake lays out five GUITexture buttons and a title in pixels scaled to the
 * screen, and resets the engine's global time scale and volume. Each Update scans the current
 * touches, dims any button under a finger to alpha 0.3 and latches its flag. The action runs only
 * on the first frame with no touches, so a button fires when the finger lifts. Latched flags are
 * checked in a fixed priority order, so one release runs one action: load another scene, quit, or
 * open a promotional link.
 */
using System;
using UnityEngine;

[Serializable]
public class ManejadorPantallaMenuPrincipal : MonoBehaviour
{
	
	/// <summary>
	/// Assigned in the inspector. All of these must be set, because Awake reads their color and
	/// inset without checking for null.
	/// </summary>
	public GUITexture ImagenBotonSeleccionarDesafio;
	public GUITexture ImagenBotonSeleccionarControles;
	public GUITexture ImagenBotonSalir;
	public GUITexture ImagenBotonRankingOnline;
	public GUITexture ImagenBotonPromocional;
	/// <summary>
	/// Set while a finger is over the matching button and read once all fingers lift. Only the
	/// promotional flag is ever cleared, since the other actions leave the scene or quit.
	/// </summary>
	bool BotonSeleccionarDesafioPulsado=false;
	bool BotonSeleccionarControlesPulsado=false;
	bool BotonSalirPulsado=false;
	bool BotonRankingOnlinePulsado=false;
	bool BotonPromocionalPulsado=false;
	
	public GUITexture Titulo;
		
	/// <summary>
	/// Taken from this same GameObject in Awake and used only for the click sound. If there is no
	/// AudioSource, the release handlers throw when they call PlayOneShot.
	/// </summary>
	AudioSource EfectoSonidoBoton;
	
	/// <summary>
	/// Awake runs before the first frame, so every button is sized and placed before any touch is
	/// hit-tested against it.
	/// </summary>
	public virtual                    void Awake (){
		
		VariablesGlobales.ReproducirMusica =true;
		SituarBotonesMenuInicio ();	
		
		// Time.timeScale and AudioListener.volume are engine-wide and survive scene loads. A
		// paused or muted scene that left them at 0 would otherwise carry that state into the
		// menu.
		Time.timeScale=1;//normalizar tiempodejuego.
		AudioListener.volume=1;//normalizar audio.
		EfectoSonidoBoton = this.GetComponent(typeof(AudioSource)) as AudioSource;
    }
	
						    
	/// <summary>
	/// Runs once, after every object's Awake in the scene, so the menu is already laid out by the
	/// time this call happens.
	/// </summary>
	public virtual                    void Start (){
		
		Publicidad.IniciarIntersticialAdmob ();
	}
	
	
	public virtual                    void Update (){
		// Each touch is tested on its own. Within one touch the else-if chain stops at the first
		// hit, so overlapping rectangles resolve in the order Desafio, Controles, Ranking, Salir,
		// Promocional.
		int n=0;
		
		while (n<Input.touchCount) {
			
			// HitTest takes a screen-pixel point, which is the same space as Touch.position, so no
			// conversion is needed.
			if((ImagenBotonSeleccionarDesafio.HitTest(Input.GetTouch(n).position))) { //Esta será igual a true cuando se pulse el boton1
				
				// Alpha 0.3 marks the pressed state against the idle 0.7. Color is a struct, so it
				// is copied, changed and written back.
				float alfa=0.3f;
				Color ColorBotonSeleccionarDesafio = ImagenBotonSeleccionarDesafio.color;
				ColorBotonSeleccionarDesafio.a=alfa;
				ImagenBotonSeleccionarDesafio.color=ColorBotonSeleccionarDesafio;
				
				BotonSeleccionarDesafioPulsado=true; //Y se lo comunicas a otros Scripts
			}
			
			else if((ImagenBotonSeleccionarControles.HitTest(Input.GetTouch(n).position))) { //Esta será igual a true cuando se pulse el boton2
				
				float alfa2=0.3f;
				Color ColorBotonSeleccionarControles = ImagenBotonSeleccionarControles.color;
				ColorBotonSeleccionarControles.a=alfa2;
				ImagenBotonSeleccionarControles.color=ColorBotonSeleccionarControles;
				
				BotonSeleccionarControlesPulsado=true; //Y se lo comunicas a otros Scripts
			}
			
			else if((ImagenBotonRankingOnline.HitTest(Input.GetTouch(n).position))) { //Esta será igual a true cuando se pulse el boton5
				
				float alfa5=0.3f;
				Color ColorBotonRankingOnline = ImagenBotonRankingOnline.color;
				ColorBotonRankingOnline.a=alfa5;
				ImagenBotonRankingOnline.color=ColorBotonRankingOnline;
				
				BotonRankingOnlinePulsado=true; //Y se lo comunicas a otros Scripts
			}
			
			else if((ImagenBotonSalir.HitTest(Input.GetTouch(n).position))) { //Esta será igual a true cuando se pulse el boton3
				
				float alfa3=0.3f;
				Color ColorBotonSalir = ImagenBotonSalir.color;
				ColorBotonSalir.a=alfa3;
				ImagenBotonSalir.color=ColorBotonSalir;
				
				BotonSalirPulsado=true; //Y se lo comunicas a otros Scripts
			}
			
			else if((ImagenBotonPromocional.HitTest(Input.GetTouch(n).position))) { //Esta será igual a true cuando se pulse el boton4
				
				float alfa4=0.3f;
				Color ColorBotonPromocional = ImagenBotonPromocional.color;
				ColorBotonPromocional.a=alfa4;
				ImagenBotonPromocional.color=ColorBotonPromocional;
				
				BotonPromocionalPulsado=true; //Y se lo comunicas a otros Scripts
			}
			
			
			
			n++;
		}
		
		// With no finger on screen, any latched flag counts as a finished tap. If no button was
		// touched, every flag is still false and nothing happens. A finger dragged off a button
		// still counts, because the flag is not cleared when the touch moves away.
		if(Input.touchCount==0)//le ponemos un número, que en este caso es 0, cuando toques la pantalla, quiere decir que has dejado de tocarla, por lo tanto si antes, le has dado a algún botón (o imagen GUI) aparecerá lo que pongas luego dentro de la función.  If(TocarPantalla==true) no se puede poner.... bien!	
		{
			if (BotonSeleccionarDesafioPulsado==true) //Y te lo reconoce, la condición ya se cumple en el anterior Script.	
			{
				
				// Plays the click and restores the idle alpha of 0.7 before LoadLevel switches
				// scenes.
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);

				float alfa=0.7f;
				Color ColorBotonSeleccionarDesafio = ImagenBotonSeleccionarDesafio.color;
				ColorBotonSeleccionarDesafio.a=alfa;
				ImagenBotonSeleccionarDesafio.color=ColorBotonSeleccionarDesafio;
				
				Application.LoadLevel("MENU_CARS");
			}
			
			else if (BotonSeleccionarControlesPulsado==true) //Y te lo reconoce, la condición ya se cumple en el anterior Script.	
			{
				
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);

				float alfa2=0.7f;
				Color ColorBotonSeleccionarControles = ImagenBotonSeleccionarControles.color;
				ColorBotonSeleccionarControles.a=alfa2;
				ImagenBotonSeleccionarControles.color=ColorBotonSeleccionarControles;
				
				Application.LoadLevel("MENU_CONTROLES");
			}
			
			else if (BotonRankingOnlinePulsado==true) //Y te lo reconoce, la condición ya se cumple en el anterior Script.	
			{
				
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);

				float alfa5=0.7f;
				Color ColorBotonRankingOnline = ImagenBotonRankingOnline.color;
				ColorBotonRankingOnline.a=alfa5;
				ImagenBotonRankingOnline.color=ColorBotonRankingOnline;
				
				// VariablesGlobales is static, so this flag outlives the scene load and
				// MENU_CIRCUITOS can read it.
				VariablesGlobales.MostrarBotonesRankings=true;
				
				Application.LoadLevel("MENU_CIRCUITOS");
			}
			
			else if (BotonSalirPulsado==true) //Y te lo reconoce, la condición ya se cumple en el anterior Script.
			{
				
				// Quit ends the app on a device; in the editor it has no effect.
				Application.Quit();
			}
			
			else if (BotonPromocionalPulsado==true) //Y te lo reconoce, la condición ya se cumple en el anterior Script.
			{
				
				// Cleared first because touchCount stays 0 on the following frames. Without this,
				// the link would open again every frame until the next touch.
				BotonPromocionalPulsado=false;
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promogame&hl=es");
			}
		}
	}

	
	/// <summary>
	/// Places every element in absolute pixels from the current screen size, so it must run before
	/// any HitTest; it is called once and does not follow later resolution changes. Four buttons
	/// share width Screen.width/2.1, height Screen.width/13.5 and left edge 0.55 of the width,
	/// stacked at 0.55, 0.43, 0.31 and 0.19 of the height. The promotional button sits above them
	/// at 0.67. At 1280x720 each button is about 609.5x94.8 px, with left edge 704 and bottoms at
	/// 396, 309.6, 223.2 and 136.8.
	/// </summary>
	public virtual                    void SituarBotonesMenuInicio (){

		float AnchoPuntuacion = (Screen.width)/2.1f;
		float AltoPuntuacion = (Screen.width)/13.5f;
		float PosXPuntuacion =(Screen.width)*0.55f;
		
		// Every button starts at idle alpha 0.7, which the release handlers restore after the
		// pressed 0.3.
		float alfa=0.7f;
		Color ColorBotonSeleccionarDesafio = ImagenBotonSeleccionarDesafio.color;
		ColorBotonSeleccionarDesafio.a=alfa;
		ImagenBotonSeleccionarDesafio.color=ColorBotonSeleccionarDesafio;
			
		float alfa2=0.7f;
		Color ColorBotonSeleccionarControles = ImagenBotonSeleccionarControles.color;
		ColorBotonSeleccionarControles.a=alfa2;
		ImagenBotonSeleccionarControles.color=ColorBotonSeleccionarControles;
			
		float alfa5=0.7f;
		Color ColorBotonRankingOnline = ImagenBotonRankingOnline.color;
		ColorBotonRankingOnline.a=alfa5;
		ImagenBotonRankingOnline.color=ColorBotonRankingOnline;
			
		float alfa3=0.7f;
		Color ColorBotonSalir = ImagenBotonSalir.color;
		ColorBotonSalir.a=alfa3;
		ImagenBotonSalir.color=ColorBotonSalir;
		
		float alfa4=0.7f;
		Color ColorBotonPromocional = ImagenBotonPromocional.color;
		ColorBotonPromocional.a=alfa4;
		ImagenBotonPromocional.color=ColorBotonPromocional;
		
		
		// Zero position and zero scale make a GUITexture draw purely from pixelInset, measured in
		// pixels from the bottom-left corner. The z value of 1 only sets its draw order among GUI
		// elements.
		ImagenBotonPromocional.transform.position = Vector3.zero;
		int z = 1;
		Vector3 posPromocional = ImagenBotonPromocional.transform.position;
		posPromocional.z = z;
		ImagenBotonPromocional.transform.position = posPromocional;
		ImagenBotonPromocional.transform.localScale = Vector3.zero;
		
		AnchoPuntuacion = (Screen.width)/2.1f;
		AltoPuntuacion = (Screen.width)/13.5f;
		float ResizeWidth = AnchoPuntuacion;
		// pixelInset returns a Rect struct, so each field change must be read, edited and assigned
		// back to take effect.
		Rect InsetPromocional = ImagenBotonPromocional.guiTexture.pixelInset;
		InsetPromocional.width=ResizeWidth;
		ImagenBotonPromocional.guiTexture.pixelInset=InsetPromocional;
		float ResizeHeight = AltoPuntuacion;//pongo width poque son cuadrados.
		InsetPromocional = ImagenBotonPromocional.guiTexture.pixelInset;
		InsetPromocional.height=ResizeHeight;
		ImagenBotonPromocional.guiTexture.pixelInset=InsetPromocional;
		
		PosXPuntuacion =(Screen.width)*0.55f;
		// 0.55 * 0.9 puts the promotional button's left edge at 0.495 of the width, 633.6 px at
		// 1280 wide, left of the stack.
		ResizeWidth=PosXPuntuacion*0.9f;
		
		InsetPromocional = ImagenBotonPromocional.guiTexture.pixelInset;
		InsetPromocional.x=ResizeWidth;//borde derecha
		ImagenBotonPromocional.guiTexture.pixelInset=InsetPromocional;
		// pixelInset y counts up from the bottom, so a larger factor sits higher; 0.67 puts this
		// button above the other four.
		float Altura = (Screen.height)*0.67f;
		InsetPromocional = ImagenBotonPromocional.guiTexture.pixelInset;
		InsetPromocional.y=Altura;
		ImagenBotonPromocional.guiTexture.pixelInset=InsetPromocional;
		
				
		
		ImagenBotonSeleccionarDesafio.transform.position = Vector3.zero;
		int y = 1;
		Vector3 posNewgame = ImagenBotonSeleccionarDesafio.transform.position;
		posNewgame.z = y;
		ImagenBotonSeleccionarDesafio.transform.position = posNewgame;
		ImagenBotonSeleccionarDesafio.transform.localScale = Vector3.zero;
		
		AnchoPuntuacion = (Screen.width)/2.1f;
		AltoPuntuacion = (Screen.width)/13.5f;
		ResizeWidth = AnchoPuntuacion;
		Rect InsetDesafio = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		InsetDesafio.width=ResizeWidth;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset=InsetDesafio;
		ResizeHeight = AltoPuntuacion;//pongo width poque son cuadrados.
		InsetDesafio = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		InsetDesafio.height=ResizeHeight;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset=InsetDesafio;
		
		// PosXPuntuacion still holds Screen.width * 0.55, because only ResizeWidth was scaled for
		// the promotional button.
		ResizeWidth=PosXPuntuacion;
		
		InsetDesafio = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		InsetDesafio.x=ResizeWidth;//borde derecha
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset=InsetDesafio;
		Altura = (Screen.height)*0.55f;
		InsetDesafio = ImagenBotonSeleccionarDesafio.guiTexture.pixelInset;
		InsetDesafio.y=Altura;
		ImagenBotonSeleccionarDesafio.guiTexture.pixelInset=InsetDesafio;
		
		
		
		ImagenBotonSeleccionarControles.transform.position = Vector3.zero;
			
		int x2 = 1;
		Vector3 posControles = ImagenBotonSeleccionarControles.transform.position;
		posControles.z = x2;
		ImagenBotonSeleccionarControles.transform.position = posControles;
		ImagenBotonSeleccionarControles.transform.localScale = Vector3.zero;
		
		AnchoPuntuacion = (Screen.width)/2.1f;
		AltoPuntuacion = (Screen.width)/13.5f;
		ResizeWidth = AnchoPuntuacion;
		Rect InsetControles = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		InsetControles.width=ResizeWidth;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset=InsetControles;
		ResizeHeight = AltoPuntuacion;//pongo width poque son cuadrados.
		InsetControles = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		InsetControles.height=ResizeHeight;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset=InsetControles;
		
		ResizeWidth=PosXPuntuacion;
		
		InsetControles = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		InsetControles.x=ResizeWidth;//borde derecha
		ImagenBotonSeleccionarControles.guiTexture.pixelInset=InsetControles;
		Altura = (Screen.height)*0.43f;
		InsetControles = ImagenBotonSeleccionarControles.guiTexture.pixelInset;
		InsetControles.y=Altura;
		ImagenBotonSeleccionarControles.guiTexture.pixelInset=InsetControles;
		
		
		
		ImagenBotonRankingOnline.transform.position = Vector3.zero;
		int z2 = 1;
		Vector3 posPuntuaciones = ImagenBotonRankingOnline.transform.position;
		posPuntuaciones.z = z2;
		ImagenBotonRankingOnline.transform.position = posPuntuaciones;
		ImagenBotonRankingOnline.transform.localScale = Vector3.zero;
		
		AnchoPuntuacion = (Screen.width)/2.1f;
		AltoPuntuacion = (Screen.width)/13.5f;
		ResizeWidth = AnchoPuntuacion;
		Rect InsetRanking = ImagenBotonRankingOnline.guiTexture.pixelInset;
		InsetRanking.width=ResizeWidth;
		ImagenBotonRankingOnline.guiTexture.pixelInset=InsetRanking;
		ResizeHeight = AltoPuntuacion;//pongo width poque son cuadrados.
		InsetRanking = ImagenBotonRankingOnline.guiTexture.pixelInset;
		InsetRanking.height=ResizeHeight;
		ImagenBotonRankingOnline.guiTexture.pixelInset=InsetRanking;
		
		ResizeWidth=PosXPuntuacion;
		
		InsetRanking = ImagenBotonRankingOnline.guiTexture.pixelInset;
		InsetRanking.x=ResizeWidth;//borde derecha
		ImagenBotonRankingOnline.guiTexture.pixelInset=InsetRanking;
		Altura = (Screen.height)*0.31f;
		InsetRanking = ImagenBotonRankingOnline.guiTexture.pixelInset;
		InsetRanking.y=Altura;
		ImagenBotonRankingOnline.guiTexture.pixelInset=InsetRanking;
		
		
		ImagenBotonSalir.transform.position = Vector3.zero;
		int z3 = 1;
		Vector3 posExit = ImagenBotonSalir.transform.position;
		posExit.z = z3;
		ImagenBotonSalir.transform.position = posExit;
		ImagenBotonSalir.transform.localScale = Vector3.zero;
		
		AnchoPuntuacion = (Screen.width)/2.1f;
		AltoPuntuacion = (Screen.width)/13.5f;
		ResizeWidth = AnchoPuntuacion;
		Rect InsetSalir = ImagenBotonSalir.guiTexture.pixelInset;
		InsetSalir.width=ResizeWidth;
		ImagenBotonSalir.guiTexture.pixelInset=InsetSalir;
		ResizeHeight = AltoPuntuacion;//pongo width poque son cuadrados.
		InsetSalir = ImagenBotonSalir.guiTexture.pixelInset;
		InsetSalir.height=ResizeHeight;
		ImagenBotonSalir.guiTexture.pixelInset=InsetSalir;
		
		ResizeWidth=PosXPuntuacion;
		
		InsetSalir = ImagenBotonSalir.guiTexture.pixelInset;
		InsetSalir.x=ResizeWidth;//borde derecha
		ImagenBotonSalir.guiTexture.pixelInset=InsetSalir;
		Altura = (Screen.height)*0.19f;
		InsetSalir = ImagenBotonSalir.guiTexture.pixelInset;
		InsetSalir.y=Altura;
		ImagenBotonSalir.guiTexture.pixelInset=InsetSalir;
		
		
		// The title spans the full width with height Screen.width/3, using integer division. Its
		// bottom is set to the screen height minus that height, so its top edge meets the top of
		// the screen; at 1280x720 that gives 1280x426 px with the bottom at y 294.
		Titulo.transform.position = Vector3.zero;
		
		int zC = 1;
		Vector3 PosTitulo = Titulo.transform.position;
		PosTitulo.z = zC;
		Titulo.transform.position = PosTitulo;
		Titulo.transform.localScale = Vector3.zero;
		int ResizeWidthC = (Screen.width);
		Rect InsetTitulo = Titulo.guiTexture.pixelInset;
		InsetTitulo.width=ResizeWidthC;
		Titulo.guiTexture.pixelInset=InsetTitulo;
		int ResizeHeightC = (Screen.width)/3;//pongo width poque son cuadrados.
		InsetTitulo = Titulo.guiTexture.pixelInset;
		InsetTitulo.height=ResizeHeightC;
		Titulo.guiTexture.pixelInset=InsetTitulo;
		
		int PosXGemas =0;//borde derecha
		InsetTitulo = Titulo.guiTexture.pixelInset;
		InsetTitulo.x=PosXGemas;
		Titulo.guiTexture.pixelInset=InsetTitulo;
		float AlturaC = (Screen.height)-Titulo.guiTexture.pixelInset.height;
		InsetTitulo = Titulo.guiTexture.pixelInset;
		InsetTitulo.y=AlturaC;
		Titulo.guiTexture.pixelInset=InsetTitulo;
		
		
	}
	
	public virtual                    void Main (){
	}
}
