// This class has been auto generated.
// You can modify this class, however any edits
// will be overwritten with the next GDE code-gen. 

namespace GameDataEditor
{
    /// <summary>
    /// Item keys of the GDE data, named schema + "_" + item key. Each value is the bare item key.
    /// </summary>
    public static class GDEItemKeys
    {
        /// <summary>
        /// Game_LocalizedText items: the constant name is the schema plus the item key, and the
        /// value is the bare key, so Game_LocalizedText_Local_Close holds "Local_Close"; the value,
        /// not the constant name, is what has to match the GDE data.
        /// </summary>
        public const string Game_LocalizedText_Local_Ads = "Local_Ads";
        public const string Game_LocalizedText_Local_AdsPopup_Desc = "Local_AdsPopup_Desc";
        public const string Game_LocalizedText_Local_Close = "Local_Close";
        public const string Game_LocalizedText_Local_FieldAdsPopup_Desc = "Local_FieldAdsPopup_Desc";
        public const string Game_LocalizedText_Local_HiddenQuest = "Local_HiddenQuest";
        public const string Game_LocalizedText_Local_HiddenQuestWasUnlocked_Description = "Local_HiddenQuestWasUnlocked_Description";
        public const string Game_LocalizedText_Local_Move = "Local_Move";
        public const string Game_LocalizedText_Local_Notification = "Local_Notification";
        /// <summary>
        /// Being const, each value is copied into the code that uses it when that code is compiled,
        /// so a renamed GDE item needs this value changed and its callers rebuilt.
        /// </summary>
        public const string Game_LocalizedText_Local_PriceWithGoldIcon = "Local_PriceWithGoldIcon";
        public const string Game_LocalizedText_Local_Promotion_AdditionalDiscount = "Local_Promotion_AdditionalDiscount";
        public const string Game_LocalizedText_Local_Purchase = "Local_Purchase";
        public const string Game_LocalizedText_Local_RewardWithSilverCrownIcon = "Local_RewardWithSilverCrownIcon";
        public const string Game_LocalizedText_Local_SpecialAds = "Local_SpecialAds";
        public const string Game_LocalizedText_Local_Timeline_ExperimentJournal = "Local_Timeline_ExperimentJournal";
        /// <summary>
        /// These timeline popup texts keep their full long keys; the value must match the GDE item
        /// key character for character, or the lookup finds nothing.
        /// </summary>
        public const string Game_LocalizedText_Local_Timeline_Popup_CanMoveToThisQuestAfterFirstEnding_Description = "Local_Timeline_Popup_CanMoveToThisQuestAfterFirstEnding_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_CanPlayHiddenQuestAfterFirstEnding_Description = "Local_Timeline_Popup_CanPlayHiddenQuestAfterFirstEnding_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_CantPlayHiddenQuestOnMainQuest_Description = "Local_Timeline_Popup_CantPlayHiddenQuestOnMainQuest_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_CantTimeShiftToExperimentJournal_Description = "Local_Timeline_Popup_CantTimeShiftToExperimentJournal_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_DoYouBuyHiddenQuest_Description = "Local_Timeline_Popup_DoYouBuyHiddenQuest_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_DoYouMoveToThisQuest_Description = "Local_Timeline_Popup_DoYouMoveToThisQuest_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_DoYouPlayHiddenQuest_Description = "Local_Timeline_Popup_DoYouPlayHiddenQuest_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_MustCompletedACertainQuestToStartHiddenQuest_Description = "Local_Timeline_Popup_MustCompletedACertainQuestToStartHiddenQuest_Description";
        public const string Game_LocalizedText_Local_Timeline_Popup_ThisMainQuestHasNotBeenStarted_Description = "Local_Timeline_Popup_ThisMainQuestHasNotBeenStarted_Description";
        public const string Game_LocalizedText_Local_Unlock = "Local_Unlock";
        public const string Game_LocalizedText_Local_WatchAds = "Local_WatchAds";
        public const string Game_LocalizedText_Local_nStart = "Local_nStart";
        /// <summary>
        /// Game_RepeatableRewardProduct items, read through GDEGame_RepeatableRewardProductData,
        /// whose rewardSilverCrown field gives the silver granted; two such items are listed.
        /// </summary>
        public const string Game_RepeatableRewardProduct_R_Reward_Ads = "R_Reward_Ads";
        public const string Game_RepeatableRewardProduct_R_Reward_FieldAds = "R_Reward_FieldAds";
        /// <summary>
        /// The one Game_SaveData item, loaded through GDEGame_SaveDataData, which holds
        /// endingCount.
        /// </summary>
        public const string Game_SaveData_SaveData = "SaveData";
    }
}
