/*
 * Payload-free command: Serialize returns a JSON object with no keys, and Deserialize ignores its
 * input.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    public struct OpenTimelineUICommand : IJSonSerializable
    {

        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {

        }
    }
}
