/*
 * Makes a tk2d sprite a toggle button for finalGestor. Start finds the target object by nomParent,
 * and each click with clicable true calls finalGestor.clickGestor with this object's name. Frames
 * come from four sprite names chosen by clickedBool and hover, and change on mouse events only
 * while rollsBool is true. deactivateButt and activateButt switch both flags together.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimpleFin : MonoBehaviour {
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
	
	
	/// <summary>
	/// Example: with rollsBool true and clickedBool false, a click sets clickedBool true, shows
	/// spriteOutClickedNombre, then forwards if clicable is true.
	/// </summary>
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
		if(clicable)((finalGestor)MenuObj.GetComponent(typeof(finalGestor)) ).clickGestor(gameObject.name);
	}	
	
	public virtual void OnMouseEnter () {
		if(rollsBool){
			if(clickedBool)sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			else sprite.spriteId = sprite.GetSpriteIdByName(spriteOverNombre);
		}
	}
	
	
	/// <summary>
	/// Leaving restores the non-hover frame for the current state: spriteOutClickedNombre if
	/// clicked, else spriteOutNombre.
	/// </summary>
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
