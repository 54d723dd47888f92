/*
 * The flags occupy bits 24 to 26, so they can be combined with OR without touching the lower bits.
 */
using UnityEngine;

// tk2dEnums

[System.Flags]
public enum tk2dTileFlags
{
	None = 0,
	FlipX = 1 << 24,
	FlipY = 1 << 25,
	Rot90 = 1 << 26,	
}
