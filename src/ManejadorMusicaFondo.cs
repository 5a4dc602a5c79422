using UnityEngine;

/*Esta clase controla las propiedades de la canción de fondo del juego
*para que no se para cuando pasamos de escena, o en caso de que se pare, continuar
*desde el minuto exacto en el que fue parada.
*/
[System.Serializable]
public class ManejadorMusicaFondo : MonoBehaviour
{
	//Variable que contiene el fichero de música de fondo del videojuego.
	public AudioClip SoundClip;
	
	//Organismo reproductor del clip de audio.
	private AudioSource SoundSource;
	
	//Inicializamos las propiedades del sonido de fondo y su reproductor en la primera escena
	//en la que aparece. MuyImportante: que desde el Inspector tengamos el botón "Awake Reproducir" con el check marcado.
	//De este modo el sonido se oirá a través del componente "Awake Reproducir" haciendo uso de la función Awake.
	public virtual void Awake ()
	{
		//Al interpretar la función Awake no se destruirá el objeto correspondiente a esta clase.
		//De este modo desde la escena inicial del videojuego podor utilizado su sonido desde el resto de escenas.
		Object.DontDestroyOnLoad(this.gameObject);
		
		//Establecemos la variable SoundSource para realizar la reproducción del clip de audio.
		SoundSource = (AudioSource)this.gameObject.AddComponent(typeof(AudioSource));
		//Buscamos si existen más objetos cuya etiqueta sea mediante la palabra "ObjetoMusicaFondo"
		//de este modo controlamos que no haya duplicidades de objetos de música fondo en la misma escena
		//que nos produzca duplicidades de reproducción de sonido en momentos inadecuados.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo");
		//Si encuentra más de un objeto de este tipo destruirá el objeto de esta clase para que no se produzca
		//reproducción duplicada de sonidos en cualquier escena del videojuego.
		if(objs.Length > 1)
		{
			Object.Destroy(this.gameObject);
		}
		
	}
	
	//Establecemos el sonido a través de Script y comenzamos a reproducirlo.
	public virtual void Start ()
	{
		//Asociamos el fichero establecido en SoundClip con el organismo que reproduce el sonido.
		SoundSource.clip = SoundClip;
		//Establecemos la repetición en bucle, es decir, en función de llegar al final, comenzar por el principio.
		SoundSource.loop = true;
		//Comenzamos a reproducir el sonido.
		if(!SoundSource.isPlaying)
		{
			SoundSource.Play();
		}
	}
	
	//Controlamos si está activado la reproducción de música en el videojuego, en cuyo caso la escucharemos
	//desde la variable booleana ReproducirMusica de la clase VariablesGlobales que utiliza las Preferencias para
	//almacenar esta propiedad lógica.
	public virtual void Update ()
	{ 
		if(VariablesGlobales.ReproducirMusica)
		{
			SoundSource.audio.mute = false;    
		}
		else
		{
			SoundSource.audio.mute = true;          
		}
	}
	
	public virtual void Main ()
	{
	}
}
