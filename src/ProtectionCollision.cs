using UnityEngine;

public class ProtectionCollision : MonoBehaviour {
	
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}
	
	/// <summary>
	/// Only while protection is on, a hit hazard is pushed up and forward and its constraints are
	/// cleared so it can tumble away.
	/// </summary>
	public virtual void OnCollisionEnter (Collision collision){
		if(StatusEffects.protection && collision.gameObject.rigidbody != null){
			collision.rigidbody.AddForce(new Vector3(0,2.5f,2));
			collision.rigidbody.constraints = RigidbodyConstraints.None;
		}
	}
}
