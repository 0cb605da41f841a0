/*
 * When this object enters a trigger tagged Hardel, every pipe becomes a solid, physics-driven
 * body, so it can fall or be knocked over.
 */
using UnityEngine;

public class HorseHrdelTrigger : MonoBehaviour {

	public GameObject[] pipes;
	public int i;
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Hardel")
		{
			print("collide");
			for(int a=0;a<pipes.Length;a++)
			{
				pipes[a].GetComponent<Rigidbody>().isKinematic=false;
				pipes[a].GetComponent<BoxCollider>().isTrigger=false;
			}
		}
	}

}
