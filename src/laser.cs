/*
 * Traces a laser from this object along an axis, bends it at each LaserHit-tagged collider, and
 * then draws the path with the LineRenderer.
 */
using UnityEngine;

public class laser : MonoBehaviour {
	public RaycastHit hit;
	public LineRenderer l_laser;
	public int mode=1;
	
	public Vector3[] point;
	private int l_mode;
	public int vc;
	
	private bool bhit=false;
	
	void Start () {
		
		}
	
	/// <summary>
	/// Modes 1 to 4 cast left, right, forward and back; any other mode, or a hit not tagged
	/// LaserHit, returns false.
	/// </summary>
	protected bool phRay(Vector3 p1, int mode){
		bool rh=false;
		
		
		if(mode==1)
		{rh=Physics.Raycast(p1,Vector3.left,out hit);}
		if(mode==2)
		{rh=Physics.Raycast(p1,Vector3.right,out hit);}
		if(mode==3)
		{rh=Physics.Raycast(p1,Vector3.forward,out hit);}
		if(mode==4)
		{rh=Physics.Raycast(p1,Vector3.back,out hit);}
		
		if(rh && hit.collider.tag!="LaserHit"){
			rh=false;
		}
		return rh;
	}
	/// <summary>
	/// Every test runs and later ones overwrite md; with pos2 at larger x and smaller z, tests 1, 2
	/// and 4 hold, giving 4.
	/// </summary>
	protected int getMode(Vector3 pos1,Vector3 pos2){
		int md=0;
		Vector3 v=pos2-pos1;
		v.y=0;
		v.Normalize();
		print(v);
		if(pos2.x>pos1.x | pos2.z>pos1.z)
		{
			md=1;
		}
		if(pos2.x>pos1.x | pos2.z<pos1.z)
		{
			md=2;
		}
		if(pos2.x<pos1.x | pos2.z>pos1.z)
		{
			md=3;
		}
		if(pos2.x<pos1.x | pos2.z<pos1.z)
		{
			md=4;
		}
		
		return md;
	}
	
	protected Vector3 line(int mode){
		Vector3 line=Vector3.zero;
		if(mode==1)
		{line=Vector3.left;}
		if(mode==2)
		{line=Vector3.right;}
		if(mode==3)
		{line=Vector3.forward;}
		if(mode==4)
		{line=Vector3.back;}
		return line;
	}
	
	void Update () {
		vc=0;
		point[vc]=transform.position;
		bhit=phRay(point[vc],mode);
		
		
		
		if(bhit){
			vc+=1;
			// The first turn comes from the hit object's laser_hit.mode, and later turns come from
			// getMode.
			l_mode=hit.collider.GetComponent<laser_hit>().mode;
			point[vc]=hit.point;
			}
		while (bhit==true){
			bhit=phRay(point[vc],l_mode);
			// point needs at least 50 entries, because vc can reach 48 here and one end point is
			// added after the loop.
			if(vc>47){break;}
			if(bhit){
				vc+=1;
				l_mode=getMode(hit.transform.position,hit.point);
				point[vc]=hit.point;
				}
			}
		vc+=1;
		point[vc]=hit.point;
		l_laser.GetComponent<LineRenderer>().SetVertexCount(vc+1);
		for(int l=0;l<=vc;l++){
			l_laser.GetComponent<LineRenderer>().SetPosition(l, point[l]);
			}
		}
}
