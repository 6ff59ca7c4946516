/*
 * Adds SubClassStringValue to the fields inherited from JNSimpleObjectModel.
 */
using UnityEngine;

namespace RenleRa.Json.Examples
{
	public class JNSubClassModel : JNSimpleObjectModel
	{	
		public string SubClassStringValue {get;set;}
	}
}
