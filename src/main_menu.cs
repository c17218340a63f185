/*
 * Runs the title scene. Start loads saved progress and volume into saveme, and treats a missing
 * "firsr_launch" key as the first launch, turning sound on. OnGUI draws one of three screens
 * chosen by mode: 0 is the main menu, 1 the level grid and 2 the rotating credits. Because mode is
 * static, the screen shown survives scene loads.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {
	public Texture name;
	public Texture play;
	public Texture about;
	public Texture exit;
	public Texture back;
	public Texture gplay;
	public Texture volume_e;
	public Texture volume_d;
	public Texture bank_empty;
	public Texture bank_1;
	public Texture bank_2;
	public Texture bank_3;
	private Texture bank;
	public GUIStyle label;
	public AudioClip click;
	private static int mode=0;
	private int sx;
	private int sy;
	private int c_c;
	private float t=0;
	private int mt=0;

	void Update(){
		sx=Screen.width;
		sy=Screen.height;
		}

	void Start () {
		saveme.save_level=PlayerPrefs.GetInt("save_level");
		saveme.monets=PlayerPrefs.GetInt("monets");
		saveme.open_levels=PlayerPrefs.GetInt("open_levels");
		saveme.volume_sound=PlayerPrefs.GetFloat("volume_sound");

		// PlayerPrefs.GetInt returns 0 for a missing key, which marks the first launch.
		if(PlayerPrefs.GetInt("firsr_launch")==0){
			PlayerPrefs.SetInt("firsr_launch",1);
			PlayerPrefs.SetFloat("volume_sound",1);
			saveme.volume_sound = 1;
		}

		if(saveme.volume_sound==0){AudioListener.volume = saveme.volume_sound;}
		}
	void OnGUI(){
		GUI.backgroundColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);

		////////Menu////////////
		if(mode==0){
			// The title is centred with its width clamped to the screen, so a 1024-wide title on
			// an 800-wide screen lands at x 0.
			float mn_pos=name.width;
			if(sx<name.width){mn_pos=sx;}
			GUI.Label(new Rect(sx/2-mn_pos/2.0f,0,sx,name.height),name);
			GUI.Label(new Rect(0,sy-17,sx,30),"Daltelix 2014 v.0.4");
			if(GUI.Button(new Rect(-10,sy/2-80,play.width,play.height),play)){mode=1;audio.PlayOneShot(click);}
			if(GUI.Button(new Rect(-10,sy/2,about.width,about.height),about)){mode=2;audio.PlayOneShot(click);t=Time.time;}
			if(saveme.volume_sound>0.5f && GUI.Button(new Rect(sx-64,sy-64,volume_e.width,volume_e.height),volume_e)){PlayerPrefs.SetFloat("volume_sound",0);audio.PlayOneShot(click);saveme.volume_sound=0;AudioListener.volume = saveme.volume_sound;}
			if(saveme.volume_sound<0.5f && GUI.Button(new Rect(sx-64,sy-64,volume_d.width,volume_d.height),volume_d)){PlayerPrefs.SetFloat("volume_sound",1);audio.PlayOneShot(click);saveme.volume_sound=1;AudioListener.volume = saveme.volume_sound;}
			///////***********GPPlay*******//////////
			if(GUI.Button(new Rect(-10,sy/2+80,play.width,play.height),gplay)){Application.ExternalCall("window.open", "https://play.google.com/store/apps/details?id=com.Melravex.sphere");audio.PlayOneShot(click);}
			}
		////////About/////////
		if(mode==2){
			// Every 3 s the credits advance a page; after page 3 the menu returns to mode 0 and mt
			// is reset.
			if(Time.time>t+3){mt+=1;t=Time.time;}
			if(mt>3){mode=0;mt=0;}
			// Each case centres a 25-point caption and a 50-point name from CalcSize widths and
			// then returns from OnGUI, so neither Back nor the grid is drawn on this screen.
			switch (mt)
			{	case 0:	
					label.normal.textColor=Color.white;
					label.fontSize=25;
					float ps1_l1=sx/2-label.CalcSize(new GUIContent("Programming")).x/2.0f;
					float ps2_l1=sy/4;
					GUI.Label(new Rect(ps1_l1,ps2_l1,sx,sy),"Programming:",label);
					label.fontSize=50;
					ps1_l1=sx/2-label.CalcSize(new GUIContent("Daltelix Landenia")).x/2.0f;
					ps2_l1=sy/4+50;
					GUI.Label(new Rect(ps1_l1,ps2_l1,sx,sy),"Daltelix Landenia",label);
				return;
				case 1:	
					label.normal.textColor=Color.white;
					label.fontSize=25;
					float ps1_l2=sx/2-label.CalcSize(new GUIContent("Graphics and FX")).x/2.0f;
					float ps2_l2=sy/4;
					GUI.Label(new Rect(ps1_l2,ps2_l2,sx,sy),"Graphics and FX",label);
					label.fontSize=50;
					ps1_l2=sx/2-label.CalcSize(new GUIContent("Daltelix Landenia")).x/2.0f;
					ps2_l2=sy/4+50;
					GUI.Label(new Rect(ps1_l2,ps2_l2,sx,sy),"Daltelix Landenia",label);
				return;
				case 2:
					label.normal.textColor=Color.white;
					label.fontSize=25;
					float ps1_l3=sx/2-label.CalcSize(new GUIContent("Music")).x/2.0f;
					float ps2_l3=sy/4;
					GUI.Label(new Rect(ps1_l3,ps2_l3,sx,sy),"Music",label);
					label.fontSize=50;
					ps1_l3=sx/2-label.CalcSize(new GUIContent("Ben Hollis")).x/2.0f;
					ps2_l3=sy/4+50;
					GUI.Label(new Rect(ps1_l3,ps2_l3,sx,sy),"Ben Hollis",label);
				return;
				case 3:	
					label.normal.textColor=Color.white;
					label.fontSize=25;
					float ps1_l4=sx/2-label.CalcSize(new GUIContent("Music")).x/2.0f;
					float ps2_l4=sy/4;
					GUI.Label(new Rect(ps1_l4,ps2_l4,sx,sy),"Music",label);
					label.fontSize=50;
					ps1_l4=sx/2-label.CalcSize(new GUIContent("Nils Berg")).x/2.0f;
					ps2_l4=sy/4+50;
					GUI.Label(new Rect(ps1_l4,ps2_l4,sx,sy),"Nils Berg",label);
					return;
			
			}
			}
		
		////////Back////////
		if(mode!=0 && GUI.Button(new Rect(-10,sy-80,back.width,back.height),back)){mode=0;audio.PlayOneShot(click);}
		/////////banks//////////
		if(mode==1){
			// The column count is screen width over tile width, with half-size tiles below 800
			// pixels; the count is halved above 960 and doubled near a 4:3 ratio. For 1280x720
			// with 128-pixel tiles, c1 is 10, then 5.
			int c1=sx/bank_empty.width;
			int c2=sy/bank_empty.height;
			float ssx=sx;
			float ssy=sy;
			if(sx<800){c1=sx/(bank_empty.width/2);c2=sy/(bank_empty.height/2);}
			if(sx>960){c1/=2;c2/=2;}
			if((ssx/ssy>1.33f)&&(ssx/ssy<1.4f)){c1*=2;c2*=2;}

			c_c=0;
			// ch_X centres the row: (1280 - 5*128) / 2 = 320.
			float ch_X=(sx-c1*(bank_empty.width))/2;
			if(sx<800){ch_X=(sx-c1*(bank_empty.width/2))/2;}

			// c_c numbers tiles from 1. The break leaves only the inner loop, so each later row
			// bumps c_c once and breaks again, and nothing is drawn past open_levels, or past
			// level 1 when none are open.
			for(int i=0;i<100;i++){
				for(int j=0;j<c1;j++){
					c_c+=1;

				if(saveme.open_levels>0){
				if(c_c>=saveme.open_levels+1){break;}
					}else{if(c_c>1){break;}}


					int w_bank=bank_empty.width;
					int h_bank=bank_empty.height;
					
					if(sx<800){w_bank/=2;
						h_bank/=2;}
					// The saved per-level value, 0 to 3, picks the tile texture; any other value
					// keeps the previous tile's texture.
					int r_level=PlayerPrefs.GetInt("level"+c_c);
					if(r_level==0){bank=bank_empty;}
					if(r_level==1){bank=bank_1;}
					if(r_level==2){bank=bank_2;}
					if(r_level==3){bank=bank_3;}
					// Tiles sit one pixel apart, and a click loads scene index c_c, so level n is
					// build index n.
					if(GUI.Button(new Rect(ch_X+j+j*w_bank,i+i*h_bank,w_bank,h_bank),bank)){audio.PlayOneShot(click);Application.LoadLevel(c_c);}

					label.fontSize=90;
					if(sx<800){label.fontSize=45;}
					label.normal.textColor=Color.white;
					// The number is centred in the tile and raised 10 pixels, or 5 on small
					// screens.
					float ps1=ch_X+j+j*w_bank+w_bank/2-label.CalcSize(new GUIContent(c_c.ToString())).x/2.0f;
					float ps2=i+i*h_bank+h_bank/2-label.CalcSize(new GUIContent(c_c.ToString())).y/2.0f-10;
					if(sx<800){ps2+=5;}
					GUI.Label(new Rect(ps1,ps2,bank_empty.width,bank_empty.height),c_c.ToString(),label);
					}
				}}}
}
