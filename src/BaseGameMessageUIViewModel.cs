/*
 * Holds the message pieces in one ModelCollection. Bind creates the collection, and FillProperties
 * reports it to the framework's property list.
 */
namespace Welravia
{
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// On-screen game messages, one child view per piece.
    /// </summary>
    public class BaseGameMessageUIViewModel : BaseUIViewModel
    {

        private ModelCollection<BaseGameMessagePieceViewModel> _GameMessagePieceCollection;

        public BaseGameMessageUIViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual ModelCollection<BaseGameMessagePieceViewModel> GameMessagePieceCollection
        {
            get
            {
                return this._GameMessagePieceCollection;
            }
            set
            {
                this._GameMessagePieceCollection = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // The collection is created in Bind, not in the constructor, so
            // GameMessagePieceCollection is null until Bind has run. The collection is named
            // "GameMessagePieceCollection" after the property.
            this._GameMessagePieceCollection = new ModelCollection<BaseGameMessagePieceViewModel>(this, "GameMessagePieceCollection");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // The field is read directly here, so a collection later assigned through the setter
            // is the one that gets listed. The first two flags are true, whereas the single-value
            // properties in these view models pass all four as false.
            list.Add(new ViewModelPropertyInfo(this._GameMessagePieceCollection, true, true, false, false));
        }
    }
}
