    //Unity API
    using UnityEngine;

    [System.Serializable]
    public class Controles : MonoBehaviour
    {
        /// <summary>
        /// Read once in Awake from PlayerPrefs. Only "Buttons" and "Accelerometer" pick a layout.
        /// Any other stored string skips both branches, so only the fire and mirror buttons get
        /// placed and the other six keep their editor setup.
        /// </summary>
        string Control;	

        /// <summary>
        /// The four driving buttons are used only in the "Buttons" layout. The accelerometer layout
        /// deactivates them.
        /// </summary>
        public GameObject BotonACELERADOR;

        public GameObject BotonFRENAR;

        public GameObject BotonIZQUIERDA;

        public GameObject BotonDERECHA;

        /// <summary>
        /// The two half-screen touch areas are used only in the "Accelerometer" layout. The buttons
        /// layout deactivates them.
        /// </summary>
        public GameObject BotonMitadDerecha;

        public GameObject BotonMitadIzquierda;

        /// <summary>
        /// The fire and mirror buttons are placed in both layouts.
        /// </summary>
        public GameObject BotonDISPARO;

        public GameObject BotonRETROVISOR;
        
        // Use this for initialization
        public virtual void Awake()
        {
            // Check if the control preferente by the user is Buttons or Accelerometer
            Control = PlayerPrefs.GetString("Control", "Buttons");

            // Show the controls depending on the configuration
            SituarControles();

            //Desactives the buttons until that it has a game.
            DesactivarControles();
            
        }
        
        // Desactivar Controles de Inicio
        public virtual void  DesactivarControles()
        {
        }
        
        // Muestra los controles
        public virtual void  SituarControles()
        {

            // Each button below is laid out the same way. Zero position and zero scale make the
            // GUITexture draw exactly its pixelInset, in screen pixels from the bottom-left
            // corner. The width is set to a fraction of the screen width, the height is copied
            // from that width to make a square, then x and y are set.
            if(Control == "Buttons")
            {
                // GetComponent returns null if the object has no GUITexture, and the casts and
                // property accesses that follow then throw.
                GUITexture BotonAcelerar = (GUITexture) BotonACELERADOR.GetComponent(typeof(GUITexture));
                GUITexture BotonFrenar = (GUITexture) BotonFRENAR.GetComponent(typeof(GUITexture));
                GUITexture BotonGiroDerecha = (GUITexture) BotonDERECHA.GetComponent(typeof(GUITexture));
                GUITexture BotonGiroIzquierda = (GUITexture) BotonIZQUIERDA.GetComponent(typeof(GUITexture));
                
                // An alpha of 0.15 leaves the colour unchanged and makes the driving buttons
                // nearly transparent over the game view.
                float transp = 0.15F;
                var color = BotonAcelerar.guiTexture.color;
                BotonAcelerar.guiTexture.color = new Color(color.r, color.g, color.b, transp);
                
                float transp2 = 0.15f;
                var color2 = BotonFrenar.guiTexture.color;
                BotonFrenar.guiTexture.color = new Color(color2.r, color2.g, color2.b, transp2);
                
                float transp3 = 0.15f;
                var color3 = BotonGiroIzquierda.guiTexture.color;
                BotonGiroIzquierda.guiTexture.color = new Color(color3.r, color3.g, color3.b, transp3);
                
                float transp4 = 0.15f;
                var color4 = BotonGiroDerecha.guiTexture.color;
                BotonGiroDerecha.guiTexture.color = new Color(color4.r, color4.g, color4.b, transp4);
                
                //BotonFrenar
                BotonFrenar.transform.position = Vector3.zero;
                BotonFrenar.transform.localScale = Vector3.zero;
                // The integer division floors the result. With a 1280x720 screen the width is 182.
                int tamW1 = Screen.width / 7;
                Rect r2 = BotonFrenar.guiTexture.pixelInset;
                BotonFrenar.guiTexture.pixelInset = new Rect(r2.x,r2.y,tamW1,r2.height);
                // Reads back the width just set so the height matches it, giving a 182x182 square.
                float resize1 = BotonFrenar.guiTexture.pixelInset.width;
                Rect r3 = BotonFrenar.guiTexture.pixelInset;
                BotonFrenar.guiTexture.pixelInset = new Rect(r3.x,r3.y,r3.width,resize1);
                // Right-aligns the brake with a margin of 10% of its own width: 1280 - 182*1.1 =
                // 1079.8.
                float posX1 = Screen.width - BotonFrenar.guiTexture.pixelInset.width * 1.1f;
                Rect r4 = BotonFrenar.guiTexture.pixelInset;
                BotonFrenar.guiTexture.pixelInset = new Rect(posX1,r4.y,r4.width,r4.height);
                // At 720/30 = 24 px the brake sits near the bottom edge.
                int posY1 = Screen.height / 30;
                Rect r5 = BotonFrenar.guiTexture.pixelInset;
                BotonFrenar.guiTexture.pixelInset = new Rect(r5.x,posY1,r5.width,r5.height);
                
                //BotonAcelerar
                BotonAcelerar.transform.position = Vector3.zero;
                BotonAcelerar.transform.localScale = Vector3.zero;
                int tamW = Screen.width / 7;
                Rect r6 = BotonAcelerar.guiTexture.pixelInset;
                BotonAcelerar.guiTexture.pixelInset = new Rect(r6.x,r6.y,tamW,r6.height);
                float resize = BotonAcelerar.guiTexture.pixelInset.width;
                Rect r7 = BotonAcelerar.guiTexture.pixelInset;
                BotonAcelerar.guiTexture.pixelInset = new Rect(r7.x,r7.y,r7.width,resize);
                // The accelerator uses the same x as the brake, so the two stack in one column on
                // the right.
                float posX = Screen.width - BotonAcelerar.guiTexture.pixelInset.width * 1.1f;
                Rect r8 = BotonAcelerar.guiTexture.pixelInset;
                BotonAcelerar.guiTexture.pixelInset = new Rect(posX,r8.y,r8.width,r8.height);
                // 720/3 = 240, which puts the accelerator above the brake (24 to 206) with a gap
                // between them.
                int posY = Screen.height / 3;
                Rect r9 = BotonAcelerar.guiTexture.pixelInset;
                BotonAcelerar.guiTexture.pixelInset = new Rect(r9.x,posY,r9.width,r9.height);
                
                
                //BotonDERECHA
                BotonGiroDerecha.transform.position = Vector3.zero;
                BotonGiroDerecha.transform.localScale = Vector3.zero;
                int tamW2 = Screen.width / 7;
                Rect r10 = BotonGiroDerecha.guiTexture.pixelInset;
                BotonGiroDerecha.guiTexture.pixelInset = new Rect(r10.x,r10.y,tamW2,r10.height);
                float resize2 = BotonGiroDerecha.guiTexture.pixelInset.width;
                Rect r11 = BotonGiroDerecha.guiTexture.pixelInset;
                BotonGiroDerecha.guiTexture.pixelInset = new Rect(r11.x,r11.y,r11.width,resize2);
                // Places the right-turn button just past the left-turn one: 182 + 182/1.8 ≈ 283.1.
                // It depends on the width having been set first.
                float posX2 = BotonGiroDerecha.guiTexture.pixelInset.width + BotonGiroDerecha.guiTexture.pixelInset.width / 1.8f;
                Rect r12 = BotonGiroDerecha.guiTexture.pixelInset;
                BotonGiroDerecha.guiTexture.pixelInset = new Rect(posX2,r12.y,r12.width,r12.height);
                int posY2 = Screen.height / 30;
                Rect r13 = BotonGiroDerecha.guiTexture.pixelInset;
                BotonGiroDerecha.guiTexture.pixelInset = new Rect(r13.x,posY2,r13.width,r13.height);
                
                
                //BotonIZQUIERDA
                BotonGiroIzquierda.transform.position = Vector3.zero;
                BotonGiroIzquierda.transform.localScale = Vector3.zero;
                int tamW3 = Screen.width / 7;
                Rect r14 = BotonGiroIzquierda.guiTexture.pixelInset;
                BotonGiroIzquierda.guiTexture.pixelInset = new Rect(r14.x,r14.y,tamW3,r14.height);
                float resize3 = BotonGiroIzquierda.guiTexture.pixelInset.width;
                Rect r15 = BotonGiroIzquierda.guiTexture.pixelInset;
                BotonGiroIzquierda.guiTexture.pixelInset = new Rect(r15.x,r15.y,r15.width,resize3);
                // 1280/50 = 25 px, so the left-turn button spans 25 to 207. The right-turn button
                // starting at 283 leaves a gap of about 76 px.
                int posX3 = Screen.width / 50;
                Rect r16 = BotonGiroIzquierda.guiTexture.pixelInset;
                BotonGiroIzquierda.guiTexture.pixelInset = new Rect(posX3,r16.y,r16.width,r16.height);
                int posY3 = Screen.height / 30;
                Rect r17 = BotonGiroIzquierda.guiTexture.pixelInset;
                BotonGiroIzquierda.guiTexture.pixelInset = new Rect(r17.x,posY3,r17.width,r17.height);
                
                //Desactivar los botones no necesarios
                BotonMitadDerecha.SetActive(false);
                BotonMitadIzquierda.SetActive(false);

            }
            else if(Control == "Accelerometer")
            {
                //BotonMitadIzquierda
                BotonMitadIzquierda.transform.position = Vector3.zero;
                BotonMitadIzquierda.transform.localScale = Vector3.zero;
                // Each area is half the screen wide and the full screen high. With 1280x720 that
                // is 640x720.
                int tam2W1 = Screen.width/2;
                Rect t1 = BotonMitadIzquierda.guiTexture.pixelInset;
                BotonMitadIzquierda.guiTexture.pixelInset = new Rect(t1.x,t1.y,tam2W1,t1.height);
                int tam2H1 = Screen.height;
                Rect t2 = BotonMitadIzquierda.guiTexture.pixelInset;
                BotonMitadIzquierda.guiTexture.pixelInset = new Rect(t2.x,t2.y,t2.width,tam2H1);
                // The left half starts at the bottom-left corner.
                int posX = 0;
                Rect r1 = BotonMitadIzquierda.guiTexture.pixelInset;
                BotonMitadIzquierda.guiTexture.pixelInset = new Rect(posX,r1.y,r1.width,r1.height);
                int posY = 0;
                Rect r1b = BotonMitadIzquierda.guiTexture.pixelInset;
                BotonMitadIzquierda.guiTexture.pixelInset = new Rect(r1b.x,posY,r1b.width,r1b.height);

                //BotonMitadDerecha
                BotonMitadDerecha.transform.position = Vector3.zero;
                BotonMitadDerecha.transform.localScale = Vector3.zero;
                int tam1W1 = Screen.width/2;
                Rect t3 = BotonMitadDerecha.guiTexture.pixelInset;
                BotonMitadDerecha.guiTexture.pixelInset = new Rect(t3.x,t3.y,tam1W1,t3.height);
                int tam1H1 = Screen.height;
                Rect t4 = BotonMitadDerecha.guiTexture.pixelInset;
                BotonMitadDerecha.guiTexture.pixelInset = new Rect(t4.x,t4.y,t4.width,tam1H1);
                // Starts at 640, so the two halves meet in the middle without overlap and together
                // cover the whole screen.
                int posXB1 = Screen.width/2;
                Rect r2i = BotonMitadDerecha.guiTexture.pixelInset;
                BotonMitadDerecha.guiTexture.pixelInset = new Rect(posXB1,r2i.y,r2i.width,r2i.height);
                int posYB1 = 0;
                Rect r3i = BotonMitadDerecha.guiTexture.pixelInset;
                BotonMitadDerecha.guiTexture.pixelInset = new Rect(r3i.x,posYB1,r3i.width,r3i.height);
                
                //Desactivar los botones no necesarios
                BotonACELERADOR.SetActive(false);
                BotonFRENAR.SetActive(false);
                BotonDERECHA.SetActive(false);
                BotonIZQUIERDA.SetActive(false);
            }
            
            
            //Common Buttons
            GUITexture BotonDisparar = (GUITexture) BotonDISPARO.GetComponent(typeof(GUITexture));
            GUITexture BtnRVisor = (GUITexture) BotonRETROVISOR.GetComponent(typeof(GUITexture));
            
            //BotonDisparar
            float transp5 = 0.5f;
            var color5 = BotonDisparar.guiTexture.color;
            BotonDisparar.guiTexture.color = new Color(color5.r, color5.g, color5.b, transp5);
            BotonDisparar.transform.position = Vector3.zero;
            BotonDisparar.transform.localScale = Vector3.zero;
            // 1280/10 = 128, then the height is made equal for a 128x128 square.
            int tam3W = Screen.width / 10;
            Rect r18 = BotonDisparar.guiTexture.pixelInset;
            BotonDisparar.guiTexture.pixelInset = new Rect(r18.x,r18.y,tam3W,r18.height);
            float resize4 = BotonDisparar.guiTexture.pixelInset.width;
            Rect r19 = BotonDisparar.guiTexture.pixelInset;
            BotonDisparar.guiTexture.pixelInset = new Rect(r19.x,r19.y,r19.width,resize4);
            // 1280 - 182*1.1 - 128*1.1 = 939 and 720/3.2 = 225. In the buttons layout this puts
            // the fire button left of the accelerator column (1079.8), with a margin of 10% of its
            // own width, at about the accelerator's height.
            float posX4 = Screen.width - Screen.width / 7 * 1.1f - tam3W * 1.1f;
            Rect r20 = BotonDisparar.guiTexture.pixelInset;
            BotonDisparar.guiTexture.pixelInset = new Rect(posX4,r20.y,r20.width,r20.height);
            float posY4 = Screen.height / 3.2f;
            Rect r21 = BotonDisparar.guiTexture.pixelInset;
            BotonDisparar.guiTexture.pixelInset = new Rect(r21.x,posY4,r21.width,r21.height);
            // Setting z to 1 after zeroing the position raises the fire button above GUI elements
            // with a lower z, such as the half-screen areas at z 0.
            int posZ4 = 1;
            Vector3 r22 = BotonDisparar.transform.position;
            BotonDisparar.transform.position = new Vector3(r22.x,r22.y,posZ4);
            
            
            //BotonRetrovisor
            float transp6 = 0.5f;
            var color6 = BtnRVisor.guiTexture.color;
            BtnRVisor.guiTexture.color = new Color(color6.r, color6.g, color6.b, transp6);
            BtnRVisor.transform.position = Vector3.zero;
            BtnRVisor.transform.localScale = Vector3.zero;
            // 1280/15 = 85, giving an 85x85 square.
            int tam4W = Screen.width / 15;
            Rect r23 = BtnRVisor.guiTexture.pixelInset;
            BtnRVisor.guiTexture.pixelInset = new Rect(r23.x,r23.y,tam4W,r23.height);
            float resize5 = BtnRVisor.guiTexture.pixelInset.width;
            Rect r24 = BtnRVisor.guiTexture.pixelInset;
            BtnRVisor.guiTexture.pixelInset = new Rect(r24.x,r24.y,r24.width,resize5);
            // 1280*0.92 = 1177.6 and 720/1.6 = 450, which puts the mirror button near the right
            // edge above the accelerator (240 to 422).
            float posX5 = Screen.width * 0.92f;
            Rect r25 = BtnRVisor.guiTexture.pixelInset;
            BtnRVisor.guiTexture.pixelInset = new Rect(posX5,r25.y,r25.width,r25.height);
            float posY5 = Screen.height / 1.6f;
            Rect r26 = BtnRVisor.guiTexture.pixelInset;
            BtnRVisor.guiTexture.pixelInset = new Rect(r26.x,posY5,r26.width,r26.height);
            
        }

        public virtual void Main() {}
    }
