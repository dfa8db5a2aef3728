/*
 * Turns a tk2d sprite into a toggle button. Mouse events swap it among four named frames, and
 * clicks are forwarded by object name to the circuitSelector on the object that Start finds
 * through nomParent. Start must run before any mouse event, because it resolves both that object
 * and the sprite. clickedBool holds the toggle state, rollsBool gates every mouse-driven frame
 * change, and clicable gates the forwarding.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimpleCircuitsBt : MonoBehaviour {
	public GameObject PantallaObj;
	public string nomParent;
	public string spriteOverNombre;
	public string spriteOutNombre;
	public string spriteClickedNombre;
	public string spriteOutClickedNombre;
	public bool rollsBool;

	public bool clicable;
	public bool clickedBool;
	public tk2dSprite sprite;
	public GameObject clickSound;
	
	public virtual void Start () {
		PantallaObj = GameObject.Find(nomParent);
		
		clicable = true;
		sprite = (tk2dSprite)GetComponent("tk2dSprite");
		if(rollsBool){
			// A clicked button starts on the frame OnMouseEnter shows for it, not on the one
			// OnMouseExit restores.
			if(clickedBool) sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			else  sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
		}
	}
	
	
	public virtual void OnMouseDown () {
		if(rollsBool){
			if(clickedBool){
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
				clickedBool = false;
			}else{
				clickedBool = true;
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
			}
		}
		// The toggle runs before this call, so the selector is reached after clickedBool has
		// already flipped.
		if(clicable)((circuitSelector)PantallaObj.GetComponent(typeof(circuitSelector)) ).clickGestor(gameObject.name);
	}	
	
	public virtual void OnMouseEnter () {
		if(rollsBool){
			if(clickedBool)sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			else sprite.spriteId = sprite.GetSpriteIdByName(spriteOverNombre);
		}
	}
	
	
	public virtual void OnMouseExit () {
		if(rollsBool){
			if(clickedBool)sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
			else sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
		}
	}
	
	public virtual void deactivateButt () {
		rollsBool = false;
		clicable = false;
	}
	
	public virtual void activateButt () {
		rollsBool = true;
		clicable = true;
	}
	
	public virtual void changeGraficaFalse () {
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
		clickedBool = false;
	}
	
	public virtual void changeGraficaTrue () {
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
		clickedBool = true;
	}
}
