/*
 * A class with virtual Serialize and Deserialize; as written it writes an empty JSON object and
 * reads nothing back.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    public class OpenJournalUICommandBase : IJSonSerializable
    {

        public OpenJournalUICommandBase()
        {
        }

        public virtual string Serialize()
        {
            JSONClass jsonClass = new JSONClass();

            return jsonClass.ToString();
        }

        public virtual void Deserialize(string json)
        {

        }
    }
}
