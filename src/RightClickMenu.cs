/*
 * Exposes a static hook that takes the main game object and performs no work.
 */
using System;

[Serializable]
public class RightClickMenu
{
	public static void addRightClickMenu(DefaultMainGame main)
	{
	}
}
