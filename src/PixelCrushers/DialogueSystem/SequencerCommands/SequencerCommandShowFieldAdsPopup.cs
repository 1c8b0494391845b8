/*
 * Sequencer command that offers a field ad for a silver-crown reward. After an internet check, it
 * publishes a modal popup: one button requests a Field ad and the other stops the command. A
 * successful ad adds the configured reward to silver currency, stores the watch time and resets
 * the field ad item. A failed ad just stops.
 */
using UnityEngine;
using PixelCrushers.DialogueSystem;
using GameDataEditor;
using System;
using Welravia;

namespace PixelCrushers.DialogueSystem.SequencerCommands
{
    public class SequencerCommandShowFieldAdsPopup : MMSequencerCommand
    {
        public void Start()
        {
            // RequestAds is passed as the callback, so the popup only appears once the connection
            // check calls it.
            StartCoroutine(MMHelper.Instance.ValidateInternetConnect(RequestAds));
        }

        void RequestAds()
        {
            GDEGame_RepeatableRewardProductData data = new GDEGame_RepeatableRewardProductData(GDEItemKeys.Game_RepeatableRewardProduct_R_Reward_FieldAds);

            Publish(new ShowModalPopupCommand()
            {
                Header = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_SpecialAds),
                Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_FieldAdsPopup_Desc),
                Footer1 = string.Format(ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_RewardWithSilverCrownIcon),
                                                data.rewardSilverCrown),
                Button1Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_WatchAds),
                Button1Callback = WatchAgain,
                Button2Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_Close),
                Button2Callback = Stop
            });
        }

        void RewardSuccessCallback()
        {
            GDEGame_RepeatableRewardProductData data = new GDEGame_RepeatableRewardProductData(GDEItemKeys.Game_RepeatableRewardProduct_R_Reward_FieldAds);

            // Both the footer and this payout read rewardSilverCrown from the same record, so the
            // shown and granted amounts match.
            EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.SILVER, data.rewardSilverCrown);

            EncryptedStorage.SetDateTime("Key_LastWatchFieldAdsDate", System.DateTime.Now);

            MMTools.GetObject(ObjectType.Item, "FieldAds").GetComponent<BaseItemView>().ResetObject();

            // The command stops on success here, on ad failure, or when the close button is
            // pressed.
            Stop();
        }

        void WatchAgain()
        {
            Publish(new RequestAdsCommand()
            {
                CallbackOnSuccess = RewardSuccessCallback,
                CallbackOnFail = Stop,
                AdsType = AdsType.Field
            });
        }
    }
}
