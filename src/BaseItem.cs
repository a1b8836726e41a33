using UnityEngine;

/// <summary>
/// One catalogue entry as DataProvider builds it. An item built as locked stays locked until its key is saved.
/// </summary>
public class BaseItem {

	public string name;
	public string imageName;
	public bool isLocked;

	public BaseItem(string name, string imageName, string iconName, bool isAvailable, bool isSelected, float price, bool isLocked)
	{
		this.name = name;
		this.imageName = imageName;
		this.isLocked = isLocked;
	}

	/// <summary>
	/// True while the item is locked: built as locked and its key, the one DataProvider.SaveDataToPrefs writes, not saved yet.
	/// </summary>
	public bool ValidateItem()
	{
		return isLocked && !PlayerPrefs.HasKey (name + "_" + imageName);
	}

	public void SaveDataToPrefs()
	{
		DataProvider.SaveDataToPrefs (name, imageName);
	}
}
