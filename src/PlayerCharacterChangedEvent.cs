/*
 * Holds two names and round-trips them through JSON under the keys prevPlayerName and
 * nextPlayerName, each spelled the same as its property.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Tells that the played character changed, naming the previous and the next character.
    /// </summary>
    public struct PlayerCharacterChangedEvent : IJSonSerializable
    {
        private string _prevPlayerName;

        private string _nextPlayerName;

        public string prevPlayerName
        {
            get { return _prevPlayerName;  }
            set { _prevPlayerName = value;  }
        }

        public string nextPlayerName
        {
            get { return _nextPlayerName;  }
            set { _nextPlayerName = value;  }
        }


        /// <summary>
        /// Both names are written, prev first and then next.
        /// </summary>
        public string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            jsonClass.Add("prevPlayerName", new JSONData(prevPlayerName));

            jsonClass.Add("nextPlayerName", new JSONData(nextPlayerName));

            return jsonClass.ToString();
        }

        /// <summary>
        /// Deserialize changes this struct in place, so call it on a variable; called on a copy
        /// returned by a property, the new values are lost.
        /// </summary>
        public void Deserialize(string json)
        {
            var jsonNode = JSON.Parse(json);

            // Each key is read on its own, so JSON holding only nextPlayerName sets that name and
            // leaves prevPlayerName as it was.
            if (jsonNode["prevPlayerName"] != null)
            {
                prevPlayerName = jsonNode["prevPlayerName"].AsString;
            }

            if (jsonNode["nextPlayerName"] != null)
            {
                nextPlayerName = jsonNode["nextPlayerName"].AsString;
            }

        }
    }
}
