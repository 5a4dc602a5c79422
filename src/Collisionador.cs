    /*
     * Plays a sound on the object when something tagged "Bullet" strikes it. Awake adds two
     * AudioSource components to the object and assigns their clips. A later collision with a
     * bullet then starts a coroutine that plays the impact clip once. Both effect coroutines use
     * the shared crashTime delay.
     */
    using UnityEngine;
    using System.Collections;

    [System.Serializable]
    public class Collisionador : MonoBehaviour
    {
    
        /// <summary>
        /// Created in Awake rather than assigned in the editor, so every instance gets its own
        /// source.
        /// </summary>
        private AudioSource SoundCrash;
        public AudioClip ClipGolpe;

        private AudioSource SoundImpactoBala;
        public AudioClip ClipImpactoBala;
        
        /// <summary>
        /// Seconds each effect coroutine waits after starting its sound. Nothing follows the wait,
        /// so it does not delay or shorten the sound.
        /// </summary>
        private float crashTime = 0.2F;


        public virtual void Awake()
        {
            // AddComponent runs on every Awake, so each instance of this component puts two more
            // AudioSources on the object.
            SoundCrash = ((AudioSource)gameObject.AddComponent(typeof(AudioSource)));
            SoundCrash.clip = ClipGolpe;

            SoundImpactoBala = ((AudioSource)gameObject.AddComponent(typeof(AudioSource)));
            SoundImpactoBala.clip = ClipImpactoBala;
            
        }

		/// <summary>
		/// A hit from anything not tagged "Bullet" produces no sound here, and neither does a
		/// collision that reports no contact points.
		/// </summary>
		public virtual void OnCollisionEnter(Collision collInfo)
		{
			// Si el objeto tiene collisons (si el layer es diferente de Ignore Raycast)
			if(collInfo.contacts.Length > 0)
			{
				// Comprobar el tag para hacer comportamientos especiales //
				if(collInfo.gameObject.tag == "Bullet")
					StartCoroutine(EfectoImpactoBala());
			}

		}

		public virtual IEnumerator  EfectoCrash()
		{
            SoundCrash.PlayOneShot(ClipGolpe, 1f);

			yield return new WaitForSeconds(crashTime);
		}
		
		/// <summary>
		/// PlayOneShot passes the clip explicitly, so the clip assigned to the source does not
		/// decide what plays. Volume 1 is full scale.
		/// </summary>
		public virtual IEnumerator  EfectoImpactoBala()
		{
            SoundCrash.PlayOneShot(ClipImpactoBala, 1f);

			yield return new WaitForSeconds(crashTime);
		}
		
		public virtual void Main() {}
    }
