using UnityEngine;



[System.Serializable]
public class AICar_Script : MonoBehaviour {
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel; 
	//Estados de las ruedas
	private WheelHit GroundHitRuedaDelanteraDerecha;
	private WheelHit GroundHitRuedaDelanteraIzquierda;
	private WheelHit GroundHitRuedaTraseraDerecha;
	private WheelHit GroundHitRuedaTraseraIzquierda;
	
	public float CentroDeMasa;
	public float DivisorDrag;
	
	//Variables de movimiento
	public float EngineTorque;
	public float GiroMaximo;
	private float inputSteer;
	private float inputTorque;  
	
	//Variables de estado
	private float EngineTorqueInicial;
	
	//Variables de control de movimiento de la IA
	private float TiempoParado;
	private float TiempoDesatascar;
	
	private GameObject ObjetoWayPoint;
	public DirectionalWaypoint ActiveWaypoint;
	private float DistanciaMinimaPunto;
	private float DistanciaFrenado;
	
	public string WaypointString;
	
	//La sombra del vehiculo
	public GameObject Shadow;
	
	//Esta variable es para controlar que el vehiculo siga al player si todavia no finaliza la carrera
	public bool PerseguirPlayer;
	private GameObject Player;
	
	//Metodo constructor de la clase
	public AICar_Script()
	{
		DistanciaMinimaPunto = 50;
		DistanciaFrenado = 100;
	}
		
	//Metodo awake
	//-----------------------------
	public virtual void Awake () {
		
		//Cargamos la posicion del primer punto
		ObjetoWayPoint= GameObject.Find(WaypointString);
		ActiveWaypoint = (DirectionalWaypoint)ObjetoWayPoint.GetComponent("DirectionalWaypoint");
		
		
		}

	public virtual void Start () {
		// Guardamos el valor inicial del motorTorque
		EngineTorqueInicial = EngineTorque; 
		
		// Cambiamos el centro de masa del cohe		
		Vector3 CentroDeMasaVehiculo = rigidbody.centerOfMass;
		CentroDeMasaVehiculo.y = CentroDeMasa;
		rigidbody.centerOfMass = CentroDeMasaVehiculo;
		
		//------------Cargamos el player-----------------------
		//Buscamos al player
		Player = GameObject.FindGameObjectWithTag("Player");
		
	}
		
	//Este metodo es donde se realiza el comportamiento fisico del vehiculo
	//------------------------------------------------
	public virtual void  FixedUpdate () {
		
		// Cada vehiculo tiene una determinada aceleracion/motorTorque
		FrontLeftWheel.motorTorque =   EngineTorque * inputTorque;
		FrontRightWheel.motorTorque =  EngineTorque * inputTorque;
		
		BackLeftWheel.motorTorque =   EngineTorque * inputTorque;
		BackRightWheel.motorTorque =   EngineTorque * inputTorque; 
		
		// Limitamos el giro segun la velocidad
		if(rigidbody.velocity.magnitude < 100)
		{
			FrontLeftWheel.steerAngle =  GiroMaximo * inputSteer;
			FrontRightWheel.steerAngle = GiroMaximo * inputSteer;
		}
		
		else if(rigidbody.velocity.magnitude < 160 && rigidbody.velocity.magnitude >= 100)
		{			
			FrontLeftWheel.steerAngle = 6* inputSteer;
			FrontRightWheel.steerAngle = 6* inputSteer;
			
		}
		else
		{
			FrontLeftWheel.steerAngle = 4* inputSteer;
			FrontRightWheel.steerAngle = 4* inputSteer;			
		}
		
		//Si hay alguna sombra
		if(Shadow)ManejadorShadowIA();
	}
	
	// Se llama una vez por cada fotograma
	//---------------------------
	public virtual void Update () {
		//modificamos el modo Drag en base a la velocidad
		rigidbody.drag = rigidbody.velocity.magnitude / DivisorDrag;
		
		//Marchamos el camino a seguir
		NavigateTowardsWaypoint();
		
		// Modificar la frecuencia del sonido del motor dependiendo de la velocidad
		audio.pitch = Mathf.Abs(FrontRightWheel.rpm / 2000) + 0.2f;
		if (audio.pitch >2f) audio.pitch =2f;

		
		
	}
	
