/*
 * Lists the element kinds an array may hold: scalars, strings and Unity structs.
 */
using UnityEngine;
using System;

public enum ArrayType
{
	Float,
	Int32,
	Bool,
	String,
	Vector2,
	Vector3,
	Quaternion,
	Color
}
