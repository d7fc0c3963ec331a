/*
 * Serializable holder for a single float value, with no other behaviour.
 */
using System;

[Serializable]
public class SecureNumber
{
	public float value;
}