	//Metodos propios
	//--------------------------------------
	public virtual void NavigateTowardsWaypoint() {
		
		//Para el calculo de puntos
		Vector3 relatedPositionWP;
		relatedPositionWP = new Vector3();
    	
    	//Si la variable perseguirplayer es verdadera es que la carrera ya ha terminado y por lo tanto buscaremos al player
    	if(PerseguirPlayer && Player != null)
    	{
    	 	 //Calculamos la posición de destino del Player
      		 relatedPositionWP= transform.InverseTransformPoint(new Vector3 (Player.transform.position.x,transform.position.y, Player.transform.position.z));    	
    	
    	}
    	
    	//Si la variable perseguirplayer es falsa es que todavia no hemos acabado y seguiremos a los puntos
    	else{   		
		 //Calculamos la posición de destino del Waypoint
      	 relatedPositionWP= transform.InverseTransformPoint(new Vector3 (ActiveWaypoint.transform.position.x, transform.position.y,ActiveWaypoint.transform.position.z));    	
    	}

    
        //Si la magnitud del vehiculo es menor que uno es que esta parado y contamos el tiempo
		if(Mathf.Abs(rigidbody.velocity.magnitude)<1)TiempoParado+=Time.deltaTime;



			//Si la variable tiempo parado es mayor que dos es que el vehiculo esta atascado
  			if (TiempoParado>2)
  			{
		  		DesatascarVehiculo();
  			}
  			
  			//Si nos es el caso entonces calcularemos la posicion donde esta el vehiculo y lo llevaremos hacia lo que este
			else{  			
	  			//Si el vehiculo se sale del punto debera de cambiar su codificacion para poder ir hacia el punto
	  			//Si entra aqui es porque el punto seleccionado se encuentra detras de la posicion del vehiculo
	  			if (relatedPositionWP.z < 0) 
	            {
					inputSteer = 2;
					inputTorque = 1;
					
					
	           	}
	            
	            //Si se encuentra hacia delante entonces calculamos la distancia a la que se encuentra de frenado y la distancia del punto
				else  {
					
					inputSteer = (relatedPositionWP.x/relatedPositionWP.magnitude);
					
					//Si la distancia del objeto es inferior a la distancia que tenemos establecida de frenado
					if(ActiveWaypoint.CalculateDistance(transform.position) < DistanciaFrenado)
					{
						//Reducimos la velocidad
						inputTorque = 0.2f;
					}
					
					//Si no es el caso la aceleramos al maximo
					else inputTorque = 1;
	           
	           } 
	           
	           
	            //Si la distancia del vehiculo es inferior a la distancia minima vamos pasando a los siguientes puntos
				if (ActiveWaypoint.CalculateDistance(transform.position) < DistanciaMinimaPunto)
				{
					//Cogemos el siguiente punto de destino	 
					ActiveWaypoint = ActiveWaypoint.CalculateTargetPosition(transform.position,DistanciaMinimaPunto);
					
					
				}
	
	  						
			}	
			
			
			
			
			
		
		
		
  
	}

	//Metodo encargado de desatascar los vehiculos
	public virtual void DesatascarVehiculo()
	{
	    //Si la variable tiempodesatascar no ha llegado todavia a su limite, aumentamos el tiempodesatascar
  		if (TiempoDesatascar<2)
  		{
	  		TiempoDesatascar += Time.deltaTime;
	  		
	  		//Nueva codificacion
	  		inputTorque = -1;
			inputSteer = 0;
			
			//Cuando se acaba el tiempo de desatascar todo vuelve a la normalidad
			if(TiempoDesatascar >= 2)
			{
				//Tiempo parado vuelve a cero y el tiempo de desatascar tambien
				TiempoParado = 0;
				TiempoDesatascar = 0;
			}
  		}
	
	}
	
	//Este metodo es el encargado del manejo de la sombra
	public virtual void ManejadorShadowIA()
	{
		//Si no toca el suelo
		if(!FrontRightWheel.GetGroundHit(out GroundHitRuedaDelanteraDerecha) ||
		   !FrontLeftWheel.GetGroundHit(out GroundHitRuedaDelanteraIzquierda)||
		   !BackRightWheel.GetGroundHit(out GroundHitRuedaTraseraDerecha)||
		   !BackLeftWheel.GetGroundHit(out GroundHitRuedaTraseraIzquierda))
		   {
		   	
		   	 //Desactivamos la sombra
		   	 Shadow.SetActive(false);		   	
		   }
		   //Si toca el suelo activamos de nuevo la sombra
		   else{
		   
		   		Shadow.SetActive(true);
		   
		   }	
	
	}
}
