/*
 * Keeps level progress in two PlayerPrefs strings, one character per level and eight per world,
 * and reads or rewrites single characters by index.
 */
using UnityEngine;
using System.Text;

public class Data : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public static void InitPlayerPrefs () {
		// Only missing keys receive defaults, so saved progress survives repeated calls; in the
		// default, only world 1, level 1 is unlocked.
		if(!PlayerPrefs.HasKey("TWLevels")) {
			PlayerPrefs.SetString("TWLevels", "1000000000000000000000000000000000000000");	
		}
		
		if(!PlayerPrefs.HasKey("TWHorseshoes")) {
			PlayerPrefs.SetString("TWHorseshoes", "0000000000000000000000000000000000000000");
		}
	}
	
	/// <summary>
	/// Afterwards InitPlayerPrefs must run again before the getters read, because GetString on a
	/// missing key returns an empty string.
	/// </summary>
	public static void DeletePlayerPrefs () {
		if(PlayerPrefs.HasKey("TWLevels")) {
			PlayerPrefs.DeleteKey("TWLevels");
		}
		
		if(PlayerPrefs.HasKey("TWHorseshoes")) {
			PlayerPrefs.DeleteKey("TWHorseshoes");
		}
	}
	
	public static bool GetLevelStatus (int World, int Level) {
		string LevelString = PlayerPrefs.GetString("TWLevels");
		// For example, world 2, level 3 maps to (1*8)+2 = 10.
		int Pos = ((World-1)*8) + (Level-1);
		// Any character other than '0' counts as unlocked.
		if(LevelString.Substring(Pos, 1) == "0") return false;
		else return true;
	}
	
	public static void SetLevelStatus (int World, int Level, bool blnStatus) {
		StringBuilder LevelString = new StringBuilder(PlayerPrefs.GetString("TWLevels"));
		int Pos = ((World-1)*8) + (Level-1);
		if(blnStatus) LevelString[Pos] = '1';
		else LevelString[Pos] = '0';
		PlayerPrefs.SetString("TWLevels", LevelString.ToString());
	}
	
	public static int GetHorseshoes (int World, int Level) {
		string LevelHorseshoesString = PlayerPrefs.GetString("TWHorseshoes");
		int Pos = ((World-1)*8) + (Level-1);
		return (int.Parse(LevelHorseshoesString.Substring(Pos, 1)));
	}
	
	public static void SetHorseshoes (int World, int Level, int Horseshoes) {
		StringBuilder LevelHorseshoesString = new StringBuilder(PlayerPrefs.GetString("TWHorseshoes"));
		int Pos = ((World-1)*8) + (Level-1);
		string temp = Horseshoes.ToString().Trim();
		// Only the first character of the number is kept, so 12 is stored as '1'.
		LevelHorseshoesString[Pos] = temp[0];
		PlayerPrefs.SetString("TWHorseshoes", LevelHorseshoesString.ToString());
	}
}
