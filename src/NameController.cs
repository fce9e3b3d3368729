/*
 * Loads the "Text/answers" JSON and returns a game's answer name in lower case, looked up by level
 * key and game index.
 */
using LitJson;

using UnityEngine;

public class NameController : MonoBehaviour {

	JsonData obj;

	void Start () {
		TextAsset textAsset = Resources.Load<TextAsset>("Text/answers");
		this.obj = JsonMapper.ToObject (textAsset.text);
	}
	
	void Update () {

	}

	public string getName(int levelId, int gameId) {
		string name = string.Empty; 
		// Example: levelId 0 and gameId 3 read obj["level1"][3]["name"].
		name += this.obj ["level" + (levelId + 1)] [gameId] ["name"];
		return name.ToLower();
	}
}
