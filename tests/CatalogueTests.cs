/*
 * Checks the unlock rules of DataProvider's lists against PlayerPrefs. Each test wipes the shared
 * prefs first, and the tests run one at a time because they share that store.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CatalogueTests {

	/// <summary>
	/// Builds fresh lists on each call, so any lock state they show comes from saved prefs.
	/// </summary>
	static List<List<BaseItem>> Designs() => new List<List<BaseItem>> {
		DataProvider.getAnimalTatooList (), DataProvider.getFloralTatooList (),
		DataProvider.getTribalTatooList (), DataProvider.getGeometricTatooList ()
	};

	[Fact]
	public void DesignsSixToTwelveStayLockedUntilTheirItemIsSaved() {
		PlayerPrefs.DeleteAll ();
		foreach (List<BaseItem> designs in Designs ()) {
			Assert.Equal (12, designs.Count);
			Assert.All (designs.Take (5), item => Assert.False (item.ValidateItem ()));
			// Index 5 is the sixth design: the first five are open, and designs six to twelve are
			// locked.
			Assert.All (designs.Skip (5), item => Assert.True (item.ValidateItem ()));
			designs [6].SaveDataToPrefs ();
			Assert.False (designs [6].ValidateItem ());
			Assert.True (designs [7].ValidateItem ());
		}
		// A saved key outlasts a rebuilt list.
		Assert.False (Designs () [0] [6].ValidateItem ());
	}

	[Fact]
	public void CharactersAndBackgroundsAreOpen() {
		PlayerPrefs.DeleteAll ();
		List<BaseItem> characters = DataProvider.getCharacterList ();
		List<BaseItem> backgrounds = DataProvider.getBackgroundList ();
		Assert.Equal (3, characters.Count);
		Assert.Equal (6, backgrounds.Count);
		Assert.All (characters.Concat (backgrounds), item => Assert.False (item.ValidateItem ()));
	}
}
