// The example host: does the Unity player's part. It builds 0_MainMenu, then reads the player's
// input from standard input, one command a line (see README), until the input ends or the game
// quits. Every line that the game and the stand-ins print goes to standard output.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Player.Builder = Scenes.Build;
Application.LoadLevel ("0_MainMenu");
Player.Run (0);
string line;
while (!Player.Quit && (line = Console.ReadLine ()) != null) {
	var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0)
		continue;
	string command = words [0];
	if (command == "wait" && words.Length == 2) {
		Player.Run (Number (words [1]));
	} else if (command == "back") {
		Player.Keys.Add (KeyCode.Escape);
		Player.Run (1 / 30f);
		Player.Keys.Remove (KeyCode.Escape);
	} else if (command == "pref" && words.Length == 3) {
		PlayerPrefs.SetInt (words [1], (int)Number (words [2]));
	} else if (command == "show" && words.Length >= 2) {
		var target = Lookup (line.Substring (line.IndexOf (' ')).Trim ());
		if (target != null)
			Console.WriteLine (Describe (target));
	} else if (command == "press" && (words.Length == 3 || words.Length == 4)) {
		var target = Lookup (words [1]);
		if (target != null && words.Length == 4)
			target.SendMessage (words [2], (int)Number (words [3]));
		else
			target?.SendMessage (words [2]);
	} else if (command == "drag" && words.Length == 3) {
		var target = Lookup (words [1]);
		if (target != null) {
			Player.Pointer = target.transform.position;
			target.SendMessage ("OnMouseDown");
			Player.Pointer.x = Number (words [2]);
			target.SendMessage ("OnMouseDrag");
		}
	} else if (command == "release" && words.Length == 2) {
		Lookup (words [1])?.SendMessage ("OnMouseUp");
	} else if ((command == "hit" || command == "enter") && words.Length == 3) {
		var target = Lookup (words [1]);
		var other = Lookup (words [2]);
		if (target != null && other != null && command == "hit")
			target.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
		else if (target != null && other != null)
			target.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
	} else
		Console.WriteLine ("unknown command: " + line);
}

static float Number (string text)
{
	return float.Parse (text, CultureInfo.InvariantCulture);
}

static GameObject Lookup (string name)
{
	var found = Scenes.Find (name);
	if (found == null)
		Console.WriteLine ("no object named " + name);
	return found;
}

// NAME active=… pos=(x, y, z) rot=(x, y, z) scale=(x, y, z), then what the object holds.
static string Describe (GameObject target)
{
	var transform = target.transform;
	string text = target.name + " active=" + target.activeInHierarchy + " pos=" + transform.position + " rot=" + transform.eulerAngles + " scale=" + transform.localScale;
	if (target.GetComponent<tk2dTextMesh> () is tk2dTextMesh mesh)
		text += " text=\"" + mesh.text + "\"";
	if (target.GetComponent<Image> () is Image image)
		text += " color=" + image.color;
	if (target.GetComponent<tk2dSprite> () is tk2dSprite sprite)
		text += " color=" + sprite.color;
	if (target.GetComponent<Renderer> () is Renderer renderer)
		text += " renderer=" + renderer.enabled;
	if (target.GetComponent<Rigidbody> () is Rigidbody body)
		text += " kinematic=" + body.isKinematic;
	return text;
}
