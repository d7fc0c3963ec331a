/*
 * Camera type with nothing beyond what it inherits from CameraBase.
 */
using System;

[Serializable]
public class CameraStarling : CameraBase
{
}
