/*
 * Contract for view events: the view, its scene, and whether it was instantiated.
 */
namespace uFrame.MVVM.Events
{
    using uFrame.Kernel;
    using uFrame.MVVM.Views;


    public interface IViewEvent
    {
        bool IsInstantiated { get; set; }
        IScene Scene { get; set; }
        ViewBase View { get; set; }
    }
}
