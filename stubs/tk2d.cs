// Plain stand-ins for 2D Toolkit's text mesh and sprite components: they only hold what the game
// sets on them.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1, 1, 1, 1);
}
