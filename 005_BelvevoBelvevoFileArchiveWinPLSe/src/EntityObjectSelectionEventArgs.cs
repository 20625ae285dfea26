using System;
using System.Collections.Generic;
using Belvevo.BelvevoFileArchive.DAL;

namespace Belvevo.BelvevoFileArchive.WinPL
{
    /// <summary>
    /// The identifiers of the entity objects chosen in a search control (identifiers, not the
    /// objects themselves).
    /// </summary>
    public class EntityObjectSelectionEventArgs : EventArgs
    {
        private List<IIdentifier> selectedEntityObjectList;

        public EntityObjectSelectionEventArgs(List<IIdentifier> selectedEntityObjectList)
        {
            this.selectedEntityObjectList = selectedEntityObjectList;
        }

        public List<IIdentifier> SelectedEntityObjectList
        {
            get { return selectedEntityObjectList; }
        }
    }
}
