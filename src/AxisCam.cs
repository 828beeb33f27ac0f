/*
 * Same members and values as Axis, but a distinct type, so converting between the two needs a
 * cast.
 */
using System;
[Serializable()]
public enum AxisCam
{
    X,
    Y,
    XY
}
