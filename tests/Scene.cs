using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program anew, with the example's scene table, and plays the frames.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Host.Reset();
		Scenes.Register();
		Menu.isQuit = false;
		PlayerFire.isPause = false;
	}

	protected static void Open(int level)
	{
		Host.Load(level);
		Host.Frame();
	}

	protected static void Frames(float seconds)
	{
		for (int i = 0; i < seconds * 30; i++)
			Host.Frame();
	}

	protected static void Escape()
	{
		Host.SetKey(KeyCode.Escape);
		Host.Frame();
	}

	/// <summary>The nth thing of that kind drawn with that texture, text or style, or null.</summary>
	protected static GUIEntry Drawn(string kind, string contentOrStyle, int nth = 0)
	{
		return Host.Gui.Where(e => e.kind == kind && (e.content == contentOrStyle || e.style == contentOrStyle)).ElementAtOrDefault(nth);
	}

	/// <summary>Clicks the centre of the nth button of that style, or with that texture.</summary>
	protected static void Click(string style, int nth = 0)
	{
		Rect rect = Drawn("Button", style, nth).rect;
		Host.SetClick(rect.x + rect.width / 2, rect.y + rect.height / 2);
		Host.Frame();
	}
}
