/*
 * Drives a tk2d sprite as a toggle button whose clicks go by object name to the cocheSelector on
 * the object Start finds through nomParent. A click flips clickedBool between the out and
 * out-clicked frames only when rollsBool is true. The click is forwarded only when clicable is
 * true. Hover picks the over or clicked frame from the current state.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimpleCotxes : MonoBehaviour {
	public GameObject MenuObj; 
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
		MenuObj = GameObject.Find (nomParent);
		
		clicable = true;
		sprite = (tk2dSprite)GetComponent("tk2dSprite");
		if(rollsBool){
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
		// Forwarding does not depend on rollsBool: with rollsBool false and clicable true, the
		// click still reaches cocheSelector with no frame change.
		if(clicable)((cocheSelector)MenuObj.GetComponent(typeof(cocheSelector)) ).clickGestor(gameObject.name);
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
	
	/// <summary>
	/// Clearing both flags freezes the frame against mouse events and stops forwarding until
	/// activateButt runs.
	/// </summary>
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
