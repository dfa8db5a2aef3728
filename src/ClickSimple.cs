/*
 * Makes a tk2d sprite act as a menu button with a sticky on/off state. While rollsBool is set,
 * entering, leaving and pressing swap between the out, over, clicked and out-clicked frames, and
 * each press flips clickedBool. While clicable is set, every press also starts the clickGestor
 * coroutine on the MenuController of the object named nomParent, passing this object's name. Other
 * code can clear both flags or force either state.
 */
using UnityEngine;
[System.Serializable]
public class ClickSimple : MonoBehaviour {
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
	
	// Use this for initialization
	public virtual void  Start (){
		MenuObj = GameObject.Find(nomParent);
		clicable = true;
		sprite = (tk2dSprite) this.GetComponent("tk2dSprite");
		if(rollsBool)
		{
			if (!clickedBool)
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
			else
				sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
		}
	}
	
	public virtual void  OnMouseDown (){
		if(rollsBool)
		{
			if (clickedBool)
			{
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
				clickedBool = false;
			}else{
				clickedBool = true;
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
			}
		}
		// The frame toggle above and this call are gated separately, so both flags must be
		// cleared, as deactivateButt does, to freeze the button fully.
		if(clicable)
			((MenuController)MenuObj.GetComponent(typeof(MenuController))).StartCoroutine_Auto(((MenuController)MenuObj.GetComponent(typeof(MenuController))).clickGestor(	gameObject.name));
		
	} 
	
	public virtual void  OnMouseEnter (){
		if(rollsBool)
		{
			if(!clickedBool)
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOverNombre);
			else
				sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
		}
	}
	
	public virtual void  OnMouseExit (){
		if(rollsBool)
		{
			if (!clickedBool)
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
			else
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
		}
	}
	
	
	//CRIDEM DES DEL MENU CONTROLLER
	public virtual void  deactivateButt (){
		rollsBool = false;
		clicable = false;
	}
	
	public virtual void activateButt ()
	{
		rollsBool = true;
		clicable = true;
	}
	
	/// <summary>
	/// Sets the off state and its frame even while rollsBool is clear, so the look can change while
	/// the button is disabled.
	/// </summary>
	public virtual void  changeGraficaFalse (){
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
		clickedBool = false;
	}
	public virtual void  changeGraficaTrue (){
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
		clickedBool = true;
	}
}
