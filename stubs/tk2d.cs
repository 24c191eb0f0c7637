// Stand-in for 2D Toolkit (tk2d): sprites, their collections, the sprite animator and the UI
// item, keeping the state src/ sets and reads. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class tk2dSprite : Behaviour
{
	public Color color = Color.white;
	public Vector3 scale = Vector3.one;
	public bool FlipX;
	public int spriteId;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();

	/// <summary>Local bounds: a unit sprite centred on 0, sized by scale.</summary>
	public Bounds GetBounds()
	{
		return new Bounds(Vector3.zero, new Vector3(System.Math.Abs(scale.x), System.Math.Abs(scale.y), 0f));
	}

	public void SetSprite(int newSpriteId) { spriteId = newSpriteId; }
}

public class tk2dSpriteCollectionData : Object
{
	public List<string> spriteNames = new List<string>();
	public int GetSpriteIdByName(string spriteName) { return spriteNames.IndexOf(spriteName); }
}

public class tk2dSpriteAnimator : Behaviour
{
	public string clipName;
	public bool Playing { get; private set; }

	public void Play() { Playing = true; }
	public void Play(string name) { clipName = name; Playing = true; }
	public void StopAndResetFrame() { Playing = false; }
}

public class tk2dUIItem : Behaviour { }
