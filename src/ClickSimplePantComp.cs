/*
 * Sound toggle button. Start reads the initial state from MenuController.getSoundState on the
 * object named by nomParent and shows the matching frame. Each click while clicable is true flips
 * clickedBool, swaps between spriteClickedNombre and spriteOutNombre, then calls btAudioCompleta
 * with this object's name.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimplePantComp : MonoBehaviour {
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
		clickedBool = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getSoundState();
		if(clickedBool) sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
		else  sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
	}
	
	/// <summary>
	/// rollsBool plays no part here; clicable alone gates both the toggle and the call.
	/// </summary>
	public virtual void OnMouseDown () {
		if(clicable){
			if(clickedBool){
					clickedBool = false;
					sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
				}else{
					clickedBool = true;
					sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
				}
			((MenuController)MenuObj.GetComponent(typeof(MenuController)) ).btAudioCompleta(gameObject.name);
		}
	}	
}
