/*
 * Draws the in-level HUD and pause menu and measures frame rate. Update records the screen size
 * and counts frames for OnGUI, which places the FPS label, one heart per life and the menu button.
 * Opening the menu sets Time.timeScale to 0 and turns off ControlGG.control until Replay, Exit or
 * a second menu press restores both.
 */
using UnityEngine;

public class InGame : MonoBehaviour {
	public Texture2D MenuBut;
	public Texture2D MenuExit;
	public Texture2D MenuReply;
	private int sx;
	private int sy;
	public bool enabled=true;
	public int lives=3;
	public bool show_fps=true;
	public bool show_menu=false;
	public Texture volume_e;
	public Texture volume_d;
	public Texture2D heart;
	public AudioClip clik;
	public int Score;

	public int current_fps = 0;
	public int count = 0;
	public float oldtime = 0.0f;
	public float curtime = 0.0f;

	void Start(){
		if(saveme.volume_sound==0){AudioListener.volume = saveme.volume_sound;}
		}

	
	void Update(){

		sx=Screen.width;
		sy=Screen.height;

		count+=1;
		curtime = Time.time;
		// Frames are counted until more than a second has passed, so 61 frames over 1.01 s report
		// 61.
		if(curtime-oldtime>1){
			oldtime=curtime;
			current_fps=count;count=0;
		}

		}
	
	void OnGUI(){

	if(show_fps){
		GUI.Label(new Rect(0,sy-30,100,30),"FPS: "+current_fps);
		}

		// Hearts fill leftward from the right edge: with sx 800 and a 32-pixel heart they sit at
		// 768, 736 and 704.
		for(int l=1;l<=lives;l++){
			GUI.Label(new Rect(sx-l*heart.width,0,heart.width,heart.height),heart);
				}
		
		GUI.backgroundColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		if(enabled && GUI.Button(new Rect(-10,0,MenuBut.width,MenuBut.height),new GUIContent(MenuBut))){
			audio.PlayOneShot(clik);
			show_menu=true;
			// show_menu is set first; if time is already frozen, this press closes the menu and
			// resumes play instead.
			if(Time.timeScale==0){show_menu=false;Time.timeScale=1;FindObjectOfType<ControlGG>().control=true;}
		}


		if(show_menu){
			Time.timeScale=0;
			FindObjectOfType<ControlGG>().control=false;
			if(GUI.Button (new Rect(sx/2-150,sy/2+50,300,64),MenuReply)){
				audio.PlayOneShot(clik);
				Time.timeScale=1;
				show_menu=false;
				FindObjectOfType<ControlGG>().control=true;
				if(lives==-1){lives=3;}
				Application.LoadLevel(Application.loadedLevel);}
			if(GUI.Button (new Rect(sx/2-150,sy/2-50,300,64),MenuExit)){
				audio.PlayOneShot(clik);
				Time.timeScale=1;
				show_menu=false;
				FindObjectOfType<ControlGG>().control=true;
				Application.LoadLevel(0);}
			// Both volume buttons share one spot, and the 0.5 threshold picks which icon shows.
			if(saveme.volume_sound>0.5f && GUI.Button (new Rect(sx-64,sy-64,volume_e.width,volume_e.height),volume_e)){
				PlayerPrefs.SetFloat("volume_sound",0);
				audio.PlayOneShot(clik);
				saveme.volume_sound=0;
				AudioListener.volume = saveme.volume_sound;}
			if(saveme.volume_sound<0.5f && GUI.Button (new Rect(sx-64,sy-64,volume_d.width,volume_d.height),volume_d)){
				PlayerPrefs.SetFloat("volume_sound",1);
				audio.PlayOneShot(clik);
				saveme.volume_sound=1;
				AudioListener.volume = saveme.volume_sound;}
			
		}
		}
}
