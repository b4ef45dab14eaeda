/*
 * Tile flags occupy bits 24 to 26 of an int and combine bitwise.
 */
using System;

[Flags]
public enum tk2dTileFlags : int
{
	None		= 0x00000000,
	FlipX		= 0x01000000,
	FlipY		= 0x02000000,
	Rot90		= 0x04000000,
}
