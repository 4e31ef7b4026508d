/* CFX_Demo: the camera's orbit, and the effects that move, spin and go once done. */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class DemoTests {
	[Fact]
	public void CameraOrbitsTheCentreUnlessPaused() {
		Play.Load("CFX_Demo");
		var camera = Camera.main.transform;
		var start = camera.position;
		Play.Wait(1);
		var offset = camera.position - GameObject.Find("Centre").transform.position;
		Assert.NotEqual(start, camera.position);
		// Centre is at the origin and the camera starts at (0, 0, -10), so the orbit must keep the
		// distance at 10, to three decimals.
		Assert.Equal(10, MathF.Sqrt(offset.x * offset.x + offset.y * offset.y + offset.z * offset.z), 3);
		// The flag is static, so it is restored before the assert. A failing assert then cannot
		// leave later tests paused.
		CFX_Demo_RotateCamera.rotating = false;
		var paused = camera.position;
		Play.Wait(1);
		CFX_Demo_RotateCamera.rotating = true;
		Assert.Equal(paused, camera.position);
	}

	[Fact]
	public void EffectsMoveSpinAndGoOnceDone() {
		Play.Load("CFX_Demo");
		var parent = GameObject.Find("Effects");
		var effects = Enumerable.Range(1, 3).Select(i => GameObject.Find("Effect_" + i)).ToArray();
		Play.Wait(0.1f);
		var positions = effects.Select(e => e.transform.position).ToArray();
		var angles = effects.Select(e => e.transform.eulerAngles).ToArray();
		Play.Wait(1);
		for (int i = 0; i < 3; i++) {
			Assert.NotEqual(positions[i], effects[i].transform.position);
			Assert.NotEqual(angles[i], effects[i].transform.eulerAngles);
		}
		// only the third falls with gravity
		Assert.Equal(positions[0].y, effects[0].transform.position.y, 3);
		Assert.True(effects[2].transform.position.y < positions[2].y - 9);
		// At 2.6 seconds (0.1 + 1 + 1.5), Effect_1 (2 seconds) is gone and Effect_2 (4 seconds)
		// remains, so the parent holds two children.
		Play.Wait(1.5f);
		Assert.False(effects[0]);
		Assert.True(effects[1]);
		Assert.Equal(2, parent.transform.childCount);
		// At 6.6 seconds, Effect_3 (6 seconds) is gone, and the parent, now with no children, is
		// gone as well.
		Play.Wait(4);
		Assert.False(effects[2]);
		Assert.False(parent);
	}
}
