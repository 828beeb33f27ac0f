/*
 * Serializable enum numbering X, Y and Z as 0 to 2; the semicolon after its closing brace is
 * allowed and has no effect.
 */
using System;
[Serializable()]
public enum ConstraintAxis
{
    X,
    Y,
    Z,
};
