using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test is a new launch of the game: nothing saved, full volume, no buy sound pending,
// no AdColony listener left by another test; what the engine and ConsoliAds log goes to log.
public abstract class EngineTest : IDisposable {
	protected readonly StringWriter log = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected EngineTest() {
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.AudioListener.volume = 1;
		MainUtill.PlayBuySound = false;
		// Event fields compile to private static delegate fields. Nulling them drops adapters from
		// earlier tests, which would otherwise answer too and raise the counts.
		foreach(FieldInfo field in typeof(AdColony.Ads).GetFields(BindingFlags.NonPublic | BindingFlags.Static)) {
			if(typeof(Delegate).IsAssignableFrom(field.FieldType)) {
				field.SetValue(null, null);
			}
		}
		// Redirected last, so only the test's own output reaches the log.
		Console.SetOut(log);
	}

	public void Dispose() {
		// Restores the real console for the next test.
		Console.SetOut(console);
	}
}
