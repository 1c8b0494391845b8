/*
 * Concrete item controller. InitializeItem only defers to the base, which adds the view model to
 * the "Item" manager.
 */
using UnityEngine;
using uFrame.IOC;
using uFrame.Kernel;
using uFrame.MVVM;
using uFrame.MVVM.ViewModels;

namespace Welravia
{
    public class ItemController : ItemControllerBase {
        
        public override void InitializeItem (ItemViewModel viewModel) {
            base.InitializeItem (viewModel);
        }
    }
}
