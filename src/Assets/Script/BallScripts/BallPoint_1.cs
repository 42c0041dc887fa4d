/*
 * When an object tagged "BAll" enters this trigger, hides the linked block, spawns the particle
 * prefab at its position and rotation, then disables itself.
 */
using UnityEngine;

public class BallPoint_1 : MonoBehaviour {
    public GameObject previous_Block;
    public GameObject Previous_Particle;
    void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "BAll")
        {
            previous_Block.SetActive(false);
             Instantiate(Previous_Particle, previous_Block.transform.position,previous_Block.transform.rotation);
            // A disabled object gets no more trigger callbacks, so this fires once until
            // reactivated.
            gameObject.SetActive(false);

        }
    }
}
