/*
 * Carries promotion data in memory only: Serialize always writes an empty JSON object, and
 * Deserialize restores nothing, so PromotionGDEData is lost on a JSON round trip.
 */
using uFrame.Json;
using uFrame.MVVM;

namespace Welravia
{
    public struct OpenPromotionPopupUICommand : IJSonSerializable
    {
        private GameDataEditor.GDEGame_PromotionData _PromotionGDEData;

        public GameDataEditor.GDEGame_PromotionData PromotionGDEData
        {
            get { return _PromotionGDEData; }
            set { _PromotionGDEData = value; }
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
