/*
 * Toggle button that reports to persoSelector. A tk2d sprite shows one of four named frames picked
 * from clickedBool and hover, and clicks are sent by object name to persoSelector.clickGestor on
 * the object found through nomParent. rollsBool controls whether mouse events change the frame,
 * and clicable whether clicks are forwarded. Start resolves the target and the sprite, so it must
 * precede mouse input.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimplePersoBt : MonoBehaviour {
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
	/// The frame toggle and the forward are separate checks, so either can happen without the
	/// other.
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
		if(clicable)((persoSelector)MenuObj.GetComponent(typeof(persoSelector)) ).clickGestor(gameObject.name);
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
	/// Resets to the unclicked frame and state; unlike OnMouseDown, it acts even when rollsBool is
	/// false.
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
