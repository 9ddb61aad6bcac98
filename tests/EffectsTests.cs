/*
 * Runs the small effect scripts and the scrolling background for set times and checks the
 * transform or texture offset each one has reached. Every object gets its script before the first
 * frame, and all of them share one clock, so each checkpoint is the sum of the Run and Frame times
 * before it.
 */
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class EffectsTests : Stage
{
	public EffectsTests(ITestOutputHelper log) : base(log)
	{
	}

	static Transform With<T>(string name, float x = 0f, float y = 0f) where T : MonoBehaviour
	{
		GameObject placed = Place(name, x, y);
		placed.AddComponent<T>();
		return placed.transform;
	}

	[Fact]
	public void EachEffectAnimatesItsObject()
	{
		Transform gbe = With<GBE>("gbe");
		Transform sbe = With<SBE>("sbe");
		Transform tse = With<TSE>("tse");
		Transform button = With<ScaleBtnEffect>("button");
		Transform down = With<DownArrowEffect>("down", 1f, 1f);
		Transform left = With<LeftArrowEffect>("left", 1f, 1f);
		Transform spin = With<Rotation>("spin");
		Transform loop = With<LoopRotate>("loop");
		Transform scroll = With<ScrollScript>("scroll");
		EngineHost.Frame(0.02f);

		// At 0.52 s the scale and arrow effects are at their far point, and by 1.02 s they are
		// back at their start.
		EngineHost.Run(0.5f);
		Assert.Equal(1.05f, gbe.localScale.x, 2);
		Assert.Equal(0.98f, sbe.localScale.y, 2);
		Assert.Equal(1.1f, button.localScale.x, 2);
		Assert.Equal(0.8f, down.position.y, 2);
		Assert.Equal(1.2f, left.position.x, 2);
		Assert.Equal(-5f, spin.eulerAngles.z, 1);
		Assert.Equal(-22.5f, loop.eulerAngles.z, 1);
		Assert.Equal(-1.56f, scroll.position.x, 2);
		UnityEngine.Object.Destroy(button.GetComponent<ScaleBtnEffect>());
		// Stopping the tween leaves the button at 1.1 rather than returning it to 1.
		iTween.Stop(button.gameObject);

		EngineHost.Run(0.5f);
		Assert.Equal(1f, gbe.localScale.x, 2);
		Assert.Equal(1f, sbe.localScale.y, 2);
		Assert.Equal(1.1f, button.localScale.x, 2);
		Assert.Equal(1f, down.position.y, 2);
		Assert.Equal(1f, left.position.x, 2);

		EngineHost.Run(2f);
		Assert.Equal(1.2f, tse.localScale.x, 2);
		Assert.Equal(0.74f, tse.localScale.y, 2);

		// By this check 0.02 + 0.5 + 0.5 + 2 + 22 = 25.02 s have run.
		EngineHost.Run(22f);
		Assert.Equal(-495f, spin.eulerAngles.z, 0);
		Assert.Equal(-45f, loop.eulerAngles.z, 0);
	}

	[Fact]
	public void TheBackgroundScrollsItsTextureAndPutsTheOffsetBackWhenDisabled()
	{
		foreach (string name in new[] { "collision", "partical1" })
		{
			GameObject particles = Place(name);
			particles.AddComponent<ParticleSystem>();
			particles.AddComponent<Renderer>();
		}
		GameObject background = Place("bg");
		Material material = new Material();
		material.SetTextureOffset("_MainTex", new Vector2(0.25f, 0.5f));
		background.AddComponent<Renderer>().sharedMaterial = material;
		background.AddComponent<bgScrollling>().speed = 0.1f;

		EngineHost.Run(12f);
		// 0.1 per second for 12 s is 1.2, and the expected 0.2 is that value wrapped into 0 to 1.
		// The starting 0.25 is not added, and y is expected at 0, not 0.5.
		Assert.Equal(0.2f, material.GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(0f, material.GetTextureOffset("_MainTex").y, 3);
		Assert.True(GameObject.Find("partical1").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(50, GameObject.Find("collision").GetComponent<Renderer>().sortingOrder);

		// Removing the script is expected to restore the offset the material had before, 0.25 and
		// 0.5.
		UnityEngine.Object.Destroy(background.GetComponent<bgScrollling>());
		EngineHost.Frame(0.02f);
		Assert.Equal(0.25f, material.GetTextureOffset("_MainTex").x, 3);
		Assert.Equal(0.5f, material.GetTextureOffset("_MainTex").y, 3);
	}
}
