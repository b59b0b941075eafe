/*
 * Shows a frame-rate counter. Update adds up per-frame rate samples, and the Start coroutine turns
 * their average into the text and a color every frequency seconds, then resets the sums. The text
 * goes into an attached GUIText if there is one, otherwise into a draggable IMGUI window.
 */
using UnityEngine;
using System.Collections;


[AddComponentMenu("Utilities/FPSHUD")]
public class FPSHUD : MonoBehaviour
{
	public Rect startRect = new Rect(10, 10, 75, 50); 
	public bool	updateColor = true; 
	public bool	allowDrag = true;   
	public float	frequency = 0.5f; 
	public int   nbDecimal = 1;

    private	float	accum = 0;
	private	int	frames = 0;
	private	 Color	color = Color.white;
	private	 string sFPS = "";
    private  GUIStyle style;
		

	IEnumerator  Start()
	{
        accum=0;
		// Starting at one frame keeps the first average, which is taken before any Update has run,
		// from dividing zero by zero; that first reading shows 0.
		frames=1;
		while(Application.isPlaying)
            
		{
            float fps = accum / frames;
            sFPS = fps.ToString("f" + Mathf.Clamp(nbDecimal, 0, 10));
				
            // 30 or more is green, above 10 up to 30 is yellow, and 10 or less is red; for
            // example, 20 fps shows yellow.
            color = (fps >= 30) ? Color.green : ((fps > 10) ? Color.yellow : Color.red);
							
            accum = 0.0f;
            frames = 0;

            yield return new WaitForSeconds(frequency);
        }
	}

    void Update()
    {
		// Dividing timeScale by the scaled deltaTime undoes the time scaling. At timeScale 1 and
		// deltaTime 0.02 this adds 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
            
		
		if(GetComponent<GUIText>())
        {
			GetComponent<GUIText>().material.color = color ;
			GetComponent<GUIText>().text = sFPS + " FPS" ;
		}
    }

    void OnGUI()
    {
        if(!GetComponent<GUIText>())
        {
            //Copy a default label 
            if (style == null)
            {
                style = new GUIStyle(GUI.skin.label);
                style.normal.textColor = Color.white;
                style.alignment = TextAnchor.MiddleCenter;
            }
                
            GUI.color = (updateColor)?color:Color.white;
            // Window ID 2 identifies this window. GUI.Window returns the dragged rectangle, so
            // storing it keeps the new position.
            startRect = GUI.Window(2, startRect, DoMyWindowFPS, "");
        }
    }

    void DoMyWindowFPS(int windowID)
    {
        GUI.Label(new Rect(0, 0, startRect.width, startRect.height), sFPS + " FPS", style);
        if(allowDrag) 
			GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
    }
}
