    /*
     * Draws a round gauge with a needle that turns by an angle. Start works out, once, from the
     * screen width and height, the square rectangles for the dial and the needle and the pivot at
     * their shared centre. OnGUI then draws the dial and draws the needle rotated about that
     * pivot. Other code turns the needle through SetAngle, which halves the value it is given.
     */
    using UnityEngine;

    [System.Serializable]
    public class IndicadorAnalogico : MonoBehaviour
    {
        public Texture2D TextureVelocimetro;
        public Texture2D TextureAguja;

        /// <summary>
        /// Degrees of needle rotation used in OnGUI. Positive values turn clockwise on screen.
        /// </summary>
        public float Angle; //angle rotation of an object.
        
        public float Multiplicador_X;

        public float MultiplicadorSize; //Tamaño del Gauge
        private Vector2 size;

        private float PosX_Velocimetro = 0;
        private float PosY_Velocimetro = 0;
        
        private float PosX_Aguja = 0;
        private float PosY_Aguja = 0;

        private Rect rectAguja; 	
        private Vector2 Pivot; 	
        private Rect rectFondoVelocimetro;	
                
        public virtual void Start()
        {
            // Both dial and needle are square, with a side of a quarter of the screen width, so
            // they keep their shape on any aspect ratio.
            size = new Vector2(Screen.width / 4f, Screen.width / 4f);
            
            // These are GUI coordinates, which start at the top-left corner. With a 1280x720
            // screen the centre is (153.6, 129.6) and the rectangle is (-6.4, -30.4, 320, 320).
            PosX_Velocimetro = Screen.width * 0.12f;
            PosY_Velocimetro = Screen.height * 0.18f;
            
            // The needle shares the dial's centre, so the two textures overlap exactly.
            PosX_Aguja = PosX_Velocimetro;
            PosY_Aguja = PosY_Velocimetro;

            rectFondoVelocimetro = new Rect(PosX_Velocimetro - size.x * 0.5f, PosY_Velocimetro - size.y * 0.5f, size.x, size.y);
            
            rectAguja = new Rect(PosX_Aguja - size.x * 0.5f, PosY_Aguja - size.y * 0.5f, size.x, size.y);
            
            // The centre of the needle rectangle, (153.6, 129.6) in the example, so the needle
            // spins about the middle of the dial.
            Pivot = new Vector2(rectAguja.xMin + rectAguja.width * 0.5f, rectAguja.yMin + rectAguja.height * 0.5f);
        }
        
        public virtual void OnGUI()
        {
            GUI.DrawTexture(rectFondoVelocimetro, TextureVelocimetro);
            // Keeps the current GUI matrix so the rotation can be undone. Without the restore,
            // everything drawn after it in GUI would also be rotated.
            Matrix4x4 rot = GUI.matrix;
            GUIUtility.RotateAroundPivot(Angle, Pivot);
            GUI.DrawTexture(rectAguja, TextureAguja);
            GUI.matrix = rot;

        }
        
        public virtual void SetAngle(float a)
        {
	        // Passing 180 gives 90 degrees of needle rotation.
	        Angle = a/2;
        }

        public virtual void Main() {}
    }
