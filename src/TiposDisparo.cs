/*
 * Serializable enum numbered in declaration order: Inmediato 0, Proyectil 1, Rayo 2.
 */
using System;
[Serializable()]
public enum TiposDisparo{
	Inmediato,
	Proyectil,
	Rayo

}
