using UnityEngine;
using System;

//==============================================================================
// tk2dRuntime.TileMap
//==============================================================================

/// <summary>
/// Tile flags, containing orientation information
/// </summary>
[Flags]
public enum tk2dTileFlags {
	/// <summary>
	/// The flags take bits 24 to 26, which leaves the low 24 bits of a tile value free for other
	/// data; for example, a value of 5 | FlipX keeps 5 in those bits.
	/// </summary>
	None = 0,
	/// <summary>
	/// Combine with Rot90 to express diagonal orientations.
	/// </summary>
	FlipX = (1 << 24), // 90 deg cw rotate, then x-flip 
	FlipY = (1 << 25), // 90 deg cw rotate, then y-flip 
	Rot90 = (1 << 26), // 90 deg cw rotate
}

/// <summary>
/// Package internal interface. This will change in the future.
/// </summary>
namespace tk2dRuntime
{
	/// <summary>
	/// Allows running custom context aware code on a sprite collection
	/// before sprites or fonts are build.
	/// </summary>
	public interface ISpriteCollectionForceBuild {
		/// <summary>
		/// Called by <see cref="tk2dSpriteDefinition"/> - Return true if the data in the sprite 
		/// collection is in any way altered by this script. Return false when it doesn't.
		/// Should return false on read-only / read-mostly operations. This can be called
		/// in the editor continously, so avoid any memory allocation.
		/// </summary>
		bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
		/// <summary>
		/// Called before the sprite collection is built - Make any changes to the sprite
		/// collection depending on the current context.
		/// </summary>
		void ForceBuild();
	}
}
