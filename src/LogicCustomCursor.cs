/*
 * Static cursor-mode hooks; both methods have empty bodies.
 */
using System;

[Serializable]
public class LogicCustomCursor
{
	public static void setCursorDefault()
	{
	}
	
	public static void setCursorForMinigame()
	{
	}
	
}
