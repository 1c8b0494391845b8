/*
 * Runs the options panel: background music and sound effect volume, their mute toggles, and an
 * ad-hoc sharing switch. Values are persisted in ObscuredPrefs. Initialize restores stored volumes
 * into the sliders. The slider handlers convert the value to an AudioMixer decibel level and store
 * it. Each toggle snaps its slider to full or zero and locks it while off, so muting passes
 * through the same slider path. The sharing toggle publishes SetSharingOnCommand and stores its
 * state.
 */
using UnityEngine;
using UnityEngine.UI;
using uFrame.Kernel;
using uFrame.Attributes;
using UniRx;
using uFrame.MVVM;
using UnityEngine.Audio;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

namespace Welravia
{
    /// <summary>
    /// Handles Visual Instantiables only.
    /// </summary>
    public partial class OptionUIView : OptionUIViewBase
    {
        /// <summary>
        /// Assigned in the inspector; must expose the two named parameters below, or
        /// SetMixerParameter logs an error.
        /// </summary>
        public AudioMixer mixer;
        private const string _MIXER_PARAM_BGM_VOLUME = "BGMVolumeParam";
        private const string _MIXER_PARAM_SFX_VOLUME = "SFXVolumeParam";

        private Slider _bgmSlider;
        private Toggle _bgmToggle;
        private Slider _sfxSlider;
        private Toggle _sfxToggle;
        private Toggle _sharingOnOffToggle;
        private Button _closeButton;

        protected override void Awake()
        {
            base.Awake();

            this._bgmSlider = uiContainer.transform.Find("Panel/PnlBackgroundBox/BGM/Slider").GetComponent<Slider>();
            this._bgmToggle = uiContainer.transform.Find("Panel/PnlBackgroundBox/BGM/Toggle").GetComponent<Toggle>();
            this._sfxSlider = uiContainer.transform.Find("Panel/PnlBackgroundBox/SFX/Slider").GetComponent<Slider>();
            this._sfxToggle = uiContainer.transform.Find("Panel/PnlBackgroundBox/SFX/Toggle").GetComponent<Toggle>();

            // The sharing row is hidden, but its toggle is still looked up and bound, and
            // Initialize still restores its state.
            uiContainer.transform.Find("Panel/PnlBackgroundBox/Sharing").gameObject.SetActive(false);
            this._sharingOnOffToggle = uiContainer.transform.Find("Panel/PnlBackgroundBox/Sharing/Toggle").GetComponent<Toggle>();


            this._closeButton = uiContainer.transform.Find("Panel/ButtonClose/Button").GetComponent<Button>();
        }

        public override void Bind()
        {
            base.Bind();

            this.BindSliderToHandler(this._bgmSlider, OnBGMSliderValueChanged);
            this.BindSliderToHandler(this._sfxSlider, OnSFXSliderValueChanged);
            this.BindToggleToHandler(this._bgmToggle, OnBGMToggleValueChanged);
            this.BindToggleToHandler(this._sfxToggle, OnSFXToggleValueChanged);
            this.BindToggleToHandler(this._sharingOnOffToggle, OnSharingOnToggleChanged);
            this.BindButtonToHandler(this._closeButton, () => { this.ExecuteClose(); });
        }

        protected override void SubscribeEvent()
        {
            base.SubscribeEvent();
            // Opens the panel whenever an OpenOptionUICommand is published.
            this.OnEvent<OpenOptionUICommand>().Subscribe(_ => this.ExecuteShow());
        }

        protected override void Initialize()
        {
            base.Initialize();
            SetSoundSettingsToMixer();
            SetSharingOnOffToToggle();
        }

        private void OnSharingOnToggleChanged(bool value)
        {
            this.Publish(new SetSharingOnCommand() { isSharingOn = value });
            ObscuredPrefs.SetBool("Key_CaptureSharingOn", value);
        }

        /// <summary>
        /// Turning the toggle off sets the slider to 0, which through its handler mutes the mixer
        /// and stores 0. Turning it on restores full volume at 1, not the previous level.
        /// </summary>
        private void OnBGMToggleValueChanged(bool enable)
        {
            _bgmSlider.value = enable ? 1f : 0f;
            _bgmSlider.interactable = enable;
        }

        private void OnSFXToggleValueChanged(bool enable)
        {
            _sfxSlider.value = enable ? 1f : 0f;
            _sfxSlider.interactable = enable;
        }

        private void OnBGMSliderValueChanged(float value)
        {
            SetMixerParameter(_MIXER_PARAM_BGM_VOLUME, value);
            ObscuredPrefs.SetFloat("Key_BGMVolume", value);
        }

        private void OnSFXSliderValueChanged(float value)
        {
            SetMixerParameter(_MIXER_PARAM_SFX_VOLUME, value);
            ObscuredPrefs.SetFloat("Key_SFXVolume", value);
        }

        /// <summary>
        /// Maps the slider value to decibels with a fourth root for perceived loudness. For
        /// example, 1 gives 0 dB, 0.0625 gives 0.5 and so -40 dB, and 0 gives -80 dB.
        /// </summary>
        private void SetMixerParameter(string channelName, float value)
        {
            float linearVolume = Mathf.Clamp(value, 0f, 10f);
            linearVolume = Mathf.Sqrt(Mathf.Sqrt(linearVolume)); //Perceived volume adjustment

            float outValue = -80f + linearVolume * 80f;

            if (!mixer.SetFloat(channelName, outValue))
            {
                // AudioMixer.SetFloat returns false when the parameter is not exposed on the
                // mixer.
                Debug.LogError("no such channalName or parameter controlled by other side");
            }
        }

        private void SetSoundSettingsToMixer()
        {
            // Stored volumes default to 1, full volume, on first run.
            float bgmValue = ObscuredPrefs.GetFloat("Key_BGMVolume", 1f);
            float sfxValue = ObscuredPrefs.GetFloat("Key_SFXVolume", 1f);

            this._bgmSlider.value = bgmValue;
            this._sfxSlider.value = sfxValue;

            // A stored zero or below turns the toggle off, whose handler also locks the slider.
            if (bgmValue <= 0)
                this._bgmToggle.isOn = false;
            if (sfxValue <= 0)
                this._sfxToggle.isOn = false;
        }

        private void SetSharingOnOffToToggle()
        {
            // Sharing defaults to on, and the current state is published so listeners such as
            // SharingUIView receive it at startup.
            var isSharingOn = ObscuredPrefs.GetBool("Key_CaptureSharingOn", true);
            this.Publish(new SetSharingOnCommand() { isSharingOn = isSharingOn });
            _sharingOnOffToggle.isOn = isSharingOn;
        }
    }
}
