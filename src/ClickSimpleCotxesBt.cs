/*
 * Drives a tk2d sprite as a toggle button whose clicks reach, by object name, the circuitSelector
 * on the object Start finds through nomParent. Mouse enter, exit and down pick among four named
 * frames by clickedBool, but only while rollsBool is true. Forwarding depends only on clicable.
 * Start must precede mouse input, since it resolves the target and the sprite.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimpleCotxesBt : MonoBehaviour {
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
		
		// Sets clicable to true whatever its serialized value, while clickedBool and rollsBool
		// keep theirs.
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
		if(clicable)((circuitSelector)MenuObj.GetComponent(typeof(circuitSelector)) ).clickGestor(gameObject.name);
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
	
	/// <summary>
	/// Sets frame and state without checking rollsBool, so it also applies to a deactivated button.
	/// </summary>
	public virtual void changeGraficaFalse () {
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
		clickedBool = false;
	}
	
	public virtual void changeGraficaTrue () {
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
		clickedBool = true;
	}
}
