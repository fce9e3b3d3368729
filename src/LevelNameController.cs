/*
 * Loads the "Text/levels" JSON from Resources in Start and returns a level's name from the key
 * "level" plus levelId+1.
 */
using LitJson;

using UnityEngine;

public class LevelNameController : MonoBehaviour {

	JsonData obj;

	void Start () {
		TextAsset textAsset = Resources.Load<TextAsset>("Text/levels");
		this.obj = JsonMapper.ToObject (textAsset.text);
	}

	void Update () {
	
	}

	public string getLevelName(int levelId) {
		string levelName = string.Empty; 
		// levelId is zero-based: levelId 0 reads obj["level1"]["name"]. Appending to an empty
		// string turns the JSON value into text. Start must have run first.
		levelName += this.obj ["level" + (levelId + 1)] ["name"];
		return levelName;
	}
}
