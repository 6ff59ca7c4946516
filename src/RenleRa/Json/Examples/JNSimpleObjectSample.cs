/*
 * Two Newtonsoft.Json round trips of the same JNSimpleObjectModel values. The first serializes to
 * a JSON string, reads it back and logs the list count. The second writes BSON into a MemoryStream
 * and logs those bytes as Base64. It then reads them back through BsonReader and logs the string
 * value.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;

using Newtonsoft.Json;
using Newtonsoft.Json.Bson;

namespace RenleRa.Json.Examples
{
	public class JNSimpleObjectSample
	{
		public void Sample()
		{
			// Create the object
			var obj = new JNSimpleObjectModel
			    {
					IntValue = 5,
					FloatValue = 4.98f,
					StringValue = @"Simple Object",
					IntList = new List<int>() { 4, 7, 25, 34 },
					ObjectType = JNObjectType.BaseClass
				};
			
			// Serialize the object to a JSON string
			var jsonString = JsonConvert.SerializeObject(obj);
			
			// Deserialize the JSON string back into the object
			var analog = JsonConvert.DeserializeObject<JNSimpleObjectModel>(jsonString);
			
			// See that the items are in the List
			Debug.Log(analog.IntList.Count);
		}
	}
	
	public class JNBsonSample
	{
		public void Sample()
		{
			// Create the object to be Serialized
			var obj = new JNSimpleObjectModel()
			          {
						IntValue = 5,
						FloatValue = 4.98f,
						StringValue = @"Simple Object",
						IntList = new List<int>() { 4, 7, 25, 34 },
						ObjectType = JNObjectType.BaseClass
						};
			// Starts empty and is replaced by the stream contents once the writer block ends.
			var bson = new byte[0];
			
			using (var ms = new MemoryStream())
			{
				using (var writer = new BsonWriter(ms))
				{
					var s = new JsonSerializer();
					s.Serialize(writer, obj);
				}
				
				// Called after the writer is disposed, so everything it wrote has been flushed.
				// MemoryStream.ToArray still returns the contents even if the stream was closed by
				// that disposal.
				bson = ms.ToArray();
				
				string asBase64 = System.Convert.ToBase64String(bson);
				Debug.Log(asBase64);
			}
			
			JNSimpleObjectModel deasBson;
			using (var ms = new MemoryStream(bson))
			{
				using (var reader = new BsonReader(ms))
				{
					var s = new JsonSerializer();
					// Deserialize can return null, which the check below guards before logging.
					deasBson = s.Deserialize<JNSimpleObjectModel>(reader);
				}
			}
			
			if (deasBson != null)
				Debug.Log(deasBson.StringValue);
		}
	}
	
	
}
