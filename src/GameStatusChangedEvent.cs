using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Tells that the game status changed. The status is sent as its enum integer.
    /// </summary>
    public struct GameStatusChangedEvent : IJSonSerializable
    {
        private GameStatus _Status;

        public GameStatus Status
        {
            get { return _Status;  }
            set { _Status = value;  }
        }


        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("Status", new JSONData((int)Status));

            return jsonClass.ToString();
        }

        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            if (jsonNode["Status"] != null)
            {
                Status = (GameStatus)jsonNode["Status"].AsInt;
            }

        }
    }
}
