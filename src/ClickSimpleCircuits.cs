/*
 * Drives one circuit tile on a selection screen. In Start it asks the circuitSelector on the
 * object named nomParent whether the circuit with this object's name is playable; if so it shows
 * the out-clicked frame and accepts clicks, otherwise it shows the out frame and refuses them.
 * Only playable tiles react to the mouse: a press calls clickComprover on the selector and then
 * flips isClicked and the frame, and the hover frames follow isClicked. Enabled tiles forward
 * every press to the selector's clickGestor with their name, and resetClick restores the starting
 * look.
 */
using UnityEngine;
[System.Serializable]
public class ClickSimpleCircuits : MonoBehaviour {
	public GameObject pantallaObj;
	public string nomParent;
	public string spriteOverNombre;
	public string spriteOutNombre;
	public string spriteClickedNombre;
	public string spriteOutClickedNombre;
	public bool isClicked;
	public bool clicable;
	public bool DadesInici;
	public tk2dSprite sprite;
	public GameObject clickSound;
	public bool jugable;
	 
	// Use this for initialization
	public virtual void  Start (){
		pantallaObj = GameObject.Find(nomParent);
		sprite = (tk2dSprite) this.GetComponent("tk2dSprite");
		isClicked = false;
		DadesInici = getDades();
		clicable = true;
		Debug.Log(" CIRCUIT " + transform.name + " jugable " + DadesInici);
		if(DadesInici)
		{
			changeGraficaTrue();
			activateButt();
		}else{
			changeGraficaFalse();
			deactivateButt();
		}
		// The object named circuit1 starts selected with the clicked frame, whatever getDades
		// returned.
		if (transform.name=="circuit1")
		{
			isClicked = true;
			sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
		}
	}
	
	public virtual bool getDades (){
		jugable = ((circuitSelector)pantallaObj.GetComponent(typeof(circuitSelector))).getInfoJugable(transform.name);
		return jugable;
	}

	
	public virtual void  OnMouseDown (){
		// EL CLICK NOMES FUNCIONARA SI ESTA OBERT
		if(DadesInici)
		{
			((circuitSelector)pantallaObj.GetComponent(typeof(circuitSelector))).clickComprover();
			if(isClicked)
			{
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
				isClicked = false;
			}else{
				isClicked = true;
				sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			}
		}
		if(clicable)
			((circuitSelector)pantallaObj.GetComponent(typeof(circuitSelector))).clickGestor(	gameObject.name);
		
	} 
	
	public virtual void  OnMouseEnter (){
		if(DadesInici)
		{
			if(isClicked)
			{
				return;
			}else{
				sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			}
		}
	}
	
	public virtual void  OnMouseExit (){
		if(DadesInici)
		{
			if(isClicked)
			{
				sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
			}else{
				sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
			}
		}
	}
	
	
	//CRIDEM DES DEL MENU CONTROLLER
	public virtual void  deactivateButt (){
		 clicable = false;
	}
	
	public virtual void activateButt ()
	{
		clicable = true;
	}
	
	public virtual void  changeGraficaFalse (){
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
	}
	public virtual void  changeGraficaTrue (){
		sprite.spriteId = sprite.GetSpriteIdByName(spriteOutClickedNombre);
	}
	
	/// <summary>
	/// Unlike Start, this does not restore circuit1's selected state, and a locked tile keeps
	/// whatever isClicked value it already had.
	/// </summary>
	public virtual void  resetClick (){
		if(DadesInici)
		{
			changeGraficaTrue();
			activateButt();
			isClicked = false;
		}else{
			changeGraficaFalse();
			deactivateButt();
		}
	}
}
