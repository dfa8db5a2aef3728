// Stand-in for 2D Toolkit's sprite and text mesh: nothing is drawn, they only keep what the scripts
// set, so that the host and the tests can read which sprite and which text are shown.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	// The names of the sprite collection, in order: a sprite id is a place in this list.
	public List<string> spriteNames = new List<string>();
	public int spriteId;

	public int GetSpriteIdByName (string name) {
		return spriteNames.IndexOf(name);
	}
}

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";

	// The stand-in draws nothing, so there is no mesh to rebuild: the text shows as it is set.
	public void Commit () {
	}
}
