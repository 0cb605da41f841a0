/*
 * Plays the jump animation whenever this horse is within 8 units of any of the eleven jump points,
 * and the run animation otherwise, re-checking every frame. For example, a horse 7.5 units from
 * point 3 jumps, while one at least 8.2 units from every point runs. All eleven transforms must be
 * assigned, because Update reads each one's position every frame.
 */
using UnityEngine;

public class JumpPointTrigger : MonoBehaviour
{

	public Transform jumpdistance1;
	public Transform jumpdistance2;
	public Transform jumpdistance3;
	public Transform jumpdistance4;
	public Transform jumpdistance5;
	public Transform jumpdistance6;
	public Transform jumpdistance7;
	public Transform jumpdistance8;
	public Transform jumpdistance9;
	public Transform jumpdistance10;
	public Transform jumpdistance11;
	public Transform  CompletePoint;
	public Animation anim;
	public int Count;

	public int i;
	public float dist1,dist2,dist3,dist4,dist5,dist6,dist7,dist8,dist9,dist10,dist11,CompLeteDist;
	void Start () 
	{
		i = 1;
		Count = 0;

	}

	// Update is called once per frame
	void Update ()
	{
		dist1=Vector3.Distance(jumpdistance1.position,transform.position);
		dist2=Vector3.Distance(jumpdistance2.position,transform.position);
		dist3=Vector3.Distance(jumpdistance3.position,transform.position);
		dist4=Vector3.Distance(jumpdistance4.position,transform.position);
		dist5=Vector3.Distance(jumpdistance5.position,transform.position);
		dist6=Vector3.Distance(jumpdistance6.position,transform.position);
		dist7=Vector3.Distance(jumpdistance7.position,transform.position);
		dist8=Vector3.Distance(jumpdistance8.position,transform.position);
		dist9=Vector3.Distance(jumpdistance9.position,transform.position);
		dist10=Vector3.Distance(jumpdistance10.position,transform.position);
		dist11=Vector3.Distance(jumpdistance11.position,transform.position);

		if(dist1<=8||dist2<=8||dist3<=8||dist4<=8||dist5<=8||dist6<=8||dist7<=8||dist8<=8||dist9<=8||dist10<=8||dist11<=8)
		{
			anim.Play("horseJump");
		}
		else{anim.Play("horseRun");}
	}
}
