/*
 * Hosts promotion popup children and shows only the one whose promotionGDEKey matches the key of
 * the promotion data from the latest OpenPromotionPopupUICommand. ClosePromotionPopupUICommand
 * closes the root.
 */
using UnityEngine;
using UnityEngine.UI;
using uFrame.MVVM;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class PromotionPopupRootView : PromotionPopupRootViewBase
    {
        public PromotionPopupUIView[] promotionPopupViews;
        string _curPromotionGDEKey;

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();

            this.OnEvent<OpenPromotionPopupUICommand>()
                .Subscribe(a =>
                {
                    // Stored before ExecuteShow so OnActive can match it.
                    _curPromotionGDEKey = a.PromotionGDEData.Key;
                    this.ExecuteShow();
                })
                .DisposeWith(this);

            this.OnEvent<ClosePromotionPopupUICommand>()
                .Subscribe(_ => this.ExecuteClose())
                .DisposeWith(this);
        }

        protected override void OnActive()
        {
            base.OnActive();

            // Every child is set on or off, so an earlier promotion popup is hidden. If no key
            // matches, nothing is shown.
            for (int i = 0; i < promotionPopupViews.Length; i++)
            {
                if (string.Equals(_curPromotionGDEKey, promotionPopupViews[i].promotionGDEKey))
                {
                    promotionPopupViews[i].gameObject.SetActive(true);
                }
                else
                {
                    promotionPopupViews[i].gameObject.SetActive(false);
                }
            }

        }

        protected override void OnInactive()
        {
            base.OnInactive();

            // Hides only the first child whose key matches the current one.
            for (int i = 0; i < promotionPopupViews.Length; i++)
            {
                if (string.Equals(_curPromotionGDEKey, promotionPopupViews[i].promotionGDEKey))
                {
                    promotionPopupViews[i].gameObject.SetActive(false);
                    break;
                }
            }
        }
    }
}
