/*
 * Holds two GameObject collections, items and portals, which exist only once Bind creates them;
 * FillProperties then reports both in uFrame's property list so they can be found by name.
 */
namespace Welravia
{
    using UnityEngine;
    using System.Collections.Generic;
    using uFrame.Kernel;
    using uFrame.MVVM;
    using uFrame.MVVM.ViewModels;


    /// <summary>
    /// Global game state, shared as the "GameManager" instance: the item and portal objects of the
    /// current level.
    /// </summary>
    public class GameManagerViewModel : ViewModel
    {

        private ModelCollection<GameObject> _ItemCollection;

        private ModelCollection<GameObject> _PortalCollection;

        public GameManagerViewModel(IEventAggregator aggregator) : 
                base(aggregator)
        {
        }

        public virtual ModelCollection<GameObject> ItemCollection
        {
            get
            {
                return this._ItemCollection;
            }
            set
            {
                this._ItemCollection = value;
            }
        }

        public virtual ModelCollection<GameObject> PortalCollection
        {
            get
            {
                return this._PortalCollection;
            }
            set
            {
                this._PortalCollection = value;
            }
        }

        public override void Bind()
        {
            base.Bind();
            // Bind assigns the backing fields directly, not through the setters, so any collection
            // set earlier is replaced; the string is the name the collection is known by.
            this._ItemCollection = new ModelCollection<GameObject>(this, "ItemCollection");
            this._PortalCollection = new ModelCollection<GameObject>(this, "PortalCollection");
        }

        protected override void FillProperties(List<ViewModelPropertyInfo> list)
        {
            base.FillProperties(list);
            // The fields themselves are passed, so this must run after Bind; before it both
            // entries would hold null.
            list.Add(new ViewModelPropertyInfo(this._ItemCollection, false, true, false, false));
            list.Add(new ViewModelPropertyInfo(this._PortalCollection, false, true, false, false));
        }
    }
}
