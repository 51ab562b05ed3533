using System;
using UnityEngine;

#pragma warning disable 109

[Serializable()]
public enum ConstraintAxis
{
	/// <summary>
	/// Axis selector; the order of members fixes their serialized values.
	/// </summary>
	X,
	Y,
	Z,
}
