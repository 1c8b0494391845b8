using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    /// <summary>
    /// Queues an action to run when the game is next in GameStatus.Normal. The info carries an
    /// Action, so it is not written to JSON.
    /// </summary>
    public struct AddActionToNormalStatusActionCommand : IJSonSerializable
    {
        private NormalStatusActionInfo _NormalStatusActionInfo;

        public NormalStatusActionInfo NormalStatusActionInfo
        {
            get { return _NormalStatusActionInfo;  }
            set { _NormalStatusActionInfo = value;  }
        }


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
