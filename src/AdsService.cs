using AdNetwork;
using uFrame.Kernel;
using uFrame.MVVM;
using UniRx;

namespace Welravia
{
    /// <summary>
    /// Handles RequestAdsCommand: shows a rewarded ad through the ad network, with the ad type as
    /// its placement, and calls the command's success callback when the ad was watched to the end,
    /// its fail callback otherwise.
    /// </summary>
    public class AdsService : SystemServiceMonoBehavior
    {
        public override void Setup()
        {
            base.Setup();
            this.OnEvent<RequestAdsCommand>().Subscribe(RequestAds).DisposeWith(this);
        }

        private void RequestAds(RequestAdsCommand command)
        {
            Advertisement.Show(command.AdsType.ToString(), watched =>
            {
                if (watched)
                {
                    command.CallbackOnSuccess?.Invoke();
                }
                else
                {
                    command.CallbackOnFail?.Invoke();
                }
            });
        }
    }
}
