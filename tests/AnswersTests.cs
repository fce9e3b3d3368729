/*
 * Checks that NameController, once sent Start, names logo 1 of level 1 "logo 14"; tests run one at
 * a time since the scene and prefs are static.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class AnswersTests {
	[Fact]
	public void GetNameGivesTheLogosAnswerInLowerCase () {
		NameController names = new GameObject ("Names").AddComponent<NameController> ();
		names.gameObject.SendMessage ("Start");
		Assert.Equal ("logo 14", names.getName (1, 1));
	}
}
