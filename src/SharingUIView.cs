/*
 * Holds a screenshot sharing button whose visibility combines a local gate, _activeControlable,
 * with the sharing preference stored by the options panel. The button and ShareScreenshotCommand
 * both route to the same share handler.
 */
using UnityEngine;
using uFrame.MVVM;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using CodeStage.AntiCheat.ObscuredTypes;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class SharingUIView : SharingUIViewBase
    {
        private Button _sharingButton;
        private bool _activeControlable;

        protected override void Awake()
        {
            base.Awake();
            this._sharingButton = uiContainer.transform.GetComponent<Button>();
            // With this gate false, the container starts hidden whatever the stored preference
            // says, and the SetSharingOnCommand filter below lets nothing through.
            _activeControlable = false;
            // With no default argument, GetBool falls back to false when the key is missing.
            var isSharingOn = ObscuredPrefs.GetBool("Key_CaptureSharingOn");
            uiContainer.SetActive(_activeControlable && isSharingOn);

        }

        public override void Bind()
        {
            base.Bind();

            this.BindButtonToHandler(this._sharingButton, OnSocialShareSheetWithScreenShot);
        }

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();

            this.OnEvent<ShareScreenshotCommand>()
                .Subscribe(_ => this.OnSocialShareSheetWithScreenShot())
                .DisposeWith(this);

            this.OnEvent<SetSharingOnCommand>()
                .Where(_ => _activeControlable)
                .Subscribe(a =>
                {
                    // Follows the options toggle only while the gate is open.
                    uiContainer.SetActive(a.isSharingOn);
                })
                .DisposeWith(this);
        }

        /// <summary>
        /// Shared target of the button click and ShareScreenshotCommand.
        /// </summary>
        private void OnSocialShareSheetWithScreenShot()
        {
        }

        private void OnFinishedSharingScreenshot(eShareResult _result)
        {
        }
    }
}
