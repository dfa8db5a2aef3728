/*
 * Button that forwards clicks, by object name, to MenuController.btAudioCompleta on the object
 * found through nomParent. When the object is named AudioBt it also mutes: clickedBool true means
 * AudioListener.volume 0, false means 1, and the start state comes from getSoundState. Hover
 * frames follow rollsBool.
 */
using UnityEngine;

[System.Serializable]
public class ClickSimplePantCompCircuit : MonoBehaviour {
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
	
	public GameObject carPlayer;
	
	public virtual void Start () {
		carPlayer = GameObject.Find("Car_Player");
		MenuObj = GameObject.Find (nomParent);
		
		clicable = true;
		sprite = (tk2dSprite)GetComponent("tk2dSprite");
		
		// Only AudioBt syncs with the stored sound state and sets the global volume; other buttons
		// keep their serialized clickedBool for the initial frame.
		if(transform.name == "AudioBt"){
			clickedBool = ((MenuController)MenuObj.GetComponent(typeof(MenuController))).getSoundState();
			if(clickedBool)AudioListener.volume = 0;
			else AudioListener.volume = 1;
		}
		if(clickedBool) sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
		else  sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
	}
	
	public virtual void OnMouseDown () {
		if(clicable){
			// Other buttons skip the toggle but still forward the click.
			if(transform.name == "AudioBt"){
				if(clickedBool){
					AudioListener.volume = 1;
					clickedBool = false;
					sprite.spriteId = sprite.GetSpriteIdByName(spriteOutNombre);
				}else{
					clickedBool = true;
					AudioListener.volume = 0;
					sprite.spriteId = sprite.GetSpriteIdByName(spriteClickedNombre);
				}
			}
			
			((MenuController)MenuObj.GetComponent(typeof(MenuController)) ).btAudioCompleta(gameObject.name);
		}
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
}
