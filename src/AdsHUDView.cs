/*
 * Shows a rewarded-ad HUD button, with a cooldown countdown, to players who own neither of the two
 * package products checked in Initialize. The remaining cooldown is always recomputed from the
 * "Key_LastWatchAdsDate" time in EncryptedStorage, so restarts and status changes resume from
 * stored state. A click checks the internet connection, opens a modal popup, and its watch button
 * publishes a RequestAdsCommand. A successful ad grants silver crowns, stores the new watch time
 * and restarts the countdown. All paths share the _adsTimeWaitingCoroutine handle, which keeps a
 * single countdown coroutine running.
 */
using UnityEngine;
using UnityEngine.UI;
using uFrame.MVVM;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using System.Collections;
using MovementEffects;
using TMPro;
using System;
using System.Text;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class AdsHUDView : AdsHUDViewBase
    {
        /// <summary>
        /// Taken from uiContainer itself, so hiding this button's GameObject hides the whole HUD
        /// element.
        /// </summary>
        private Button _hudButton;
        private TextMeshProUGUI _hudButtonNameText;
        private TextMeshProUGUI _timeRemainingText;

        /// <summary>
        /// Handle of the running countdown, so StartTimer and RewardSuccessCallback can stop it
        /// before starting a new one.
        /// </summary>
        private Coroutine _adsTimeWaitingCoroutine;
        /// <summary>
        /// Silver crown amount shown in the popup footer, loaded by SetRewardCrown on activation.
        /// </summary>
        private int _rewardCrown;

        /// <summary>
        /// Reused for every tick so the countdown text does not build a new builder each second.
        /// </summary>
        private StringBuilder _updateTimerStringBuilder = new StringBuilder();

        protected override void Awake()
        {
            base.Awake();

            _hudButton = uiContainer.GetComponent<Button>();
            _hudButtonNameText = uiContainer.transform.Find("TextName").GetComponent<TextMeshProUGUI>();
            _timeRemainingText = uiContainer.transform.Find("TextTimeRemaining").GetComponent<TextMeshProUGUI>();

            // The element starts hidden; Initialize decides whether to show the view.
            uiContainer.gameObject.SetActive(false);
        }

        public override void Bind()
        {
            base.Bind();
            this.BindButtonToHandler(_hudButton, OnAdsHUDButtonClicked);
        }

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();

            // Buying either package closes the HUD for the rest of the session, matching the
            // purchase check in Initialize.
            this.OnEvent<IAPHelper.PurchasedStorePackageProductEvent>()
                .Where(_ => BaseUI.IsActive)
                .Where(a => string.Equals(a.storeProductID, "gseeds.jekyllandhyde.package1") || string.Equals(a.storeProductID, "gseeds.jekyllandhyde.package1dc"))
                .Subscribe(_ => ExecuteClose())
                .DisposeWith(this);

            // The countdown runs only while the game is in Normal status and the view is active;
            // any other status stops it.
            this.OnEvent<GameStatusChangedEvent>()
                 .Where(_ => BaseUI.IsActive)
                 .Where(a => a.Status == GameStatus.Normal)
                 .Subscribe(_ => StartTimer())
                 .DisposeWith(this);

            this.OnEvent<GameStatusChangedEvent>()
                .Where(_ => BaseUI.IsActive)
                .Where(a => a.Status != GameStatus.Normal)
                .Subscribe(_ => StopTimer())
                .DisposeWith(this);
        }

        protected override void Initialize()
        {
            base.Initialize();

            // No already purchased user with adsview
            if (!EncryptedStorage.IsStoreProductPurchased("gseeds.jekyllandhyde.package1")
                && !EncryptedStorage.IsStoreProductPurchased("gseeds.jekyllandhyde.package1dc"))
            {
                // Players who already own either package never get the ad HUD.
                this.ExecuteShow();
            }
        }

        protected override void OnActive()
        {
            Setup();
        }

        protected override void OnInactive()
        {
            base.OnInactive();

            // StopTimer only hides the countdown text; the coroutine handle is kept and is checked
            // again on the next start.
            StopTimer();

            _hudButton.gameObject.SetActive(false);
        }

        public override void ShowExecuted(ShowCommand command)
        {
            if (!base.BaseUI.IsActive)
            {
                base.BaseUI.IsActive = true;
            }
        }

        public override void CloseExecuted(CloseCommand command)
        {
            base.BaseUI.IsActive = false;
        }

        /// <summary>
        /// Called from OnActive: loads the reward amount, then starts or skips the countdown
        /// depending on the remaining cooldown.
        /// </summary>
        private void Setup()
        {
            SetRewardCrown();
            StartTimer();
        }

        private void SetRewardCrown()
        {
            GDEGame_RepeatableRewardProductData adsRewardData = new GDEGame_RepeatableRewardProductData(GDEItemKeys.Game_RepeatableRewardProduct_R_Reward_Ads);
            this._rewardCrown = adsRewardData.rewardSilverCrown;
        }

        private void StartTimer()
        {
            if (_adsTimeWaitingCoroutine != null)
            {
                StopCoroutine(_adsTimeWaitingCoroutine);
            }

            // Comparing against double.Epsilon acts as a strictly-positive test: any remaining
            // time starts the countdown, and zero or negative time unlocks the button at once.
            if (GetAdsWaitingTimeSpan().TotalSeconds > double.Epsilon)
            {
                _adsTimeWaitingCoroutine = StartCoroutine(UpdateAdsWaitingTimer());
            }
            else
            {
                _timeRemainingText.gameObject.SetActive(false);
                _hudButtonNameText.gameObject.SetActive(true);
                _hudButton.interactable = true;
            }
        }

        /// <summary>
        /// Locks the button and swaps the name label for the time label, then refreshes once per
        /// real-time second until the cooldown ends and the button unlocks.
        /// </summary>
        private IEnumerator UpdateAdsWaitingTimer()
        {
            var timespan = GetAdsWaitingTimeSpan();

            _hudButton.interactable = false;
            _timeRemainingText.gameObject.SetActive(true);
            _hudButtonNameText.gameObject.SetActive(false);

            while (timespan.TotalSeconds > double.Epsilon)
            {
                _updateTimerStringBuilder.Clear();
                // Only the minute and second components are printed; for example 125 seconds left
                // gives "02:05".
                _updateTimerStringBuilder.AppendFormat("{0:D2}:{1:D2}", timespan.Minutes, timespan.Seconds);
                _timeRemainingText.text = _updateTimerStringBuilder.ToString();

                // WaitForSecondsRealtime ignores Time.timeScale, so the countdown keeps ticking
                // while the game is paused or slowed.
                yield return new WaitForSecondsRealtime(1f);

                // Re-reading the stored time each tick avoids drift from the one-second wait.
                timespan = GetAdsWaitingTimeSpan();
            }

            _timeRemainingText.gameObject.SetActive(false);
            _hudButtonNameText.gameObject.SetActive(true);

            _hudButton.interactable = true;
        }

        /// <summary>
        /// Remaining cooldown, computed by MMTools from the last watch time and the constant 10.
        /// </summary>
        private TimeSpan GetAdsWaitingTimeSpan()
        {
            var lastWatchADsDateTime = EncryptedStorage.GetDateTime("Key_LastWatchAdsDate");

            return MMTools.GetTimeRemainingTimespan(lastWatchADsDateTime, 10);
        }

        private void StopTimer()
        {
            if (_adsTimeWaitingCoroutine != null) StopCoroutine(_adsTimeWaitingCoroutine);
            _timeRemainingText.gameObject.SetActive(false);
        }

        private void OnAdsHUDButtonClicked()
        {
            // The popup opens only if the connection check passes; nothing runs on failure.
            StartCoroutine(AutoSingletonManager<MMHelper>.Instance.ValidateInternetConnect(ShowAdsPopup, null));
        }

        private void ShowAdsPopup()
        {
            this.Publish(new ShowModalPopupCommand()
            {
                Header = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_Ads),
                Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_AdsPopup_Desc),
                Footer1 = string.Format(ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_RewardWithSilverCrownIcon), _rewardCrown),

                Button1Callback = RequestAds,
                Button1Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_WatchAds),
                Button2Description = ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_Close)
            });
        }

        /// <summary>
        /// The cooldown is checked again here because the popup can be answered after the state has
        /// changed. The button stays locked while the request is in flight, and a failed connection
        /// check unlocks it.
        /// </summary>
        private void RequestAds()
        {
            if (GetAdsWaitingTimeSpan().TotalSeconds <= double.Epsilon)
            {
                _hudButton.interactable = false;
                StartCoroutine(AutoSingletonManager<MMHelper>.Instance.ValidateInternetConnect(
                    () => this.Publish(new RequestAdsCommand() { CallbackOnSuccess = RewardSuccessCallback, CallbackOnFail = RewardFailCallback, AdsType = AdsType.Shop })
                , () => _hudButton.interactable = true));
            }
        }

        /// <summary>
        /// Reads the reward amount from game data again instead of using _rewardCrown, then grants
        /// it and stamps the watch time with local DateTime.Now.
        /// </summary>
        private void RewardSuccessCallback()
        {
            GDEGame_RepeatableRewardProductData adsRewardData = new GDEGame_RepeatableRewardProductData(GDEItemKeys.Game_RepeatableRewardProduct_R_Reward_Ads);

            EncryptedStorage.IncreaseCurrency(EncryptedStorage.CurrencyType.SILVER, adsRewardData.rewardSilverCrown);
            EncryptedStorage.SetDateTime("Key_LastWatchAdsDate", DateTime.Now);

            if (_adsTimeWaitingCoroutine != null) StopCoroutine(_adsTimeWaitingCoroutine);
            // Starts the countdown directly, so the new cooldown shows without waiting for a
            // status change or reactivation.
            _adsTimeWaitingCoroutine = StartCoroutine(UpdateAdsWaitingTimer());
        }

        /// <summary>
        /// A failed ad unlocks the button again without touching the stored watch time, so the
        /// player can retry at once.
        /// </summary>
        private void RewardFailCallback()
        {
            _hudButton.interactable = true;
        }
    }

}
