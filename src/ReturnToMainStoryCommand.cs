using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Request to leave the running hidden quest and return to the main story. Canceled resets the
    /// hidden quest's progress.
    /// </summary>
    public struct ReturnToMainStoryCommand : IJSonSerializable
    {
        private bool _IsCanceled;

        public bool IsCanceled
        {
            get { return _IsCanceled;  }
            set { _IsCanceled = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("IsCanceled", new JSONData(IsCanceled));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            if (jsonNode["IsCanceled"] != null)
            {
                IsCanceled = jsonNode["IsCanceled"].AsBool;
            }

        }
    }
}
