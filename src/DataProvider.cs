/*
 * Builds the fixed catalogues of tattoo, character and background items as lists of BaseItem. As a
 * side effect, it writes a "True" flag into PlayerPrefs for part of each catalogue. Each getter
 * first writes its flags through SaveDataToPrefs and then builds a new list in a fixed order, so
 * the flags are rewritten on every call. Nothing is read back from PlayerPrefs here; the keys
 * matter to code that checks them using the same name_imageName format.
 */
using UnityEngine;
using System.Collections.Generic;

public static class DataProvider {

	/// <summary>
	/// The key is name, an underscore, then imageName, so ("AnimalTattoo1", "AnimalTattoo1") stores
	/// "AnimalTattoo1_AnimalTattoo1" = "True". Writing an existing key overwrites it, so repeated
	/// calls still leave one entry per key. Save runs after every single write, so each getter
	/// flushes PlayerPrefs once per flag.
	/// </summary>
	public static void SaveDataToPrefs(string name, string imageName)
	{
		PlayerPrefs.SetString (name + "_" + imageName, "True");
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Flags only items 1 to 5, then adds all twelve in index order, so list index i holds
	/// AnimalTattoo(i+1). Items 1 to 5 get 0f and a false last argument; items 6 to 12 get 0.99f
	/// and a true last argument.
	/// </summary>
	public static List<BaseItem> getAnimalTatooList()
	{
		SaveDataToPrefs ("AnimalTattoo1", "AnimalTattoo1");
		SaveDataToPrefs ("AnimalTattoo2", "AnimalTattoo2");
		SaveDataToPrefs ("AnimalTattoo3", "AnimalTattoo3");
		SaveDataToPrefs ("AnimalTattoo4", "AnimalTattoo4");
		SaveDataToPrefs ("AnimalTattoo5", "AnimalTattoo5");

		// A new list is built on each call, so changes a caller makes to a returned list do not
		// carry over to later calls.
		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("AnimalTattoo1","AnimalTattoo1","AnimalTattoo1",true,false,0f,false));
		return_list.Add(new BaseItem("AnimalTattoo2","AnimalTattoo2","AnimalTattoo2",true,false,0f,false));
		return_list.Add(new BaseItem("AnimalTattoo3","AnimalTattoo3","AnimalTattoo3",true,false,0f,false));
		return_list.Add(new BaseItem("AnimalTattoo4","AnimalTattoo4","AnimalTattoo4",true,false,0f,false));
		return_list.Add(new BaseItem("AnimalTattoo5","AnimalTattoo5","AnimalTattoo5",true,false,0f,false));

		// No PlayerPrefs flag is written for items 6 to 12 anywhere in this class.
		return_list.Add(new BaseItem("AnimalTattoo6","AnimalTattoo6","AnimalTattoo6",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo7","AnimalTattoo7","AnimalTattoo7",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo8","AnimalTattoo8","AnimalTattoo8",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo9","AnimalTattoo9","AnimalTattoo9",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo10","AnimalTattoo10","AnimalTattoo10",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo11","AnimalTattoo11","AnimalTattoo11",true,false,0.99f,true));
		return_list.Add(new BaseItem("AnimalTattoo12","AnimalTattoo12","AnimalTattoo12",true,false,0.99f,true));

		return return_list;
	}

	/// <summary>
	/// Same layout as the animal list: flags for items 1 to 5, then twelve items in index order,
	/// where only items 6 to 12 carry 0.99f and true.
	/// </summary>
	public static List<BaseItem> getFloralTatooList()
	{
		SaveDataToPrefs ("FloralTattoo1", "FloralTattoo1");
		SaveDataToPrefs ("FloralTattoo2", "FloralTattoo2");
		SaveDataToPrefs ("FloralTattoo3", "FloralTattoo3");
		SaveDataToPrefs ("FloralTattoo4", "FloralTattoo4");
		SaveDataToPrefs ("FloralTattoo5", "FloralTattoo5");

		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("FloralTattoo1","FloralTattoo1","FloralTattoo1",true,false,0f,false));
		return_list.Add(new BaseItem("FloralTattoo2","FloralTattoo2","FloralTattoo2",true,false,0f,false));
		return_list.Add(new BaseItem("FloralTattoo3","FloralTattoo3","FloralTattoo3",true,false,0f,false));
		return_list.Add(new BaseItem("FloralTattoo4","FloralTattoo4","FloralTattoo4",true,false,0f,false));
		return_list.Add(new BaseItem("FloralTattoo5","FloralTattoo5","FloralTattoo5",true,false,0f,false));

		return_list.Add(new BaseItem("FloralTattoo6","FloralTattoo6","FloralTattoo6",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo7","FloralTattoo7","FloralTattoo7",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo8","FloralTattoo8","FloralTattoo8",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo9","FloralTattoo9","FloralTattoo9",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo10","FloralTattoo10","FloralTattoo10",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo11","FloralTattoo11","FloralTattoo11",true,false,0.99f,true));
		return_list.Add(new BaseItem("FloralTattoo12","FloralTattoo12","FloralTattoo12",true,false,0.99f,true));

		return return_list;
	}

	/// <summary>
	/// Same layout again: five flags, then twelve tribal items, with 0.99f and true from item 6
	/// onward.
	/// </summary>
	public static List<BaseItem> getTribalTatooList()
	{
		SaveDataToPrefs ("TribalTattoo1", "TribalTattoo1");
		SaveDataToPrefs ("TribalTattoo2", "TribalTattoo2");
		SaveDataToPrefs ("TribalTattoo3", "TribalTattoo3");
		SaveDataToPrefs ("TribalTattoo4", "TribalTattoo4");
		SaveDataToPrefs ("TribalTattoo5", "TribalTattoo5");

		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("TribalTattoo1","TribalTattoo1","TribalTattoo1",true,false,0f,false));
		return_list.Add(new BaseItem("TribalTattoo2","TribalTattoo2","TribalTattoo2",true,false,0f,false));
		return_list.Add(new BaseItem("TribalTattoo3","TribalTattoo3","TribalTattoo3",true,false,0f,false));
		return_list.Add(new BaseItem("TribalTattoo4","TribalTattoo4","TribalTattoo4",true,false,0f,false));
		return_list.Add(new BaseItem("TribalTattoo5","TribalTattoo5","TribalTattoo5",true,false,0f,false));

		return_list.Add(new BaseItem("TribalTattoo6","TribalTattoo6","TribalTattoo6",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo7","TribalTattoo7","TribalTattoo7",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo8","TribalTattoo8","TribalTattoo8",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo9","TribalTattoo9","TribalTattoo9",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo10","TribalTattoo10","TribalTattoo10",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo11","TribalTattoo11","TribalTattoo11",true,false,0.99f,true));
		return_list.Add(new BaseItem("TribalTattoo12","TribalTattoo12","TribalTattoo12",true,false,0.99f,true));

		return return_list;
	}

	/// <summary>
	/// Same five-flag, twelve-item layout, with GeometricTattoo as the key prefix.
	/// </summary>
	public static List<BaseItem> getGeometricTatooList()
	{
		SaveDataToPrefs ("GeometricTattoo1", "GeometricTattoo1");
		SaveDataToPrefs ("GeometricTattoo2", "GeometricTattoo2");
		SaveDataToPrefs ("GeometricTattoo3", "GeometricTattoo3");
		SaveDataToPrefs ("GeometricTattoo4", "GeometricTattoo4");
		SaveDataToPrefs ("GeometricTattoo5", "GeometricTattoo5");

		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("GeometricTattoo1","GeometricTattoo1","GeometricTattoo1",true,false,0f,false));
		return_list.Add(new BaseItem("GeometricTattoo2","GeometricTattoo2","GeometricTattoo2",true,false,0f,false));
		return_list.Add(new BaseItem("GeometricTattoo3","GeometricTattoo3","GeometricTattoo3",true,false,0f,false));
		return_list.Add(new BaseItem("GeometricTattoo4","GeometricTattoo4","GeometricTattoo4",true,false,0f,false));
		return_list.Add(new BaseItem("GeometricTattoo5","GeometricTattoo5","GeometricTattoo5",true,false,0f,false));

		return_list.Add(new BaseItem("GeometricTattoo6","GeometricTattoo6","GeometricTattoo6",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo7","GeometricTattoo7","GeometricTattoo7",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo8","GeometricTattoo8","GeometricTattoo8",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo9","GeometricTattoo9","GeometricTattoo9",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo10","GeometricTattoo10","GeometricTattoo10",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo11","GeometricTattoo11","GeometricTattoo11",true,false,0.99f,true));
		return_list.Add(new BaseItem("GeometricTattoo12","GeometricTattoo12","GeometricTattoo12",true,false,0.99f,true));

		return return_list;
	}

	/// <summary>
	/// All three characters get a flag, unlike the tattoo lists. Character3 differs from the first
	/// two only by taking 0.99f as the float argument, and its last argument stays false.
	/// </summary>
	public static List<BaseItem> getCharacterList()
	{
		SaveDataToPrefs ("Character1", "Character1");
		SaveDataToPrefs ("Character2", "Character2");
		SaveDataToPrefs ("Character3", "Character3");

		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("Character1","Character1","Character1",true,false,0f,false));
		return_list.Add(new BaseItem("Character2","Character2","Character2",true,false,0f,false));
		return_list.Add(new BaseItem("Character3","Character3","Character3",true,false,0.99f,false));

		return return_list;
	}

	/// <summary>
	/// All six backgrounds are flagged. Background5 and Background6 take 0.99f, and every
	/// background keeps a false last argument, unlike tattoo items 6 to 12.
	/// </summary>
	public static List<BaseItem> getBackgroundList()
	{
		SaveDataToPrefs ("Background1", "Background1");
		SaveDataToPrefs ("Background2", "Background2");
		SaveDataToPrefs ("Background3", "Background3");
		SaveDataToPrefs ("Background4", "Background4");
		SaveDataToPrefs ("Background5", "Background5");
		SaveDataToPrefs ("Background6", "Background6");

		List<BaseItem> return_list = new List<BaseItem>();

		return_list.Add(new BaseItem("Background1","Background1","Background1",true,false,0f,false));
		return_list.Add(new BaseItem("Background2","Background2","Background2",true,false,0f,false));
		return_list.Add(new BaseItem("Background3","Background3","Background3",true,false,0f,false));
		return_list.Add(new BaseItem("Background4","Background4","Background4",true,false,0f,false));
		return_list.Add(new BaseItem("Background5","Background5","Background5",true,false,0.99f,false));
		return_list.Add(new BaseItem("Background6","Background6","Background6",true,false,0.99f,false));

		return return_list;
	}
}
