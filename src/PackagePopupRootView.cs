/*
 * Hosts several package popup children and shows only the one whose storeProductGDEKey matches the
 * key from the latest OpenPackagePopupUICommand. ClosePackagePopupUICommand closes the root view.
 * While the popup is open, the currency UI is hidden through HideCurrencyUICommand and restored on
 * close.
 */
using UnityEngine;
using UnityEngine.UI;
using uFrame.MVVM;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using TMPro;
using GameDataEditor;
using System;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class PackagePopupRootView : PackagePopupRootViewBase
    {
        public PackagePopupView[] packagePopupViews;
        private string _curPackageStoreProductGDEKey;

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();

            this.OnEvent<OpenPackagePopupUICommand>()
                .Subscribe(a =>
                {
                    // The key must be stored before ExecuteShow, because OnActive reads it to pick
                    // the child.
                    _curPackageStoreProductGDEKey = a.StoreProductGDEKey;
                    this.ExecuteShow();
                })
                .DisposeWith(this);

            this.OnEvent<ClosePackagePopupUICommand>()
                .Subscribe(_ => this.ExecuteClose())
                .DisposeWith(this);
        }

        protected override void OnActive()
        {
            base.OnActive();

            // Every child is set explicitly, so a popup left active by an earlier key is turned
            // off. With no match, all children are hidden.
            for (int i = 0; i < packagePopupViews.Length; i++)
            {
                if (string.Equals(_curPackageStoreProductGDEKey, packagePopupViews[i].storeProductGDEKey))
                {
                    packagePopupViews[i].gameObject.SetActive(true);
                }
                else
                {
                    packagePopupViews[i].gameObject.SetActive(false);
                }
            }

            this.Publish(new HideCurrencyUICommand());
        }

        protected override void OnInactive()
        {
            base.OnInactive();

            // Only the child matching the current key is hidden; the loop stops at the first
            // match.
            for (int i = 0; i < packagePopupViews.Length; i++)
            {
                if (string.Equals(_curPackageStoreProductGDEKey, packagePopupViews[i].storeProductGDEKey))
                {
                    packagePopupViews[i].gameObject.SetActive(false);
                    break;
                }
            }

            this.Publish(new ShowCurrencyUICommand());
        }
    }
}
