/*
 * Serializable enum whose members are numbered in declaration order: X 0, Y 1, XY 2.
 */
using System;
[Serializable()]
public enum Axis
{
    X,
    Y,
    XY
}
