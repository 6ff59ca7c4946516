/*
 * Plain data model holding an int, a float, a string, an int list and a JNObjectType. The JSON
 * samples use it.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RenleRa.Json.Examples
{
	// Will be serialized without issue
	public class JNSimpleObjectModel
	{
		public int IntValue {get;set;}
		public float FloatValue {get;set;}
		public string StringValue {get;set;}
		public List<int> IntList {get;set;}
		public JNObjectType ObjectType {get;set;}
	}
}
