/*
 * Declares seven serializable enums with the same six members in the same order, so each member
 * has the same integer in every type, Guard 0 through Door 5; they are still distinct types and
 * need casts between them.
 */
using System;
[Serializable()]
public enum AIState
{
    Guard,
    Patrol,
    Chase , 
    Attach ,
    Search,
    /// <summary>
    /// C# allows the trailing comma after the last member, and it adds no value.
    /// </summary>
    Door ,



}
[Serializable()]
public enum AIStateB
{

    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}
[Serializable()]
public enum AIStateC
{
    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}
[Serializable()]
public enum AIStateD
{
    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}
[Serializable()]
public enum AIStateE
{
    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}
[Serializable()]
public enum AIStateF
{
    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}

[Serializable()]
public enum AIStateP
{
    Guard,
    Patrol,
    Chase,
    Attach,
    Search,
    Door,



}
