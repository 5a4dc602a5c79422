using UnityEngine;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour {

	//Esta clase es la encargada del funcionamiento del coche y de la logica manejo de superficies y efectos.

	public        WheelCollider FrontLeftWheel;
	public        WheelCollider FrontRightWheel;
	public        WheelCollider BackLeftWheel;
	public        WheelCollider BackRightWheel;

	private       WheelHit GroundHitRuedaDelanteraDerecha , GroundHitRuedaDelanteraIzquierda , GroundHitRuedaTraseraDerecha , GroundHitRuedaTraseraIzquierda;
 

	public float[] GearRatio;

	[System.NonSerialized]
	public static int CurrentGear = 0;
	[System.NonSerialized]
	public static float VelocidadRigidbody = 0;

	
	public        float EngineTorque;
	public        float EngineTorqueInicial;
	private       bool AplicamosFuerzaAuxiliar;
	public        float MaxEngineRPM = 3000.0f;
	public        float MinEngineRPM = 1000.0f;

	[System.NonSerialized]
	public static float EngineRPM = 0.0f;

	private       GameObject BotonACELERADOR;
	private       GameObject BotonFRENAR;
	private       GameObject BotonIZQUIERDA;
	private       GameObject BotonDERECHA;
	private       GameObject BotonRETROVISOR;
				  
	private       GUITexture ImagenBotonACELERADOR;
	private       GUITexture ImagenBotonFRENAR;
	private       GUITexture ImagenBotonIZQUIERDA;
	private       GUITexture ImagenBotonDERECHA;
	private       GUITexture ImagenBotonRETROVISOR;

	private       bool BotonAceleradorPulsado;
	private       bool BotonFrenarPulsado;
	private       bool BotonIzquierdaPulsado;
	private       bool BotonDerechaPulsado;
	private       bool BotonRetrovisorPulsado;

	//Controles por mitades de pantalla, usados con el control Acelerometro
	private       GameObject BotonMitadIzquierda;
	private       GameObject BotonMitadDerecha;
	
	private       GUITexture ImagenBotonMitadIzquierda;
	private       GUITexture ImagenBotonMitadDerecha;

	private       bool BotonMitadDerechaPulsada;
	private       bool BotonMitadIzquierdaPulsada;

	private       int Velocidad = 0;
	private       float VelocidadGiro = 0.2f;
	private       float VelocidadGiroMaximo;

	private       IndicadorAnalogico HUDVelocimetro;

	private       GameObject Shadow;

	private       GameObject Retrovisor;

	private       string Control;
	private       float SensibilidadControles;
	private       float SensibilidadAcelerometro;

	//Estela de Humo
	private       AudioSource SoundDerrape;
	public        AudioClip clipDerrape;

	public        GameObject Humo_Arena_1;
	public        GameObject Humo_Arena_2;

    private		  ParticleSystem ParticulasHumo_Arena_1;
	private       ParticleSystem ParticulasHumo_Arena_2;

	private       bool ActivarEstelaHumo;
	private 	  bool Derrapando;

	private       Color ColorOriginalParticulas;

	public        bool AceleracionGiro =  false;

	
	public virtual void Awake () {
	
		HUDVelocimetro = (IndicadorAnalogico) GameObject.Find("HUDVelocimetro").GetComponent(typeof(IndicadorAnalogico));	

		Control = PlayerPrefs.GetString("Control" , "Buttons");
	    EstablecerSensibilidadControles();
	
		//Botones Screen/Touch
		
		//Aceleradores
		ImagenBotonACELERADOR = (GUITexture) GameObject.Find("ControlACELERADOR").GetComponent(typeof(GUITexture));
		ImagenBotonFRENAR = (GUITexture) GameObject.Find("ControlFRENAR").GetComponent(typeof(GUITexture));
		
		//Direccion
		ImagenBotonIZQUIERDA = (GUITexture) GameObject.Find("ControlIZQUIERDA").GetComponent(typeof(GUITexture));
		ImagenBotonDERECHA = (GUITexture) GameObject.Find("ControlDERECHA").GetComponent(typeof(GUITexture));
		
		//Boton del Retrovisor
		ImagenBotonRETROVISOR = (GUITexture) GameObject.Find("ControlRETROVISOR").GetComponent(typeof(GUITexture));
	
		
		//Control Mitades
		ImagenBotonMitadDerecha = (GUITexture) GameObject.Find("ControlMitadDerecha").GetComponent(typeof(GUITexture));
		ImagenBotonMitadIzquierda = (GUITexture) GameObject.Find("ControlMitadIzquierda").GetComponent(typeof(GUITexture));
	
		SoundDerrape = (AudioSource) gameObject.AddComponent(typeof(AudioSource));
		SoundDerrape.rolloffMode = AudioRolloffMode.Custom;
		SoundDerrape.volume = 0.8f;
		SoundDerrape.clip = clipDerrape;
		SoundDerrape.loop = true;
		SoundDerrape.Play();
		SoundDerrape.mute = true;

	    ParticulasHumo_Arena_1 = Humo_Arena_1.GetComponent(typeof(ParticleSystem)) as ParticleSystem;
	    ParticulasHumo_Arena_2 = Humo_Arena_2.GetComponent(typeof(ParticleSystem)) as ParticleSystem;


		ColorOriginalParticulas = ParticulasHumo_Arena_1.startColor;

	}


	public virtual void Start (){
	
	    
		//Configuraciones del movimiento del coche y centro de gravedad
	    
		EngineTorqueInicial = EngineTorque;
	    
		Vector3 CentroMasa = rigidbody.centerOfMass;
		CentroMasa.y = -1.35f;
		rigidbody.centerOfMass = CentroMasa;
		
		Shadow = GameObject.Find("ShadowPlayer");

		this.Retrovisor = GameObject.Find("Camara_Retrovisor");
	
	}


	public virtual void Update (){
        
		//Configuraciones del Hud del Velocimetro y de la velocidad del coche y su rigidbody, luego pasamos
		//a obtener el Rpm de los coches y a mirar el cambio de marchas con ShiftGears;
		VelocidadRigidbody = rigidbody.velocity.magnitude;
		HUDVelocimetro.SetAngle(VelocidadRigidbody * 3.6f);


		rigidbody.drag = VelocidadRigidbody / 250;
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * GearRatio[CurrentGear] ;
		ShiftGears();
		
		//Audio del coche en velocidad con el Pitch para simular una buena velocidad
		audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + 0.2f;
		if(audio.pitch > 2.0f)
			audio.pitch =  2.0f;
		
		//Segun el tipo de control elegido miramos los botones o el acelerometro
		if(Control == "Buttons")
			ControlBotones();
		else if(Control == "Accelerometer")
			ControlAcelerometro();
			
		if(BotonRetrovisorPulsado == true)
			this.Retrovisor.SetActive(true);
		else
			this.Retrovisor.SetActive(false);
		
		BotonRetrovisorPulsado = false;

	}


	public virtual void ControlAcelerometro (){
	
		int i;
		
		if(Mathf.Abs(Input.acceleration.x) > 0.05f)
			GiroGradual();
		else
			VelocidadGiro = 0;
		
		//Deteccion de toques de la pantalla para avanzar o retroceder
		//** Velocidad es la fuerza , de positiva hacia adelante y negativa hacia atrás *****
		// ya que mira si se toca la HitTest(mitad derecha) , pues acelera, si se toca la 
		//mitad izquierda retrocede ( fuerza negativa)

		for (i = 0; i < Input.touchCount; i++) {
			if (ImagenBotonMitadDerecha.HitTest(Input.GetTouch(i).position)) {
				Velocidad = 1;
				BotonAceleradorPulsado = true;
			} else if (ImagenBotonMitadIzquierda.HitTest(Input.GetTouch(i).position)) {
				Velocidad = -1;
				BotonFrenarPulsado = true;
			}
			
			if (ImagenBotonRETROVISOR.HitTest(Input.GetTouch(i).position))
				BotonRetrovisorPulsado = true;
		    }
		
		if (!BotonAceleradorPulsado && !BotonFrenarPulsado) {
			Velocidad = 0;
		    }
		
		BotonAceleradorPulsado = false;
		BotonFrenarPulsado = false;

	}


	public virtual void ControlBotones (){
	
		int i;
		
		for (i = 0; i < Input.touchCount; i++) {
			
			//Acelerador, freno y direccion segun el boton que se este tocando
			if (ImagenBotonACELERADOR.HitTest(Input.GetTouch(i).position))
	        	{
	            		Velocidad = 1;
	            		BotonAceleradorPulsado = true;
	        	}
	        	else if (ImagenBotonFRENAR.HitTest(Input.GetTouch(i).position))
	        	{
	            		Velocidad = -1;
	            		BotonFrenarPulsado = true;
	        	}
	        	else if (ImagenBotonIZQUIERDA.HitTest(Input.GetTouch(i).position))
	            		BotonIzquierdaPulsado = true;
	        	else if (ImagenBotonDERECHA.HitTest(Input.GetTouch(i).position))
	            		BotonDerechaPulsado = true;

			if (ImagenBotonRETROVISOR.HitTest(Input.GetTouch(i).position))
				BotonRetrovisorPulsado = true;
				
	        }
		
	    	GiroGradual();	
		if (!BotonDerechaPulsado && !BotonIzquierdaPulsado)
			VelocidadGiro = 0;
		
		if (!BotonAceleradorPulsado && !BotonFrenarPulsado)
			Velocidad = 0;
		
		BotonDerechaPulsado = false;
		BotonIzquierdaPulsado = false;
		BotonAceleradorPulsado = false;
		BotonFrenarPulsado = false;

	}


	//Giro gradual limitado segun la velocidad del coche.

	public virtual void GiroGradual (){
	
	
		if (Control == "Accelerometer") {
			//25 (kilometros) Maximo de Giro, a mayor velocidad menos giro
			VelocidadGiroMaximo = 25 / VelocidadRigidbody;
			VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1.0f, 1.0f);
		
			VelocidadGiro = Input.acceleration.x * SensibilidadAcelerometro;
		   	VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
		
		} else if (Control == "Buttons")
			if (BotonDerechaPulsado) {
				//25 (kilometros) Maximo de Giro, a mayor velocidad menos giro
				VelocidadGiroMaximo = 25 / VelocidadRigidbody;
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1.0f, 1.0f);
			
				VelocidadGiro += SensibilidadControles * Time.deltaTime;
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			
			} else if (BotonIzquierdaPulsado) {
				//25 (kilometros) Maximo de Giro, a mayor velocidad menos giro
				VelocidadGiroMaximo = -25 / VelocidadRigidbody;
				VelocidadGiroMaximo = Mathf.Clamp(VelocidadGiroMaximo, -1.0f, 1.0f);
			
				VelocidadGiro -= SensibilidadControles * Time.deltaTime;
				VelocidadGiro = Mathf.Clamp(VelocidadGiro, -Mathf.Abs(VelocidadGiroMaximo), Mathf.Abs(VelocidadGiroMaximo));
			}

	}

	//Calibramos la sensibilidad lo cual necesitamos para el Acelerometro y para los botones

	public virtual void EstablecerSensibilidadControles (){
	    
		if (PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) < 0.2f)
		{
			SensibilidadControles = 1;
			SensibilidadAcelerometro = 0.3f;
		}
		else if (PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.2f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.4f)
		{
			SensibilidadControles = 1.25f;
			SensibilidadAcelerometro = 0.4f;
		}
		else	if (PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.4f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.6f)
		{
			SensibilidadControles = 1.5f;
			SensibilidadAcelerometro = 0.5f;
		}
		else if (PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.6f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 0.8f)
		{
			SensibilidadControles = 1.75f;
			SensibilidadAcelerometro = 0.7f;
		}
		else if (PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) >= 0.8f && PlayerPrefs.GetFloat("SensibilidadControles", 0.5f) <= 1)
		{
			SensibilidadControles = 2;
			SensibilidadAcelerometro = 0.9f;
		}

	}


	public virtual void FixedUpdate (){

		if (AplicamosFuerzaAuxiliar == true){
	        rigidbody.AddForce(-Vector3.up * 0.5f, ForceMode.VelocityChange);
		    }

		//Definimos el giro de las ruedas delanteras y la fuerza del motor segun la marcha;
		FrontLeftWheel.steerAngle = (10 + SensibilidadControles) * VelocidadGiro;
		FrontRightWheel.steerAngle = (10 + SensibilidadControles) * VelocidadGiro;
		FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Velocidad;
		FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Velocidad;
		BackLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Velocidad;
		BackRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * Velocidad;
		
		//Llamamos a la funcion EfectoDerrape y a la funcion Shadow
		EfectoDerrape();
		ManejadorShadow();
	
		//Llamamos a la funcion para Efectos de superficies cuando estamos por ellas.
	 	ControlEfectosSuperficies();
	
	}
	


		//En ShiftGears controlamos las RPM cuando pasamos de un cambio a otro, de forma que no exceda
		//las RPM maximos y MInimos;

	public virtual void ShiftGears (){
	    
		int AppropriateGear;
		
		if (EngineRPM >= MaxEngineRPM){
	        AppropriateGear = CurrentGear;
	        		
			for (int i = 0; i < GearRatio.Length; i++) {
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM) {
					AppropriateGear = i;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		    }
		
		if (EngineRPM <= MinEngineRPM){
	        AppropriateGear = CurrentGear;
	        
			for (int j = GearRatio.Length - 1; j >= 0; j--) {
				if (FrontLeftWheel.rpm * GearRatio[j] > MinEngineRPM) {
					AppropriateGear = j;
					break;
				}
			}
			
			CurrentGear = AppropriateGear;
		    }

	}

	public virtual void ManejadorShadow (){
	
		//Comprobamos si alguna rueda del coche NO esta sobre superficie. Si ninguna toca el suelo
		//aplicamos la fuerza auxiliar hacia abajo.
		//Si alguna no toca el suelo ponemos en False la Shadow.
		
		if(FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha)==false && FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda)==false && BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha)==false && BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda)==false)
		{
		    Shadow.SetActive(false);
		
		    AplicamosFuerzaAuxiliar = true;
		}
		else
		   if(FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha)==false || FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda)==false || BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha)==false || BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda)==false)
		   {
		        Shadow.SetActive(false);
		        AplicamosFuerzaAuxiliar = false;
		   }
		   else
		   {
		        Shadow.SetActive(true);
		        AplicamosFuerzaAuxiliar = false;
		   }

	}
	

	//En el control de efectos por superficies miramos la superficie sobre la que estamos
	//para ponerle la estela de humo en la arena o en la nieve y el derrape en las manchas de aceite.

	public virtual void ControlEfectosSuperficies (){
	
		if (FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha))
		{
		    if (GroundHitRuedaDelanteraDerecha.collider.tag == "Nieve")
		    {
				ActivarEstelaHumo = true;
				ParticulasHumo_Arena_1.startColor = Color.white;
			    ParticulasHumo_Arena_2.startColor = Color.white;
				
				EfectoDerrapeAceite(false);
			}	
			else
				//Deteccion de superficie de "Arena" para mostrar sus efectos (estela de humo)
				if (GroundHitRuedaDelanteraDerecha.collider.tag == "Arena")
				{
					ActivarEstelaHumo = true;
					ParticulasHumo_Arena_1.startColor = ColorOriginalParticulas;
				    ParticulasHumo_Arena_2.startColor = ColorOriginalParticulas;
					
					EfectoDerrapeAceite(false);
				}
				else	//Deteccion de superficie de Carretera
					if (GroundHitRuedaDelanteraDerecha.collider.tag == "Carretera")
					{
		        					
						if (Derrapando == true){
							ActivarEstelaHumo = true;
							
		            				ParticulasHumo_Arena_1.startColor = Color.white;
		                                        ParticulasHumo_Arena_2.startColor = Color.white;
						
						}
						else
							ActivarEstelaHumo = false;
						
		            				EfectoDerrapeAceite(false);
					}
				else	//Deteccion de ManchasDeAceite
					if (GroundHitRuedaDelanteraDerecha.collider.tag == "ManchaAceite")
				        {
				  	    	ActivarEstelaHumo = false;
					
					    	EfectoDerrapeAceite(true);
					}
				else	//Cualquier otra superficie
					{
						ActivarEstelaHumo = false;
						EfectoDerrapeAceite(false);
					}
		}
		else
		    {
		        ActivarEstelaHumo = false;
			
			EfectoDerrapeAceite(false);
		    }
		//Encendemos o apagamos el efecto de estela de humo(Particulas), que nace del suelo con la velocidad de
		//los coches
		if ( (ActivarEstelaHumo) && (VelocidadRigidbody > 20) )
		{
		    Humo_Arena_1.SetActive(true);
		    Humo_Arena_2.SetActive(true);
		}
		else
		    {
		        Humo_Arena_1.SetActive(false);
		        Humo_Arena_2.SetActive(false);
		    }

	}
	

	//Sobre las manchas de aceite reducimos la friccion de las ruedas para que el coche derrape.

	public virtual void EfectoDerrapeAceite (bool act){

		WheelFrictionCurve Curva;
	    
		if (act == true)
		{
		    Curva = FrontRightWheel.sidewaysFriction; Curva.asymptoteValue = 1000;
		    FrontRightWheel.sidewaysFriction = Curva;
		    Curva = FrontLeftWheel.sidewaysFriction; Curva.asymptoteValue = 1000;
		    FrontLeftWheel.sidewaysFriction = Curva;
		    Curva = BackRightWheel.sidewaysFriction; Curva.asymptoteValue = 1000;
		    BackRightWheel.sidewaysFriction = Curva;
		    Curva = BackLeftWheel.sidewaysFriction; Curva.asymptoteValue = 1000;
		    BackLeftWheel.sidewaysFriction = Curva;
		    Curva = FrontRightWheel.forwardFriction; Curva.asymptoteValue = 5000;
		    FrontRightWheel.forwardFriction = Curva;
		    Curva = FrontLeftWheel.forwardFriction; Curva.asymptoteValue = 5000;
		    FrontLeftWheel.forwardFriction = Curva;
		    Curva = BackRightWheel.forwardFriction; Curva.asymptoteValue = 5000;
		    BackRightWheel.forwardFriction = Curva;
		    Curva = BackLeftWheel.forwardFriction; Curva.asymptoteValue = 5000;
		    BackLeftWheel.forwardFriction = Curva;
		}
		else
		    {
		        Curva = FrontRightWheel.sidewaysFriction; Curva.asymptoteValue = 20000;
		        FrontRightWheel.sidewaysFriction = Curva;
		        Curva = FrontLeftWheel.sidewaysFriction; Curva.asymptoteValue = 20000;
		        FrontLeftWheel.sidewaysFriction = Curva;
		        Curva = BackRightWheel.sidewaysFriction; Curva.asymptoteValue = 20000;
		        BackRightWheel.sidewaysFriction = Curva;
		        Curva = BackLeftWheel.sidewaysFriction; Curva.asymptoteValue = 20000;
		        BackLeftWheel.sidewaysFriction = Curva;
		        Curva = FrontRightWheel.forwardFriction; Curva.asymptoteValue = 20000;
		        FrontRightWheel.forwardFriction = Curva;
		        Curva = FrontLeftWheel.forwardFriction; Curva.asymptoteValue = 20000;
		        FrontLeftWheel.forwardFriction = Curva;
		        Curva = BackRightWheel.forwardFriction; Curva.asymptoteValue = 20000;
		        BackRightWheel.forwardFriction = Curva;
		        Curva = BackLeftWheel.forwardFriction; Curva.asymptoteValue = 20000;
		        BackLeftWheel.forwardFriction = Curva;
		    }
		

	}



	public virtual void EfectoDerrape (){

	    
		FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha);
		FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda);
		
		//Detectamos si derrapa alguna de las ruedas delanteras
		if ( ( Mathf.Abs(GroundHitRuedaDelanteraDerecha.sidewaysSlip) > 20.0f ) || (Mathf.Abs(GroundHitRuedaDelanteraIzquierda.sidewaysSlip) > 20.0f) )
		{
			//El sonido de derrape lo tenemos anulado(Mute=true), activamos el sonido en este caso
		    SoundDerrape.mute = false;
			Derrapando = true;
		}
		else
			if ( (Mathf.Abs(GroundHitRuedaDelanteraDerecha.sidewaysSlip) < 20.0f) && (Mathf.Abs(GroundHitRuedaDelanteraIzquierda.sidewaysSlip) < 20.0f) )
		    {
			SoundDerrape.mute = true;
			Derrapando = false;
		    }

	}


}
