/*
 * Command with no payload: it serializes to an empty JSON object and Deserialize ignores its
 * input, so sending it is the whole message.
 */
namespace Welravia
{
    using uFrame.Kernel;
    using uFrame.MVVM;
    using UnityEngine;
	using uFrame.Json;

	public struct LoadAllDataCommand : IJSonSerializable
    {

        #region Serialization
		
		public string Serialize()	{
			JSONClass jsonClass = new JSONClass();
			return jsonClass.ToString();
		}
		
		public void Deserialize(string json) {
		}
		#endregion

    }
}
