using System;
using UnityEngine;

#pragma warning disable 109

[Serializable()]
public enum ControlState
{
	/// <summary>
	/// States of a touch-control flow; reordering changes stored values.
	/// </summary>
	WaitingForFirstTouch,
	WaitingForSecondTouch,
	MovingCharacter,
	WaitingForMovement,
	ZoomingCamera,
	RotatingCamera,
	WaitingForNoFingers,
}
