/*
 * Empty Actor subclass that both camera types derive from.
 */
using System;

[Serializable]
public class CameraBase : Actor
{
}
