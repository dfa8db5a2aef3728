/*
 * Spins the object each frame by Xvel, Yvel, Zvel degrees, so speed follows frame rate.
 */
using UnityEngine;

public class rotateObj : MonoBehaviour{
 

public virtual void Start()
 {

 }
 
  public float Xvel;
public float Yvel;
public float Zvel;
  
 public virtual void Update()
 {
	this.transform.Rotate(Xvel, Yvel, Zvel);
 }
}
