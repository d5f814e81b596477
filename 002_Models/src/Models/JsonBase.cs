/*
 * Wraps a JSON response and reads its top-level "Error" value. Any non-empty value marks the
 * response as failed. A null, empty or non-object input yields a response with no error.
 */
using System.Collections;
using UnityEngine;

namespace Models
{
	public class JsonBase
	{
		public JsonBase()
		{
		}

		public JsonBase(string error)
		{
			Error = error;
		}

		public string Error { get; set; }

		public bool HasError
		{
			get { return !string.IsNullOrEmpty(Error); }
		}

		public static JsonBase Parse(string jsonString)
		{
			var response = new JsonBase();

			if (!string.IsNullOrEmpty(jsonString))
			{
				var obj = MiniJSON.jsonDecode(jsonString);
				var hash = obj as Hashtable;

				if (hash != null)
				{
					// An empty object keeps the no-error default; otherwise a missing "Error" key
					// falls back to string.Empty through Parser.To.
					if (hash.Count >= 1)
						response = new JsonBase(Parser.To<string>(hash["Error"], string.Empty)); 
				}
			}

			return response;
		}
	}
}
