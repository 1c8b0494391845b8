/*
 * One package popup that shows the original and special store prices and the discount rate between
 * them. Its purchase button starts a store purchase through IAPHelper. When a purchase event
 * arrives for this product, the button locks and a purchased mark appears. Product IDs come from
 * the GDE store product entry named by storeProductGDEKey.
 */
using UnityEngine;
using UnityEngine.UI;
using uFrame.MVVM;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using UnityEngine.Purchasing;
using TMPro;
using GameDataEditor;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class PackagePopupView : PackagePopupViewBase
    {
        /// <summary>
        /// Set in the inspector. It is read in Awake to load the store data and by
        /// PackagePopupRootView to pick which popup to show.
        /// </summary>
        public string storeProductGDEKey;

        private Button _purchaseButton;
        private Button _closeButton;
        private Transform _purchasedImage;

        private Text _originPriceText;
        private Text _specialPriceText;

        private TextMeshProUGUI _discountRateText;

        private GDEGame_StoreProductData _storeProductGDEData;

        protected override void Awake()
        {
            base.Awake();

            _purchaseButton = uiContainer.transform.Find("Bottom/PurchaseButton").GetComponent<Button>();
            _purchasedImage = _purchaseButton.transform.Find("ImagePurchased");

            _closeButton = uiContainer.transform.Find("CloseButton").GetComponent<Button>();

            _originPriceText = uiContainer.transform.Find("Top/Price/StorePrice/Price/Text").GetComponent<Text>();
            _specialPriceText = uiContainer.transform.Find("Top/Price/SpecialPrice/Price/Text").GetComponent<Text>();

            _discountRateText = uiContainer.transform.Find("Top/Price/DiscountRate/Text").GetComponent<TextMeshProUGUI>();

            // Loaded in Awake so the price lookups in Initialize and the product ID filter in
            // SubscribeEvent can use it.
            _storeProductGDEData = new GDEGame_StoreProductData(storeProductGDEKey);
        }

        public override void Bind()
        {
            base.Bind();

            this.BindButtonToHandler(_purchaseButton, OnPurchaseButtonClicked);
            // Close goes through a command, so the root view closes, not just this child.
            this.BindButtonToHandler(_closeButton, () => this.Publish(new ClosePackagePopupUICommand()));
        }

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();

            // Reacts only to purchases of this popup's own special product.
            this.OnEvent<IAPHelper.PurchasedStorePackageProductEvent>()
                .Where(a => string.Equals(a.storeProductID, _storeProductGDEData.storeProductID))
                .Subscribe(_ => OnPurchasedPromotionProduct())
                .DisposeWith(this);
        }

        protected override void Initialize()
        {
            base.Initialize();
            Setup();
        }

        private void Setup()
        {
            SetPrice();
            SetDiscountRateText();
        }

        /// <summary>
        /// The rate is rounded up to a whole percent. For example, an original price of 10 and a
        /// current price of 7 give 1 - 0.7 = 0.3, so 30; a current price of 6.99 gives 30.1, so 31.
        /// </summary>
        private void SetDiscountRateText()
        {
            // Uses the store's localized prices for both products, so the rate matches the prices
            // shown in the same currency.
            decimal originPrice = IAPHelper.GetProduct(_storeProductGDEData.originStoreProductID).metadata.localizedPrice;
            decimal currentPrice = IAPHelper.GetProduct(_storeProductGDEData.storeProductID).metadata.localizedPrice;

            int discountRate = (int)System.Math.Ceiling((1m - currentPrice / originPrice) * 100m);
            _discountRateText.text = string.Format(ResourceManager.GetLocalizedText(GDEItemKeys.Game_LocalizedText_Local_Promotion_AdditionalDiscount), discountRate);
        }

        private void SetPrice()
        {
            _originPriceText.text = IAPHelper.GetPriceText(_storeProductGDEData.originStoreProductID);
            _specialPriceText.text = IAPHelper.GetPriceText(_storeProductGDEData.storeProductID);
        }

        private void OnPurchaseButtonClicked()
        {
            // Starts the purchase; the button state changes only when the matching purchase event
            // arrives.
            IAPHelper.BuyProduct(_storeProductGDEData.storeProductID);
        }

        private void OnPurchasedPromotionProduct()
        {
            Debug.Log("OnPurchasedPromotionProduc");
            SetPurchaseButtonInteractable(false);
        }

        /// <summary>
        /// The purchased image is always the inverse of the button's interactable state.
        /// </summary>
        private void SetPurchaseButtonInteractable(bool active)
        {
            _purchaseButton.interactable = active;
            _purchasedImage.gameObject.SetActive(!active);
        }
    }
}
