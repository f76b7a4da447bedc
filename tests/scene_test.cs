using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene and leaves the time scale as it found it.
/// </summary>
public abstract class scene_test : IDisposable
{
	readonly float time_scale = Time.timeScale;

	protected scene_test() { Host.clear(); }

	public void Dispose()
	{
		Host.clear();
		Time.timeScale = time_scale;
	}

	protected static bool played(string gramec, string sound) => GameObject.Find(gramec).transform.Find(sound).GetComponent<AudioSource>().isPlaying;

	protected static bool shown(GameObject o, string child) => o.transform.Find(child).gameObject.activeSelf;
}
