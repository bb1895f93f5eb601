/*
 * Pins ButtonIconsScript's static colour helpers: six hex digits, after '#' or '0x', read as
 * opaque RGB, eight digits carry alpha last, and ToOpaqueColor keeps RGB with alpha 255.
 */
using UnityEngine;
using Xunit;

public class LookTests
{
	[Theory]
	[InlineData("#FF8000")]
	[InlineData("0xFF8000")]
	public void HexToColorReadsSixDigitsWithOrWithoutPrefixAsOpaque(string hex)
	{
		Color32 c = ButtonIconsScript.hexToColor(hex);
		Assert.Equal((255, 128, 0, 255), (c.r, c.g, c.b, c.a));
	}

	[Fact]
	public void HexToColorReadsEightDigitsAsAlpha()
	{
		Color32 c = ButtonIconsScript.hexToColor("#10203040");
		Assert.Equal((16, 32, 48, 64), (c.r, c.g, c.b, c.a));
	}

	[Fact]
	public void ToOpaqueColorDropsTheAlpha()
	{
		Color32 c = ButtonIconsScript.ToOpaqueColor(new Color32(255, 128, 0, 40));
		Assert.Equal((255, 128, 0, 255), (c.r, c.g, c.b, c.a));
	}
}
