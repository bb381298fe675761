using UnityEngine;
using Xunit;

// The engine's stand-in keeps one scene for the whole process, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {

	[Fact]
	public void ClickingAStoryLoadsItsSceneAndANonStoryLoadsNone () {
		Host host = new Host (1);
		host.Run ("click lvlslct0");
		Assert.Equal (1, Application.loadedLevel);
		Assert.StartsWith ("scene 18 ", host.Run ("click story2"));
		Assert.StartsWith ("scene 2 ", new Host (1).Run ("click story1"));
		Assert.StartsWith ("scene 19 ", new Host (1).Run ("click story3"));
	}
}
