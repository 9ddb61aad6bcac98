// Stand-in for the Unity engine's built-in components (colliders, Rigidbody2D, AudioSource,
// ParticleSystem, Renderer, Material) and inspector attributes: plain parts that record what they are
// asked; EngineHost.cs moves the bodies and reports the colliders' contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A box of size 1 times the object's scale around its position.
	/// </summary>
	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	/// <summary>
	/// Falls under gravity while it is on the object.
	/// </summary>
	public class Rigidbody2D : Component
	{
		internal float fallSpeed;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
		}
	}

	public class Renderer : Component
	{
		public int sortingOrder;
		public Material sharedMaterial;
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Vector2 GetTextureOffset(string propertyName)
		{
			Vector2 offset;
			offsets.TryGetValue(propertyName, out offset);
			return offset;
		}

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height)
		{
		}
	}
}

// The engine's UI namespace, which two scripts name and none uses.
namespace UnityEngine.UI
{
}
